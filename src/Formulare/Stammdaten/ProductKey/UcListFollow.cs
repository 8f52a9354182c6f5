using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    /// <summary>
    /// The follow loans of a key (articles granted with the key): one row per article with its
    /// pieces and a delete button, and a button to add an article.
    /// </summary>
    public class UcListFollow : UserControl, IProductKeyStateView
    {
        private readonly ProductKeyHelperUc productKeyHelperUc;
        private readonly TableLayoutPanel tlpFollowLoans;
        private readonly Button btnAddFollowLoan;

        public UcListFollow(ProductKeyHelperUc productKeyHelperUc)
        {
            this.productKeyHelperUc = productKeyHelperUc;
            tlpFollowLoans = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 3 };
            tlpFollowLoans.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFollowLoans.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tlpFollowLoans.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            btnAddFollowLoan = new Button { Dock = DockStyle.Top, Text = Ausgabetexte.Folgekredite, Height = 28 };
            btnAddFollowLoan.Click += BtnAddFollowLoan_Click;
            Controls.Add(tlpFollowLoans);
            Controls.Add(btnAddFollowLoan);
            FormUtils.SetMainFrameMidColor(this);
            ApplyStateToView();
        }

        private KeyComponentsAssembly KeyComponentsAssembly => productKeyHelperUc.KeyComponentsAssembly;

        public void ApplyStateToView()
        {
            FormUtils.ClearAndDispose(tlpFollowLoans.Controls);
            tlpFollowLoans.RowStyles.Clear();
            tlpFollowLoans.RowCount = 0;
            foreach (DedicatedArticle dedicatedArticle in KeyComponentsAssembly.DedicateArtFollowLoans.Where(x => !x.DeleteMeFlag))
            {
                AddRow(dedicatedArticle);
            }
        }

        private void AddRow(DedicatedArticle dedicatedArticle)
        {
            int row = tlpFollowLoans.RowCount++;
            tlpFollowLoans.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            Label lblArticle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Text = dedicatedArticle.DrinkArticle != null ? dedicatedArticle.DrinkArticle.DisplayMember : "" };
            NumericUpDown nmPieces = new NumericUpDown { Dock = DockStyle.Fill, Minimum = 1, Maximum = 99 };
            FormUtils.SetNmValue(nmPieces, Math.Max(1, dedicatedArticle.Pieces));
            nmPieces.ValueChanged += (sender, e) => dedicatedArticle.Pieces = Convert.ToInt32(nmPieces.Value);
            Button btnDelete = new Button { Dock = DockStyle.Fill, Image = Properties.Resources.Delete_On_16px };
            btnDelete.Click += (sender, e) =>
            {
                if (dedicatedArticle.RowID == int.MinValue)
                    KeyComponentsAssembly.DedicateArtFollowLoans.Remove(dedicatedArticle);
                else
                    dedicatedArticle.DeleteMeFlag = true;
                ApplyStateToView();
            };
            tlpFollowLoans.Controls.Add(lblArticle, 0, row);
            tlpFollowLoans.Controls.Add(nmPieces, 1, row);
            tlpFollowLoans.Controls.Add(btnDelete, 2, row);
        }

        private void BtnAddFollowLoan_Click(object sender, EventArgs e)
        {
            if (productKeyHelperUc.AddFollowLoanViaDialog(KeyComponentsAssembly))
            {
                ApplyStateToView();
            }
        }

        public void HighlightInvalidControls(SscMessageContainer sscMessageContainer)
        {
        }

        bool IProductKeyStateView.SaveData()
        {
            return true;
        }
    }
}
