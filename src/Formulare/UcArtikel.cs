using System;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Eingabe eines neuen Getränkeartikels (Reiter "Neuer Artikel" der Artikelauswahl).
    /// </summary>
    public class UcArtikel : UserControl
    {
        private readonly TableLayoutPanel tlpGlobal;
        private readonly TextBox edtName;
        private readonly TextBox edtShortName1;
        private readonly TextBox edtShortName2;
        private readonly NumericUpDown nmPlu;
        private readonly PictureBox pbxWarningPlu;
        private readonly ToolTip toolTip;

        public UcArtikel(TabPage tabPage)
        {
            Dock = DockStyle.Fill;
            if (tabPage != null)
            {
                BackColor = tabPage.BackColor;
            }

            tlpGlobal = new TableLayoutPanel { ColumnCount = 3, RowCount = 5, Dock = DockStyle.Top, AutoSize = true };
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));

            edtName = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right, MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength };
            edtShortName1 = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right, MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength };
            edtShortName2 = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right, MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength };
            nmPlu = new NumericUpDown { Anchor = AnchorStyles.Left, Minimum = 0, Maximum = Int32.MaxValue, Width = 120 };
            pbxWarningPlu = new PictureBox { Image = Properties.Resources.Warning_On_16px, SizeMode = PictureBoxSizeMode.AutoSize, Visible = false };
            toolTip = new ToolTip();
            toolTip.SetToolTip(pbxWarningPlu, Ausgabetexte.Error_Plu_AlreadyExist);

            AddRow(0, Ausgabetexte.Name, edtName);
            AddRow(1, Ausgabetexte.ShortName1, edtShortName1);
            AddRow(2, Ausgabetexte.ShortName2, edtShortName2);
            AddRow(3, Ausgabetexte.Plu, nmPlu);
            tlpGlobal.Controls.Add(pbxWarningPlu, 2, 3);
            Controls.Add(tlpGlobal);

            nmPlu.Value = Math.Max(0, DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().GetNextPlu());
            nmPlu.ValueChanged += NmPlu_ValueChanged;
        }

        private void AddRow(int row, string text, Control control)
        {
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            tlpGlobal.Controls.Add(control, 1, row);
        }

        private void NmPlu_ValueChanged(object sender, EventArgs e)
        {
            pbxWarningPlu.Visible = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().GetArticleByPlu(decimal.ToInt32(nmPlu.Value)) != null;
        }

        /// <summary>
        /// Neuer (noch nicht gespeicherter) Artikel aus den Eingaben.
        /// </summary>
        public DrinkArticle GetDrinkArticle()
        {
            DrinkArticle drinkArticle = new DrinkArticle();
            drinkArticle.Name = edtName.Text;
            drinkArticle.ShortName1 = edtShortName1.Text;
            drinkArticle.ShortName2 = edtShortName2.Text;
            drinkArticle.Plu = decimal.ToInt32(nmPlu.Value);
            drinkArticle.DrinkArticleGroup = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleGroupsCtl().NotAssigned(DrinkArticleGroupTypeEnum.PRODUCT);
            return drinkArticle;
        }
    }
}
