using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model.Data;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Dialog zur Auswahl (oder Neuanlage) eines Getränkeartikels; Inhalt ist UcSelectArtikel.
    /// </summary>
    public class FrmSelectArticle : Form
    {
        private readonly UcSelectArtikel ucSelectArtikel;
        private readonly Button btnOk;
        private readonly Button btnCancel;

        /// <param name="title">Fenstertitel</param>
        /// <param name="drinkArticles">Auswählbare Artikel (null: alle Artikel)</param>
        /// <param name="excludeDrinkArticles">Artikel, die nicht angeboten werden (z.B. bereits zugeordnete)</param>
        /// <param name="selectArtikelFormParm">Einstellungen des Dialogs</param>
        public FrmSelectArticle(string title, List<DrinkArticle> drinkArticles, List<DrinkArticle> excludeDrinkArticles, SelectArtikelFormParm selectArtikelFormParm)
        {
            Text = title;
            Icon = null;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            KeyPreview = true;
            ClientSize = new Size(560, 460);

            ucSelectArtikel = new UcSelectArtikel(new FormConnector(selectArtikelFormParm.FormConnectorEnum), drinkArticles,
                selectArtikelFormParm.OnlyUnused, excludeDrinkArticles, selectArtikelFormParm.AddNewArticle);
            ucSelectArtikel.MyForm = this;
            ucSelectArtikel.Dock = DockStyle.Fill;

            btnOk = new Button { Text = Ausgabetexte.Select, AutoSize = true, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            btnOk.Click += BtnOk_Click;
            btnCancel = new Button { Text = Ausgabetexte.Cancel, AutoSize = true, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            btnCancel.Click += BtnCancel_Click;

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel
            {
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                Padding = new Padding(3)
            };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOk);

            Controls.Add(ucSelectArtikel);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Der ausgewählte (oder neu angelegte) Artikel; null ohne Auswahl.
        /// </summary>
        public DrinkArticle GetSelectedDrinkArticle()
        {
            return ucSelectArtikel.GetSelectedDrinkArticle();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (ucSelectArtikel.SaveData())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            ucSelectArtikel.Cancel(sender, e);
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
