/*
 * Lets the user pick a drink article from a filterable grid, or create a new one on a second tab.
 * The constructor decides where candidates come from: the caller's list, or the controller's
 * reservoir, minus any excluded articles. The filter box and the "only unused" checkbox rebuild
 * the grid's binding list from those candidates. SaveData, Enter in the grid or a double-click
 * store the chosen or newly inserted article in returnValue, which GetSelectedDrinkArticle hands
 * back. The shared basic setting lastSelectArtikelNewEntry records which tab was last used, and
 * Load reopens that tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Data;
using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Auswahl eines Artikels
    /// </summary>
    public partial class UcSelectArtikel : SmartUserControl
    {
        /// <summary>
        /// Article controller: supplies the reservoir, the next free PLU, validation, insertion and
        /// lookup by PLU.
        /// </summary>
        private DrinkArticleCtl drinkArticlesCtl;
        /// <summary>
        /// Caller-supplied candidates; null means the reservoir's products are used instead.
        /// </summary>
        private List<DrinkArticle> drinkArticles;
        /// <summary>
        /// Articles removed from the candidates by list Contains, so by the article type's
        /// equality; null excludes nothing.
        /// </summary>
        private List<DrinkArticle> excludeDrinkArticles;
        /// <summary>
        /// Result for GetSelectedDrinkArticle; null after Cancel or when no grid row is current.
        /// </summary>
        private DrinkArticle returnValue = null;
        /// <summary>
        /// Null when addNewArticle is false; otherwise the editor that supplies the new article
        /// read in SaveData.
        /// </summary>
        private UcArtikel ucArtikel;

        public UcSelectArtikel(FormConnector formConnector, List<DrinkArticle> drinkArticles, bool chkbxUnusedSeleced, List<DrinkArticle> excludeDrinkArticles = null, bool addNewArticle = true)
        {
            InitializeComponent();

            FormUtils.SetMainFrameMidScheme(tabSearchArticle);
            FormUtils.SetMainFrameMidScheme(tabNewArticle);

            SetFormConnector(formConnector);


            this.drinkArticlesCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
            this.drinkArticles = drinkArticles;
            this.excludeDrinkArticles = excludeDrinkArticles;
            // Runs after the connector and fields are set, because an actual change raises
            // ChkOnlyUnused_CheckedChanged, which reads FormConnector and the candidate list.
            chkbxUnused.Checked = chkbxUnusedSeleced;
            nmPluNew.Minimum = 0;
            // The range is widened before the value is set, so any non-negative next PLU up to
            // Int32.MaxValue fits.
            nmPluNew.Maximum = Int32.MaxValue;
            
            // Setting the value can raise NmPluNew_ValueChanged, which shows the warning icon if
            // this PLU is already among the candidates.
            FormUtils.SetNmValue(nmPluNew, drinkArticlesCtl.GetNextPlu());

            nmDefaultAmount.Minimum = 0;
            nmDefaultAmount.Maximum = Int32.MaxValue;

            edtDescriptionNew.MaxLength = DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength;

            // With an empty filter and no unused article, the checkbox is cleared so the grid is
            // not empty. Clearing it raises CheckedChanged, which rebinds the grid and, for
            // PRODUCT_KEY connectors, stores false in the configuration.
            if (String.IsNullOrEmpty(edtFilter.Text.ToLower()) && this.chkbxUnused.Checked && this.FilteredList(GetDrinkArtikels()).Count == 0)
            {
                this.chkbxUnused.Checked = false;
            }

            TranslateComponent();

            toolTipSelect.SetToolTip(this.pbxWarningPlu, Ausgabetexte.Error_Plu_AlreadyExist);

            // The designer's new-article tab is removed in both branches, so the designer fields
            // on it never reach the screen.
            if (addNewArticle == false)
            {
                this.tctlGlobal.TabPages.Remove(tabNewArticle);
                this.ucArtikel = null;
            }
            else
            {
                this.tctlGlobal.TabPages.Remove(tabNewArticle);
                // A fresh tab is built around UcArtikel; SaveData reads the new article from that
                // editor, not from the designer's fields.
                this.tabNewArticle = new System.Windows.Forms.TabPage(Ausgabetexte.NewArticle);
                this.ucArtikel = new UcArtikel(this.tabNewArticle);
                FormUtils.SetMainFrameMidScheme(tabNewArticle);
                this.tabNewArticle.Controls.Add(this.ucArtikel);
                this.tctlGlobal.TabPages.Add(this.tabNewArticle);
            }

            FormUtils.SetMainFrameMidScheme(this);
            ResetData();
        }

        /// <summary>
        /// Nothing to write back: a selection is only copied out in SaveData.
        /// </summary>
        protected override void UpdateData()
        {

        }

        /// <summary>
        /// Selection always counts as valid; a new article is checked in SaveData through
        /// IsNewArticleValid.
        /// </summary>
        protected override bool DataValid()
        {
            return true;
        }

        /// <summary>
        /// Picks the candidate source. Example: five caller articles with two of them excluded
        /// gives a new list of three. Without exclusions, the caller's list or the reservoir's list
        /// is returned itself, not a copy.
        /// </summary>
        private List<DrinkArticle> GetDrinkArtikels()
        {
            List<DrinkArticle> allPossibleArticles;
            if (this.drinkArticles == null)
            {
                if (this.excludeDrinkArticles == null)
                {
                    allPossibleArticles = drinkArticlesCtl.GetReservoir().GetSmartProducts();
                }
                else
                {
                    // Copied first so that RemoveAll does not shrink the reservoir's own list.
                    List<DrinkArticle> subResult = new List<DrinkArticle>(drinkArticlesCtl.GetReservoir().GetSmartProducts());
                    subResult.RemoveAll(x => this.excludeDrinkArticles.Contains(x));
                    allPossibleArticles = subResult;
                }
            }
            else
            {
                if (this.excludeDrinkArticles == null)
                {
                    allPossibleArticles = this.drinkArticles;
                }
                else
                {
                    List<DrinkArticle> subResult = new List<DrinkArticle>(this.drinkArticles);
                    subResult.RemoveAll(x => this.excludeDrinkArticles.Contains(x));
                    allPossibleArticles = subResult;
                }
            }
            return allPossibleArticles;
        }




        /// <summary>
        /// Wird beim Verlassen aufgerufen
        /// </summary>
        public override bool SaveData()
        {
            // Stored before validation, so the tab choice is remembered even when the save fails.
            DataManager.DataLoaderFactory.Instance.SscBasicSettings.lastSelectArtikelNewEntry = (this.tctlGlobal.SelectedTab == this.tabNewArticle);

            if (this.tctlGlobal.SelectedTab == this.tabNewArticle)
            {
                // SelectedTab can equal tabNewArticle only when the tab was added, so ucArtikel is
                // set here.
                DrinkArticle article = ucArtikel.GetDrinkArticle();
                if (IsNewArticleValid(article))
                {
                    // Neuen Artikel speichern
                    drinkArticlesCtl.Insert(article);
                    returnValue = article;
                }
                else
                {
                    // Nothing is inserted and returnValue keeps its previous value.
                    return false;
                }
            }
            else if (dbgrdArticleAvailable.CurrentRow != null)
            {
                // The as cast gives null if the row is not bound to a DrinkArticle.
                returnValue = dbgrdArticleAvailable.CurrentRow.DataBoundItem as DrinkArticle;
            }
            else
            {
                returnValue = null;
            }
            return true;
        }


        /// <summary>
        /// Liefert den ausgewählten Artikel zurück
        /// </summary>
        public DrinkArticle GetSelectedDrinkArticle()
        {
            return returnValue;
        }


        /// <summary>
        /// Runs two checks in order: the controller's validation, then PLU uniqueness among the
        /// unfiltered candidates. Each failure shows its own message box and stops at once.
        /// </summary>
        private bool IsNewArticleValid(DrinkArticle article)
        {
            SscMessage sscMessage = new SscMessage();

            // Prüfungen
            drinkArticlesCtl.Validate(article, ref sscMessage, false);
            if (sscMessage.HasError())
            {
                MessageBox.Show(sscMessage.GetMessageErrorWarningNotice(false), Ausgabetexte.Article, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (drinkArticlesCtl.GetArticleByPlu((int)article.Plu, GetDrinkArtikels()) != null)
            {
                MessageBox.Show(Ausgabetexte.Error_Plu_AlreadyExist, Ausgabetexte.Article, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Clears the result so the caller reads null after a cancel.
        /// </summary>
        internal override void Cancel(object sender, EventArgs e)
        {
            returnValue = null;
        }


        /// <summary>
        /// Reports no changes, since picking an article edits no data here.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }


        #region Local

        /// <summary>
        /// Only fills the grid; there is no product being edited, hence null.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            FillGrid();
            return null;
        }


        private void TranslateComponent()
        {
            // Tab neu
            this.lblDescriptionnew.Text = Ausgabetexte.Description;
            this.lblShortNameNew1.Text = Ausgabetexte.ShortName1;
            this.lblShortNameNew2.Text = Ausgabetexte.ShortName2;
            this.lblPluNew.Text = Ausgabetexte.Plu;
            this.lblDefaultAmount.Text = Ausgabetexte.Amount;
            this.lblDefaultAmountMe.Text = Ausgabetexte.ml;
        }


        /// <summary>
        /// Binding first lets the grid generate columns. Clear then removes them and the designer's
        /// Column1, and four text columns bound by property name replace them.
        /// </summary>
        private void FillGrid()
        {
            this.dbgrdArticleAvailable.DataSource = new BindingList<DrinkArticle>(FilteredList(GetDrinkArtikels()));
            this.dbgrdArticleAvailable.AutoGenerateColumns = false;
            this.dbgrdArticleAvailable.AutoSize = true;

            this.dbgrdArticleAvailable.Columns.Clear();
            this.dbgrdArticleAvailable.ReadOnly = true;

            this.dbgrdArticleAvailable.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Name, "Name", 120, Int32.MinValue));
            this.dbgrdArticleAvailable.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.ShortName1, "ShortName1", 90, Int32.MinValue));
            this.dbgrdArticleAvailable.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.ShortName2, "ShortName2", 90, Int32.MinValue));
            this.dbgrdArticleAvailable.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Plu, "Plu", 50, Int32.MinValue));

            this.dbgrdArticleAvailable.ScrollBars = ScrollBars.Both;
        }


        /// <summary>
        /// Each keystroke rebuilds the filtered list and binds a new BindingList.
        /// </summary>
        private void EdtFilter_TextChanged(object sender, EventArgs e)
        {
            this.dbgrdArticleAvailable.DataSource = new BindingList<DrinkArticle>(FilteredList(GetDrinkArtikels()));
        }


        /// <summary>
        /// The checkbox state is saved to the configuration only for PRODUCT_KEY connectors; other
        /// uses just refilter.
        /// </summary>
        private void ChkOnlyUnused_CheckedChanged(object sender, EventArgs e)
        {
            this.dbgrdArticleAvailable.DataSource = new BindingList<DrinkArticle>(FilteredList(GetDrinkArtikels()));

            if (this.FormConnector.FormConnectorEnum == FormConnectorEnum.PRODUCT_KEY)
            {
                ObsaTraConfig.Instance.SetConfigValue(ObsaTraConfigEnum.UC_KEY_SELECT_ARTIKEL_ONLY_UNUSED, chkbxUnused.Checked);
            }
        }


        /// <summary>
        /// Case-insensitive substring match over Name, ShortName1, ShortName2 and the PLU digits; a
        /// PLU of Int32.MinValue is never matched. Example: "12" matches PLU 4123. With the
        /// checkbox set, state must also be NOT_ASSIGNED or UNKNOWN; the other branch skips null
        /// entries instead.
        /// </summary>
        private List<DrinkArticle> FilteredList(List<DrinkArticle> drinkArticles)
        {
            string searchString = this.edtFilter.Text.ToLower();

            if (this.chkbxUnused.Checked == true)
            {
                // An empty search string matches every article with a non-null text field or a PLU
                // other than Int32.MinValue.
                return new List<DrinkArticle>(drinkArticles).Where(x =>
                    ((x.State == DrinkArticleStateEnum.NOT_ASSIGNED || x.State == DrinkArticleStateEnum.UNKNOWN) &&
                    ((x.Name != null && x.Name.ToLower().Contains(searchString)) ||
                    (x.ShortName1 != null && x.ShortName1.ToLower().Contains(searchString)) ||
                    (x.ShortName2 != null && x.ShortName2.ToLower().Contains(searchString)) ||
                    (x.Plu != Int32.MinValue && x.Plu.ToString().Contains(searchString))))
                    )
                .ToList();
            }

            return new List<DrinkArticle>(drinkArticles).Where(x =>
                ((x != null) &&
                ((x.Name != null && x.Name.ToLower().Contains(searchString)) ||
                (x.ShortName1 != null && x.ShortName1.ToLower().Contains(searchString)) ||
                (x.ShortName2 != null && x.ShortName2.ToLower().Contains(searchString)) ||
                (x.Plu != Int32.MinValue && x.Plu.ToString().Contains(searchString))))
                )
                .ToList();

        }


        /// <summary>
        /// Shows the warning icon while the entered PLU already exists among the candidates;
        /// decimal.ToInt32 drops any fraction.
        /// </summary>
        private void NmPluNew_ValueChanged(object sender, EventArgs e)
        {
            if (drinkArticlesCtl.GetArticleByPlu(decimal.ToInt32(this.nmPluNew.Value), GetDrinkArtikels()) != null)
            {
                this.pbxWarningPlu.Visible = true;
            }
            else
            {
                this.pbxWarningPlu.Visible = false;
            }
        }


        /// <summary>
        /// Shows an empty cell instead of Int32.MinValue in the PLU column.
        /// </summary>
        private void DbgrdArticleAvailable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.dbgrdArticleAvailable.Columns[e.ColumnIndex].Name.ToLower() == "plu")
            {
                if (e.Value != null)
                {
                    try
                    {

                        // A value that does not parse as Int32 raises an exception that is caught
                        // below, and the cell keeps its value.
                        if (Int32.Parse(e.Value.ToString()) == Int32.MinValue)
                        {
                            e.Value = "";
                        }
                    }
                    catch (Exception)
                    {
                        // Formatierungskonverter sind immer seltsam !!!!
                    }
                }
            }
        }


        /// <summary>
        /// Enter confirms the current row and closes the host form. Unlike the double-click path,
        /// it does not update lastSelectArtikelNewEntry.
        /// </summary>
        private void DbgrdArticleAvailable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marks the key as handled so the grid does not also run its own Enter handling.
                e.Handled = true;
                if (this.dbgrdArticleAvailable.CurrentRow != null)
                {
                    returnValue = this.dbgrdArticleAvailable.CurrentRow.DataBoundItem as DrinkArticle;
                    this.MyForm.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.MyForm.DialogResult = DialogResult.Cancel;
                }
                this.MyForm.Close();
            }
        }


        /// <summary>
        /// Reopens the tab used last time, otherwise the first tab. Then the grid gets focus and a
        /// Tab keystroke is queued for it.
        /// </summary>
        private void UcSelectArtikel_Load(object sender, EventArgs e)
        {
            if (DataManager.DataLoaderFactory.Instance.SscBasicSettings.lastSelectArtikelNewEntry == true)
            {
                tctlGlobal.SelectedTab = tabNewArticle;
            }
            else
            {
                this.tctlGlobal.SelectTab(0);
            }
            this.dbgrdArticleAvailable.Focus();
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Same outcome as Enter in the grid, but also records which tab was selected before the
        /// form closes.
        /// </summary>
        private void DbgrdArticleAvailable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dbgrdArticleAvailable.CurrentRow != null)
            {
                returnValue = this.dbgrdArticleAvailable.CurrentRow.DataBoundItem as DrinkArticle;
                this.MyForm.DialogResult = DialogResult.OK;
            }
            else
            {
                this.MyForm.DialogResult = DialogResult.Cancel;
            }
            DataManager.DataLoaderFactory.Instance.SscBasicSettings.lastSelectArtikelNewEntry = (this.tctlGlobal.SelectedTab == this.tabNewArticle);

            this.MyForm.Close();
        }

        #endregion Local
    }
}
