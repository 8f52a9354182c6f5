/*
 * Asks how one already existing article should be handled during an import, showing the prompt
 * text and the article's name and Plu. Each button stores a code in Result and closes the form.
 * Callers read Result after the dialog closes: 0 skip, 1 replace, 2 skip all, 3 replace all, -1
 * cancel.
 */
using System;
using System.Windows.Forms;
using ObsaTra.Model.Data;
using ObsaTra.Properties;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Eine Message- / Dialogbox für den Artikelimport,
    /// wenn ein Artikel bereits vorhanden ist.
    /// </summary>
    public class ImportArticleMessageBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblInfo;
        private Label lblDescription;
        private Label lblPlu;
        private Button btnSkipArticle;
        private Button btnImportArticle;
        private Button btnSkipAllArticle;
        private Button btnImportAllArticle;
        public Button btnCancel;
        private Label lblDescriptionContent;
        private Label lblPluContent;

        /// <summary>
        /// Stays at its default of 0, the skip code, if the form is closed without pressing any
        /// button, for example through the title bar.
        /// </summary>
        public int Result { get; private set; }

        /// <summary>
        /// Instantiiert einen Dialog.
        /// </summary>
        /// <param name="title">Der Titel des Dialogs.</param>
        public ImportArticleMessageBox(string title, string promptText, DrinkArticle drinkArticle)
        {
            // Must run before DisplayData, because it creates the labels and buttons that
            // DisplayData fills.
            InitializeComponent();

            Text = title;

            DisplayData(promptText, drinkArticle);
        }

        private void DisplayData(string promptText, DrinkArticle drinkArticle)
        {
            lblInfo.Text = promptText;

            lblDescription.Text = Ausgabetexte.Name;
            lblDescriptionContent.Text = drinkArticle.Name;

            lblPlu.Text = Ausgabetexte.Plu;
            lblPluContent.Text = drinkArticle.Plu.ToString();

            // Replaces the designer placeholder texts with localised resource strings. The two
            // "all" buttons reuse the single-article text with the All prefix and a space.
            btnSkipArticle.Text = Ausgabetexte.IgnoreArticleImport;
            btnSkipAllArticle.Text = Ausgabetexte.All + " " + Ausgabetexte.IgnoreArticleImport;
            btnImportArticle.Text = Ausgabetexte.ReplaceArticleImport;
            btnImportAllArticle.Text = Ausgabetexte.All + " " + Ausgabetexte.ReplaceArticleImport;
            btnCancel.Text = Ausgabetexte.AbortImport;
        }

        private void BtnSkipArticle_Click(object sender, EventArgs e)
        {
            Result = 0;
            // Every choice except cancel reports OK, so DialogResult alone cannot tell skip from
            // replace; Result carries the choice.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnImportArticle_Click(object sender, EventArgs e)
        {
            Result = 1;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnSkipAllArticle_Click(object sender, EventArgs e)
        {
            Result = 2;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnImportAllArticle_Click(object sender, EventArgs e)
        {
            Result = 3;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is the only choice reported as DialogResult.Cancel.
            Result = -1;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while every control is set up and added, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblDescription = new Label();
            this.lblPlu = new Label();
            this.btnSkipArticle = new Button();
            this.btnImportArticle = new Button();
            this.btnSkipAllArticle = new Button();
            this.btnImportAllArticle = new Button();
            this.btnCancel = new Button();
            this.lblDescriptionContent = new Label();
            this.lblPluContent = new Label();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(27, 19);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(35, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "lblInfo";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(27, 56);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "lblDescription";
            // 
            // lblPlu
            // 
            this.lblPlu.AutoSize = true;
            this.lblPlu.Location = new System.Drawing.Point(27, 88);
            this.lblPlu.Name = "lblPlu";
            this.lblPlu.Size = new System.Drawing.Size(32, 13);
            this.lblPlu.TabIndex = 3;
            this.lblPlu.Text = "lblPlu";
            // 
            // btnSkipArticle
            // 
            this.btnSkipArticle.Image = Resources.Abbruch_On_16px;
            this.btnSkipArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSkipArticle.Location = new System.Drawing.Point(213, 135);
            this.btnSkipArticle.Name = "btnSkipArticle";
            this.btnSkipArticle.Size = new System.Drawing.Size(160, 30);
            this.btnSkipArticle.TabIndex = 6;
            this.btnSkipArticle.Text = "btnSkipArticle";
            this.btnSkipArticle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSkipArticle.UseVisualStyleBackColor = true;
            this.btnSkipArticle.Click += new EventHandler(this.BtnSkipArticle_Click);
            // 
            // btnImportArticle
            // 
            this.btnImportArticle.Image = Resources.Ok_On_16px;
            this.btnImportArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportArticle.Location = new System.Drawing.Point(27, 135);
            this.btnImportArticle.Name = "btnImportArticle";
            this.btnImportArticle.Size = new System.Drawing.Size(160, 30);
            this.btnImportArticle.TabIndex = 5;
            this.btnImportArticle.Text = "btnImportArticle";
            this.btnImportArticle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportArticle.UseVisualStyleBackColor = true;
            this.btnImportArticle.Click += new EventHandler(this.BtnImportArticle_Click);
            // 
            // btnSkipAllArticle
            // 
            this.btnSkipAllArticle.Image = Resources.Abbruch_On_16px;
            this.btnSkipAllArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSkipAllArticle.Location = new System.Drawing.Point(213, 197);
            this.btnSkipAllArticle.Name = "btnSkipAllArticle";
            this.btnSkipAllArticle.Size = new System.Drawing.Size(160, 30);
            this.btnSkipAllArticle.TabIndex = 8;
            this.btnSkipAllArticle.Text = "btnSkipAllArticle";
            this.btnSkipAllArticle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSkipAllArticle.UseVisualStyleBackColor = true;
            this.btnSkipAllArticle.Click += new EventHandler(this.BtnSkipAllArticle_Click);
            // 
            // btnImportAllArticle
            // 
            this.btnImportAllArticle.Image = Resources.Ok_On_16px;
            this.btnImportAllArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportAllArticle.Location = new System.Drawing.Point(27, 197);
            this.btnImportAllArticle.Name = "btnImportAllArticle";
            this.btnImportAllArticle.Size = new System.Drawing.Size(160, 30);
            this.btnImportAllArticle.TabIndex = 7;
            this.btnImportAllArticle.Text = "btnImportAllArticle";
            this.btnImportAllArticle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportAllArticle.UseVisualStyleBackColor = true;
            this.btnImportAllArticle.Click += new EventHandler(this.BtnImportAllArticle_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.Image = Resources.Abbruch_On_32px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(204, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(174, 38);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // lblDescriptionContent
            // 
            this.lblDescriptionContent.AutoSize = true;
            this.lblDescriptionContent.Location = new System.Drawing.Point(138, 56);
            this.lblDescriptionContent.Name = "lblDescriptionContent";
            this.lblDescriptionContent.Size = new System.Drawing.Size(107, 13);
            this.lblDescriptionContent.TabIndex = 2;
            this.lblDescriptionContent.Text = "lblDescriptionContent";
            // 
            // lblPluContent
            // 
            this.lblPluContent.AutoSize = true;
            this.lblPluContent.Location = new System.Drawing.Point(138, 88);
            this.lblPluContent.Name = "lblPluContent";
            this.lblPluContent.Size = new System.Drawing.Size(69, 13);
            this.lblPluContent.TabIndex = 4;
            this.lblPluContent.Text = "lblPluContent";
            // 
            // ImportArticleMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 326);
            this.Controls.Add(this.lblPluContent);
            this.Controls.Add(this.lblDescriptionContent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImportAllArticle);
            this.Controls.Add(this.btnSkipAllArticle);
            this.Controls.Add(this.btnImportArticle);
            this.Controls.Add(this.btnSkipArticle);
            this.Controls.Add(this.lblPlu);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblInfo);
            this.Name = "ImportArticleMessageBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ImportArticleMessageBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
