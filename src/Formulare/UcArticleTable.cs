/*
 * Shows the drink articles from the data loader's product reservoir in an editable grid of working
 * copies, with a last column holding an ok or error icon per row. The constructor builds the grid
 * through LoadData and FillKeysGrid, and the Load event then paints the icons through CheckData.
 * Saving writes only the rows the validator accepts back through the drink article controller,
 * then repaints the icons and shows any validation messages. Header clicks re-sort a copy of the
 * working list, and a single dirty flag is shared by the edit, save, sort and check paths.
 */
#region Using Directives

using ObsaTra.Extensions;
using ObsaTra.Klassen;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Cn.Data;
using ObsaTra.Model.Validater;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Util = ObsaTra.Model.Util;

#endregion

namespace ObsaTra.Formulare
{
    public class UcArticleTable : SmartUserControl
    {
        /// <summary>
        /// Clones of the reservoir's drink articles; the grid binds to these objects, so edits
        /// reach the controller only through SaveData.
        /// </summary>
        private readonly List<DrinkArticle> editDrinkArtikles;
        /// <summary>
        /// Set to true by cell edits and DataMemberChanged; CheckData overwrites it with whether
        /// any row failed validation.
        /// </summary>
        private bool myDataChanged;
        /// <summary>
        /// One sort direction shared by all columns, flipped on every header click.
        /// </summary>
        private bool orderDesc;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private DataGridView dtgrdGlobal;


        public UcArticleTable(FormConnector formConnector)
        {
            this.editDrinkArtikles = new List<DrinkArticle>();

            InitializeComponent();
            // The save and cancel bar is docked at the bottom, and its buttons are wired to this
            // control's save and cancel handlers.
            UcSaveCancel uc = new UcSaveCancel();
            uc.btnSave.Click += SaveData;
            uc.btnCancel.Click += Cancel;
            SetButtomControl(uc);
            uc.Dock = DockStyle.Bottom;

            SetFormConnector(formConnector);
            TranslateComponent();
            // LoadData fills the grid and returns null, so SetEditable always receives null here.
            SetEditable(LoadData());            
        }


        #region public methodes

        public override bool SaveData()
        {

            SscMessageContainer con = new SscMessageContainer("Drinkarticle");
            DrinkArticleValidator validator = new DrinkArticleValidator();
            // The validator returns the articles it accepts, and each of them is written back
            // under its own DBKey; rejected articles are skipped without a write.
            foreach (DrinkArticle article in validator.Validate(editDrinkArtikles, con))
            {
                GetDataLoader().GetDrinkArticleCtl().Update(article, article.DBKey);
            }
            // Runs validation again with a new message container to repaint the icons, show the
            // messages and reset the dirty flag. True is returned even when rows were rejected.
            CheckData(editDrinkArtikles, true);


            return true;
        }

        /// <summary>
        /// Marks each bound row ok or faulty by looking up its DBKey in the validator's accepted
        /// list. For example, with three articles of which two are accepted, the third row gets the
        /// error icon and errorInList becomes true.
        /// </summary>
        private void CheckData(List<DrinkArticle> actEditDrinkArtikles, bool showMessage)
        {
            bool errorInList = false;
            SscMessageContainer con = new SscMessageContainer("Drinkarticle");
            DrinkArticleValidator validator = new DrinkArticleValidator();
            List<DrinkArticle> valid = validator.Validate(actEditDrinkArtikles, con);

            foreach (DataGridViewRow row in dtgrdGlobal.Rows)
            {
                // Index 5 is the image column that FillKeysGrid adds last; rows not bound to a
                // DrinkArticle, or whose cell there is no image cell, are left alone.
                if (row.DataBoundItem is DrinkArticle article
                    && row.Cells[5] is DataGridViewImageCell cell
                )
                {
                    if (valid.Find(x => x.DBKey.Equals(article.DBKey)) == null)
                    {
                        cell.Value = Properties.Resources.Error_On_16px;
                        errorInList = true;
                    }
                    else
                    {
                        cell.Value = Properties.Resources.Ok_On_16px;
                    }
                }
            }

            // When showMessage is false, messages gathered in the container are dropped, and only
            // the icons and the flag are updated.
            if (showMessage)
            {
                if (con.HasErrorOrWarning())
                {
                    MessageBox.Show(
                        con.GetMessageErrorWarning(false, 5),
                        Ausgabetexte.ShowNotice,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            // After a check, DataChanged reports true only while at least one row is faulty, even
            // if valid edits are still unsaved.
            this.myDataChanged = errorInList;
        }

        internal override bool DataChanged()
        {
            return myDataChanged;
        }

        #endregion


        #region abstract methodes

        protected override SmartProduct LoadData()
        {
            this.editDrinkArtikles.Clear();

            // The foreach converts each element to DrinkArticle, so any product whose
            // IsDrinkArticle returns true must be a DrinkArticle or the loop throws.
            foreach (DrinkArticle drinkArticle
                in GetDataLoader().GetDrinkArticleCtl()
                    .GetReservoir().GetSmartProducts()
                    .Where(x => x.IsDrinkArticle())
                    .OrderBy(X => X.Plu)
            )
            {
                // Working on clones keeps grid edits out of the shared reservoir objects until
                // SaveData writes them.
                this.editDrinkArtikles.Add(DrinkArticle.Clone(drinkArticle));
            }

            FillKeysGrid(this.editDrinkArtikles);


            SetVisible();

            return null;
        }

        private void SetVisible()
        {
            SetComponentVisible(false);
        }

        /// <summary>
        /// Column order here fixes the indices used elsewhere: 0 to 4 match the sort handler's
        /// cases, and 5 is the icon cell that CheckData reads.
        /// </summary>
        private void FillKeysGrid(List<DrinkArticle> actDrinkArtikles)
        {
            // The BindingList wraps the given list, so grid edits change the same objects held in
            // editDrinkArtikles.
            BindingList<DrinkArticle> action = new BindingList<DrinkArticle>(actDrinkArtikles);
            action.AllowEdit = true;
            // New rows are disabled, so the grid can only edit the articles that were loaded.
            action.AllowNew = false;

            dtgrdGlobal.DataSource = action;

            dtgrdGlobal.ColumnHeaderMouseClick += DtgrdGlobal_ColumnHeaderMouseClick;
            dtgrdGlobal.DataMemberChanged += DtgrdGlobal_DataMemberChanged;

            dtgrdGlobal.AutoGenerateColumns = false;
            dtgrdGlobal.AutoSize = true;
            dtgrdGlobal.ScrollBars = ScrollBars.Both;

            // Only the columns added below are shown, because AutoGenerateColumns is off and the
            // existing columns are cleared first.
            dtgrdGlobal.Columns.Clear();
            dtgrdGlobal.Columns.Add(
                FormUtils.NewTextBox(
                    Ausgabetexte.Plu,
                    "PluDescriptionShort",
                    50)
            );
            dtgrdGlobal.Columns.Add(
                FormUtils.NewTextBox(
                    Ausgabetexte.Description,
                    "Name",
                    120)
            );
            dtgrdGlobal.Columns.Add(
                FormUtils.NewTextBox(
                    Ausgabetexte.CashArticleName,
                    "CashArticleName",
                    120)
            );
            dtgrdGlobal.Columns.Add(
                FormUtils.NewTextBox(
                    Ausgabetexte.ShortName1,
                    "ShortName1",
                    120)
            );
            dtgrdGlobal.Columns.Add(
                FormUtils.NewTextBox(
                    Ausgabetexte.ShortName2,
                    "ShortName2",
                    120)
            );
            // Starts without an image; CheckData later fills each cell with the ok or error icon.
            dtgrdGlobal.Columns.Add(
                FormUtils.NewImageButton(
                    25,
                    null,
                    Ausgabetexte.Info,
                    DataGridViewImageCellLayout.Normal)
            );
        }

        private void DtgrdGlobal_DataMemberChanged(object sender, EventArgs e)
        {
            this.myDataChanged = true;
        }

        /// <summary>
        /// Column 0 displays PluDescriptionShort but sorts by Plu. Because the flag flips first,
        /// the first click on any header sorts descending, and a later click on another column
        /// sorts ascending. Clicking the icon column only flips the flag.
        /// </summary>
        private void DtgrdGlobal_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.orderDesc = !this.orderDesc;
            if (e.ColumnIndex == 0)
            {
                if (this.orderDesc)
                {
                    // Each sort binds a new list that holds the same article objects, so edits
                    // still reach editDrinkArtikles while its own order stays as loaded.
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderByDescending(X => X.Plu)
                                .ToList()
                    );
                }
                else
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderBy(X => X.Plu)
                                .ToList()
                    );
                }
            }
            if (e.ColumnIndex == 1)
            {
                if (this.orderDesc)
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderByDescending(X => X.Name)
                                .ToList()
                    );
                }
                else
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderBy(X => X.Name)
                                .ToList()
                    );
                }
            }
            if (e.ColumnIndex == 2)
            {
                if (this.orderDesc)
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderByDescending(X => X.CashArticleName)
                                .ToList()
                    );
                }
                else
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderBy(X => X.CashArticleName)
                                .ToList()
                    );
                }
            }
            if (e.ColumnIndex == 3)
            {
                if (this.orderDesc)
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderByDescending(X => X.ShortName1)
                                .ToList()
                    );
                }
                else
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderBy(X => X.ShortName1)
                                .ToList()
                    );
                }
            }
            if (e.ColumnIndex == 4)
            {
                if (this.orderDesc)
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderByDescending(X => X.ShortName2)
                                .ToList()
                    );
                }
                else
                {
                    dtgrdGlobal.DataSource =
                        new BindingList<DrinkArticle>(
                            this.editDrinkArtikles
                                .OrderBy(X => X.ShortName2)
                                .ToList()
                    );
                }
            }
            // A new data source loses the icons, so CheckData repaints them. Its overwrite of the
            // flag is OR-ed with the old value: for example, a true flag with no faulty rows
            // becomes false and then true again.
            bool changedBeforeSort = this.myDataChanged;
            this.CheckData(this.editDrinkArtikles, false);
            this.myDataChanged |= changedBeforeSort;
        }

        protected override void UpdateData()
        {

        }

        /// <summary>
        /// Shows the validation messages and marks the rows, but always reports valid, so faulty
        /// rows do not block the caller here.
        /// </summary>
        protected override bool DataValid()
        {
            this.CheckData(this.editDrinkArtikles, true);
            return true;
        }
        #endregion

        private void TranslateComponent()
        {
            
        }

        /// <summary>
        /// Any cell edit marks the page as changed; the next CheckData call from save or
        /// validation replaces this with whether any row is faulty.
        /// </summary>
        private void DtgrdGlobal_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.myDataChanged = true;
        }

        /// <summary>
        /// Icons are painted on Load, after the constructor has bound the rows, and without a
        /// message box.
        /// </summary>
        private void UcArticleTable_Load(object sender, EventArgs e)
        {
            this.CheckData(this.editDrinkArtikles, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid spans all three fixed-width layout columns and fills them. Its CellValueChanged
        /// event is wired here, while the header-click and DataMemberChanged events are wired in
        /// FillKeysGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new TableLayoutPanel();
            this.dtgrdGlobal = new DataGridView();
            this.tlpGlobal.SuspendLayout();
            ((ISupportInitialize)this.dtgrdGlobal).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpGlobal.ColumnCount = 3;
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpGlobal.Controls.Add(this.dtgrdGlobal, 0, 0);
            this.tlpGlobal.Location = new Point(13, 15);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 1;
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new Size(679, 314);
            this.tlpGlobal.TabIndex = 41;
            // 
            // dtgrdGlobal
            // 
            this.dtgrdGlobal.AllowUserToResizeColumns = false;
            this.dtgrdGlobal.AllowUserToResizeRows = false;
            this.dtgrdGlobal.BorderStyle = BorderStyle.None;
            this.dtgrdGlobal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpGlobal.SetColumnSpan(this.dtgrdGlobal, 3);
            this.dtgrdGlobal.Dock = DockStyle.Fill;
            this.dtgrdGlobal.Location = new Point(3, 3);
            this.dtgrdGlobal.Name = "dtgrdGlobal";
            this.dtgrdGlobal.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dtgrdGlobal.Size = new Size(673, 308);
            this.dtgrdGlobal.TabIndex = 41;
            this.dtgrdGlobal.CellValueChanged += new DataGridViewCellEventHandler(this.DtgrdGlobal_CellValueChanged);
            // 
            // UcArticleTable
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcArticleTable";
            this.Size = new Size(701, 401);
            this.Load += new EventHandler(this.UcArticleTable_Load);
            this.tlpGlobal.ResumeLayout(false);
            ((ISupportInitialize)this.dtgrdGlobal).EndInit();
            this.ResumeLayout(false);
        }
    }
}
