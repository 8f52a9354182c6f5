namespace ObsaTra.Formulare
{
    /// <summary>
    /// Partial Klasse von UcSelectArtikel
    /// </summary>
    public partial class UcSelectArtikel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tctlGlobal = new System.Windows.Forms.TabControl();
            this.tabSearchArticle = new System.Windows.Forms.TabPage();
            this.tblpnlArticle = new System.Windows.Forms.TableLayoutPanel();
            this.edtFilter = new System.Windows.Forms.TextBox();
            this.chkbxUnused = new System.Windows.Forms.CheckBox();
            this.dbgrdArticleAvailable = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabNewArticle = new System.Windows.Forms.TabPage();
            this.tblpnlNewArticle = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescriptionnew = new System.Windows.Forms.Label();
            this.lblDefaultAmountMe = new System.Windows.Forms.Label();
            this.edtDescriptionNew = new System.Windows.Forms.TextBox();
            this.lblPluNew = new System.Windows.Forms.Label();
            this.nmPluNew = new System.Windows.Forms.NumericUpDown();
            this.edtShortNameNew1 = new System.Windows.Forms.TextBox();
            this.pbxWarningPlu = new System.Windows.Forms.PictureBox();
            this.edtShortNameNew2 = new System.Windows.Forms.TextBox();
            this.nmDefaultAmount = new System.Windows.Forms.NumericUpDown();
            this.lblDefaultAmount = new System.Windows.Forms.Label();
            this.lblShortNameNew1 = new System.Windows.Forms.Label();
            this.lblShortNameNew2 = new System.Windows.Forms.Label();
            this.toolTipSelect = new System.Windows.Forms.ToolTip(this.components);
            this.tctlGlobal.SuspendLayout();
            this.tabSearchArticle.SuspendLayout();
            this.tblpnlArticle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbgrdArticleAvailable)).BeginInit();
            this.tabNewArticle.SuspendLayout();
            this.tblpnlNewArticle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmPluNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarningPlu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmDefaultAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // tctlGlobal
            // 
            this.tctlGlobal.Controls.Add(this.tabSearchArticle);
            this.tctlGlobal.Controls.Add(this.tabNewArticle);
            this.tctlGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tctlGlobal.Location = new System.Drawing.Point(0, 0);
            this.tctlGlobal.Name = "tctlGlobal";
            this.tctlGlobal.Padding = new System.Drawing.Point(6, 6);
            this.tctlGlobal.SelectedIndex = 0;
            this.tctlGlobal.Size = new System.Drawing.Size(402, 441);
            this.tctlGlobal.TabIndex = 0;
            // 
            // tabSearchArticle
            // 
            this.tabSearchArticle.Controls.Add(this.tblpnlArticle);
            this.tabSearchArticle.Location = new System.Drawing.Point(4, 28);
            this.tabSearchArticle.Name = "tabSearchArticle";
            this.tabSearchArticle.Padding = new System.Windows.Forms.Padding(3);
            this.tabSearchArticle.Size = new System.Drawing.Size(394, 409);
            this.tabSearchArticle.TabIndex = 0;
            this.tabSearchArticle.Text = "verfügbare Artikel";
            // 
            // tblpnlArticle
            // 
            this.tblpnlArticle.ColumnCount = 1;
            this.tblpnlArticle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlArticle.Controls.Add(this.edtFilter, 0, 0);
            this.tblpnlArticle.Controls.Add(this.chkbxUnused, 0, 1);
            this.tblpnlArticle.Controls.Add(this.dbgrdArticleAvailable, 0, 2);
            this.tblpnlArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlArticle.Location = new System.Drawing.Point(3, 3);
            this.tblpnlArticle.Name = "tblpnlArticle";
            this.tblpnlArticle.RowCount = 3;
            this.tblpnlArticle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlArticle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlArticle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlArticle.Size = new System.Drawing.Size(388, 403);
            this.tblpnlArticle.TabIndex = 0;
            // 
            // edtFilter
            // 
            this.edtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtFilter.Location = new System.Drawing.Point(3, 3);
            this.edtFilter.Name = "edtFilter";
            this.edtFilter.Size = new System.Drawing.Size(382, 20);
            this.edtFilter.TabIndex = 0;
            this.edtFilter.TextChanged += new System.EventHandler(this.EdtFilter_TextChanged);
            // 
            // chkbxUnused
            // 
            this.chkbxUnused.AutoSize = true;
            this.chkbxUnused.Checked = true;
            this.chkbxUnused.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxUnused.Location = new System.Drawing.Point(3, 29);
            this.chkbxUnused.Name = "chkbxUnused";
            this.chkbxUnused.Size = new System.Drawing.Size(97, 17);
            this.chkbxUnused.TabIndex = 1;
            this.chkbxUnused.Text = "nur unbenutzte";
            this.chkbxUnused.UseVisualStyleBackColor = true;
            this.chkbxUnused.CheckedChanged += new System.EventHandler(this.ChkOnlyUnused_CheckedChanged);
            // 
            // dbgrdArticleAvailable
            // 
            this.dbgrdArticleAvailable.AllowUserToAddRows = false;
            this.dbgrdArticleAvailable.AllowUserToDeleteRows = false;
            this.dbgrdArticleAvailable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbgrdArticleAvailable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dbgrdArticleAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbgrdArticleAvailable.Location = new System.Drawing.Point(3, 52);
            this.dbgrdArticleAvailable.MultiSelect = false;
            this.dbgrdArticleAvailable.Name = "dbgrdArticleAvailable";
            this.dbgrdArticleAvailable.ReadOnly = true;
            this.dbgrdArticleAvailable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbgrdArticleAvailable.Size = new System.Drawing.Size(382, 348);
            this.dbgrdArticleAvailable.TabIndex = 2;
            this.dbgrdArticleAvailable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DbgrdArticleAvailable_CellDoubleClick);
            this.dbgrdArticleAvailable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DbgrdArticleAvailable_CellFormatting);
            this.dbgrdArticleAvailable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DbgrdArticleAvailable_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // tabNewArticle
            // 
            this.tabNewArticle.Controls.Add(this.tblpnlNewArticle);
            this.tabNewArticle.Location = new System.Drawing.Point(4, 28);
            this.tabNewArticle.Name = "tabNewArticle";
            this.tabNewArticle.Padding = new System.Windows.Forms.Padding(3);
            this.tabNewArticle.Size = new System.Drawing.Size(394, 409);
            this.tabNewArticle.TabIndex = 1;
            this.tabNewArticle.Text = "neuer Artikel";
            // 
            // tblpnlNewArticle
            // 
            this.tblpnlNewArticle.ColumnCount = 4;
            this.tblpnlNewArticle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblpnlNewArticle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblpnlNewArticle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblpnlNewArticle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tblpnlNewArticle.Controls.Add(this.lblDescriptionnew, 0, 0);
            this.tblpnlNewArticle.Controls.Add(this.lblDefaultAmountMe, 2, 4);
            this.tblpnlNewArticle.Controls.Add(this.edtDescriptionNew, 1, 0);
            this.tblpnlNewArticle.Controls.Add(this.lblPluNew, 0, 1);
            this.tblpnlNewArticle.Controls.Add(this.nmPluNew, 1, 1);
            this.tblpnlNewArticle.Controls.Add(this.edtShortNameNew1, 1, 2);
            this.tblpnlNewArticle.Controls.Add(this.pbxWarningPlu, 2, 1);
            this.tblpnlNewArticle.Controls.Add(this.edtShortNameNew2, 1, 3);
            this.tblpnlNewArticle.Controls.Add(this.nmDefaultAmount, 1, 4);
            this.tblpnlNewArticle.Controls.Add(this.lblDefaultAmount, 0, 4);
            this.tblpnlNewArticle.Controls.Add(this.lblShortNameNew1, 0, 2);
            this.tblpnlNewArticle.Controls.Add(this.lblShortNameNew2, 0, 3);
            this.tblpnlNewArticle.Location = new System.Drawing.Point(3, 3);
            this.tblpnlNewArticle.Name = "tblpnlNewArticle";
            this.tblpnlNewArticle.RowCount = 6;
            this.tblpnlNewArticle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlNewArticle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlNewArticle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlNewArticle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlNewArticle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlNewArticle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlNewArticle.Size = new System.Drawing.Size(350, 161);
            this.tblpnlNewArticle.TabIndex = 0;
            // 
            // lblDescriptionnew
            // 
            this.lblDescriptionnew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescriptionnew.AutoSize = true;
            this.lblDescriptionnew.Location = new System.Drawing.Point(3, 6);
            this.lblDescriptionnew.Name = "lblDescriptionnew";
            this.lblDescriptionnew.Size = new System.Drawing.Size(69, 13);
            this.lblDescriptionnew.TabIndex = 1;
            this.lblDescriptionnew.Text = "Bezeichnung";
            // 
            // lblDefaultAmountMe
            // 
            this.lblDefaultAmountMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultAmountMe.AutoSize = true;
            this.lblDefaultAmountMe.Location = new System.Drawing.Point(263, 112);
            this.lblDefaultAmountMe.Name = "lblDefaultAmountMe";
            this.lblDefaultAmountMe.Size = new System.Drawing.Size(106, 13);
            this.lblDefaultAmountMe.TabIndex = 60;
            this.lblDefaultAmountMe.Text = "lblDefauktAmountMe";
            // 
            // edtDescriptionNew
            // 
            this.edtDescriptionNew.Location = new System.Drawing.Point(107, 3);
            this.edtDescriptionNew.Name = "edtDescriptionNew";
            this.edtDescriptionNew.Size = new System.Drawing.Size(150, 20);
            this.edtDescriptionNew.TabIndex = 0;
            // 
            // lblPluNew
            // 
            this.lblPluNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPluNew.AutoSize = true;
            this.lblPluNew.Location = new System.Drawing.Point(3, 33);
            this.lblPluNew.Name = "lblPluNew";
            this.lblPluNew.Size = new System.Drawing.Size(28, 13);
            this.lblPluNew.TabIndex = 1;
            this.lblPluNew.Text = "PLU";
            // 
            // nmPluNew
            // 
            this.nmPluNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.nmPluNew.Location = new System.Drawing.Point(107, 29);
            this.nmPluNew.Name = "nmPluNew";
            this.nmPluNew.Size = new System.Drawing.Size(150, 20);
            this.nmPluNew.TabIndex = 1;
            this.nmPluNew.ValueChanged += new System.EventHandler(this.NmPluNew_ValueChanged);
            // 
            // edtShortNameNew1
            // 
            this.edtShortNameNew1.Location = new System.Drawing.Point(107, 57);
            this.edtShortNameNew1.Name = "edtShortNameNew1";
            this.edtShortNameNew1.Size = new System.Drawing.Size(150, 20);
            this.edtShortNameNew1.TabIndex = 2;
            // 
            // pbxWarningPlu
            // 
            this.pbxWarningPlu.Image = global::ObsaTra.Properties.Resources.Error_On_16px;
            this.pbxWarningPlu.Location = new System.Drawing.Point(263, 29);
            this.pbxWarningPlu.Name = "pbxWarningPlu";
            this.pbxWarningPlu.Size = new System.Drawing.Size(20, 22);
            this.pbxWarningPlu.TabIndex = 50;
            this.pbxWarningPlu.TabStop = false;
            // 
            // edtShortNameNew2
            // 
            this.edtShortNameNew2.Location = new System.Drawing.Point(107, 83);
            this.edtShortNameNew2.Name = "edtShortNameNew2";
            this.edtShortNameNew2.Size = new System.Drawing.Size(150, 20);
            this.edtShortNameNew2.TabIndex = 3;
            // 
            // nmDefaultAmount
            // 
            this.nmDefaultAmount.Location = new System.Drawing.Point(107, 109);
            this.nmDefaultAmount.Name = "nmDefaultAmount";
            this.nmDefaultAmount.Size = new System.Drawing.Size(150, 20);
            this.nmDefaultAmount.TabIndex = 4;
            // 
            // lblDefaultAmount
            // 
            this.lblDefaultAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultAmount.AutoSize = true;
            this.lblDefaultAmount.Location = new System.Drawing.Point(3, 112);
            this.lblDefaultAmount.Name = "lblDefaultAmount";
            this.lblDefaultAmount.Size = new System.Drawing.Size(38, 13);
            this.lblDefaultAmount.TabIndex = 51;
            this.lblDefaultAmount.Text = "Betrag";
            // 
            // lblShortNameNew1
            // 
            this.lblShortNameNew1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShortNameNew1.AutoSize = true;
            this.lblShortNameNew1.Location = new System.Drawing.Point(3, 60);
            this.lblShortNameNew1.Name = "lblShortNameNew1";
            this.lblShortNameNew1.Size = new System.Drawing.Size(98, 13);
            this.lblShortNameNew1.TabIndex = 1;
            this.lblShortNameNew1.Text = "Kurzbezeichnung 1";
            // 
            // lblShortNameNew2
            // 
            this.lblShortNameNew2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShortNameNew2.AutoSize = true;
            this.lblShortNameNew2.Location = new System.Drawing.Point(3, 86);
            this.lblShortNameNew2.Name = "lblShortNameNew2";
            this.lblShortNameNew2.Size = new System.Drawing.Size(98, 13);
            this.lblShortNameNew2.TabIndex = 52;
            this.lblShortNameNew2.Text = "Kurzbezeichnung 2";
            // 
            // UcSelectArtikel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.Controls.Add(this.tctlGlobal);
            this.Name = "UcSelectArtikel";
            this.Size = new System.Drawing.Size(402, 441);
            this.Load += new System.EventHandler(this.UcSelectArtikel_Load);
            this.tctlGlobal.ResumeLayout(false);
            this.tabSearchArticle.ResumeLayout(false);
            this.tblpnlArticle.ResumeLayout(false);
            this.tblpnlArticle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbgrdArticleAvailable)).EndInit();
            this.tabNewArticle.ResumeLayout(false);
            this.tblpnlNewArticle.ResumeLayout(false);
            this.tblpnlNewArticle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmPluNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWarningPlu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmDefaultAmount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tctlGlobal;
        private System.Windows.Forms.TabPage tabSearchArticle;
        private System.Windows.Forms.TableLayoutPanel tblpnlArticle;
        private System.Windows.Forms.TextBox edtFilter;
        private System.Windows.Forms.CheckBox chkbxUnused;
        private System.Windows.Forms.TabPage tabNewArticle;
        private System.Windows.Forms.TableLayoutPanel tblpnlNewArticle;
        private System.Windows.Forms.Label lblDescriptionnew;
        private System.Windows.Forms.TextBox edtDescriptionNew;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridView dbgrdArticleAvailable;
        private System.Windows.Forms.Label lblPluNew;
        private System.Windows.Forms.NumericUpDown nmPluNew;
        private System.Windows.Forms.Label lblShortNameNew1;
        private System.Windows.Forms.TextBox edtShortNameNew1;
        private System.Windows.Forms.PictureBox pbxWarningPlu;
        private System.Windows.Forms.Label lblDefaultAmount;
        private System.Windows.Forms.NumericUpDown nmDefaultAmount;
        private System.Windows.Forms.TextBox edtShortNameNew2;
        private System.Windows.Forms.Label lblShortNameNew2;
        private System.Windows.Forms.ToolTip toolTipSelect;
        private System.Windows.Forms.Label lblDefaultAmountMe;
    }
}
