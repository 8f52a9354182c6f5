namespace ObsaTra.Formulare.Stammdaten.ProductKey {
    partial class UcProductKeyVncCash {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            DisposeUc();
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcProductKeyVncCash));
            tlpKeyBaseData = new System.Windows.Forms.TableLayoutPanel();
            lblBusId = new System.Windows.Forms.Label();
            drpBusId = new System.Windows.Forms.ComboBox();
            nmSequenceNumber = new System.Windows.Forms.NumericUpDown();
            pnlNumberInfo = new System.Windows.Forms.Panel();
            pbWarningSequence = new System.Windows.Forms.PictureBox();
            lblPageNumber = new System.Windows.Forms.Label();
            edtIP = new System.Windows.Forms.TextBox();
            lblThis = new System.Windows.Forms.Label();
            edtDescription = new System.Windows.Forms.TextBox();
            edtPassword = new System.Windows.Forms.TextBox();
            edtPort = new System.Windows.Forms.TextBox();
            lblPassword = new System.Windows.Forms.Label();
            lblPort = new System.Windows.Forms.Label();
            lblIp = new System.Windows.Forms.Label();
            lblDescription = new System.Windows.Forms.Label();
            lblSequenceNumber = new System.Windows.Forms.Label();
            lblDrinkArticle = new System.Windows.Forms.Label();
            btnEditArticle = new System.Windows.Forms.Button();
            btnDrinkArticle = new System.Windows.Forms.Button();
            tlpKeyBaseData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nmSequenceNumber)).BeginInit();
            pnlNumberInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pbWarningSequence)).BeginInit();
            SuspendLayout();
            // 
            // tlpKeyBaseData
            // 
            tlpKeyBaseData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpKeyBaseData.ColumnCount = 5;
            tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpKeyBaseData.Controls.Add(lblBusId, 0, 1);
            tlpKeyBaseData.Controls.Add(drpBusId, 1, 1);
            tlpKeyBaseData.Controls.Add(nmSequenceNumber, 1, 3);
            tlpKeyBaseData.Controls.Add(pnlNumberInfo, 2, 3);
            tlpKeyBaseData.Controls.Add(edtIP, 1, 5);
            tlpKeyBaseData.Controls.Add(lblThis, 3, 1);
            tlpKeyBaseData.Controls.Add(edtDescription, 1, 4);
            tlpKeyBaseData.Controls.Add(edtPassword, 1, 7);
            tlpKeyBaseData.Controls.Add(edtPort, 1, 6);
            tlpKeyBaseData.Controls.Add(lblPassword, 0, 7);
            tlpKeyBaseData.Controls.Add(lblPort, 0, 6);
            tlpKeyBaseData.Controls.Add(lblIp, 0, 5);
            tlpKeyBaseData.Controls.Add(lblDescription, 0, 4);
            tlpKeyBaseData.Controls.Add(lblSequenceNumber, 0, 3);
            tlpKeyBaseData.Controls.Add(lblDrinkArticle, 0, 2);
            tlpKeyBaseData.Controls.Add(btnEditArticle, 3, 2);
            tlpKeyBaseData.Controls.Add(btnDrinkArticle, 1, 2);
            tlpKeyBaseData.Location = new System.Drawing.Point(4, 4);
            tlpKeyBaseData.Name = "tlpKeyBaseData";
            tlpKeyBaseData.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            tlpKeyBaseData.RowCount = 8;
            tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpKeyBaseData.Size = new System.Drawing.Size(609, 196);
            tlpKeyBaseData.TabIndex = 1;
            // 
            // lblBusId
            // 
            lblBusId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblBusId.AutoSize = true;
            lblBusId.Location = new System.Drawing.Point(6, 7);
            lblBusId.Name = "lblBusId";
            lblBusId.Size = new System.Drawing.Size(44, 13);
            lblBusId.TabIndex = 11;
            lblBusId.Text = "lblBusId";
            // 
            // drpBusId
            // 
            tlpKeyBaseData.SetColumnSpan(drpBusId, 2);
            drpBusId.Dock = System.Windows.Forms.DockStyle.Fill;
            drpBusId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            drpBusId.FormattingEnabled = true;
            drpBusId.Location = new System.Drawing.Point(115, 3);
            drpBusId.Name = "drpBusId";
            drpBusId.Size = new System.Drawing.Size(245, 21);
            drpBusId.TabIndex = 1;
            // 
            // nmSequenceNumber
            // 
            nmSequenceNumber.Location = new System.Drawing.Point(115, 60);
            nmSequenceNumber.Name = "nmSequenceNumber";
            nmSequenceNumber.Size = new System.Drawing.Size(64, 20);
            nmSequenceNumber.TabIndex = 2;
            // 
            // pnlNumberInfo
            // 
            pnlNumberInfo.Controls.Add(pbWarningSequence);
            pnlNumberInfo.Controls.Add(lblPageNumber);
            pnlNumberInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlNumberInfo.Location = new System.Drawing.Point(185, 60);
            pnlNumberInfo.Name = "pnlNumberInfo";
            pnlNumberInfo.Size = new System.Drawing.Size(175, 20);
            pnlNumberInfo.TabIndex = 104;
            // 
            // pbWarningSequence
            // 
            pbWarningSequence.Dock = System.Windows.Forms.DockStyle.Left;
            pbWarningSequence.Image = (System.Drawing.Image)resources.GetObject("pbWarningSequence.Image");
            pbWarningSequence.Location = new System.Drawing.Point(39, 0);
            pbWarningSequence.Name = "pbWarningSequence";
            pbWarningSequence.Size = new System.Drawing.Size(18, 20);
            pbWarningSequence.TabIndex = 59;
            pbWarningSequence.TabStop = false;
            pbWarningSequence.Visible = false;
            // 
            // lblPageNumber
            // 
            lblPageNumber.AutoSize = true;
            lblPageNumber.Dock = System.Windows.Forms.DockStyle.Left;
            lblPageNumber.Location = new System.Drawing.Point(0, 0);
            lblPageNumber.Name = "lblPageNumber";
            lblPageNumber.Size = new System.Drawing.Size(39, 13);
            lblPageNumber.TabIndex = 103;
            lblPageNumber.Text = "Seite x";
            // 
            // edtIP
            // 
            tlpKeyBaseData.SetColumnSpan(edtIP, 2);
            edtIP.Dock = System.Windows.Forms.DockStyle.Fill;
            edtIP.Location = new System.Drawing.Point(115, 112);
            edtIP.Name = "edtIP";
            edtIP.Size = new System.Drawing.Size(245, 20);
            edtIP.TabIndex = 5;
            // 
            // lblThis
            // 
            lblThis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblThis.AutoSize = true;
            tlpKeyBaseData.SetColumnSpan(lblThis, 2);
            lblThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblThis.Location = new System.Drawing.Point(366, 5);
            lblThis.Name = "lblThis";
            lblThis.Size = new System.Drawing.Size(55, 16);
            lblThis.TabIndex = 118;
            lblThis.Text = "lblThis";
            // 
            // edtDescription
            // 
            tlpKeyBaseData.SetColumnSpan(edtDescription, 2);
            edtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            edtDescription.Location = new System.Drawing.Point(115, 86);
            edtDescription.Name = "edtDescription";
            edtDescription.Size = new System.Drawing.Size(245, 20);
            edtDescription.TabIndex = 119;
            // 
            // edtPassword
            // 
            tlpKeyBaseData.SetColumnSpan(edtPassword, 2);
            edtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            edtPassword.Location = new System.Drawing.Point(115, 164);
            edtPassword.Name = "edtPassword";
            edtPassword.Size = new System.Drawing.Size(245, 20);
            edtPassword.TabIndex = 120;
            // 
            // edtPort
            // 
            edtPort.Dock = System.Windows.Forms.DockStyle.Fill;
            edtPort.Location = new System.Drawing.Point(115, 138);
            edtPort.Name = "edtPort";
            edtPort.Size = new System.Drawing.Size(64, 20);
            edtPort.TabIndex = 4;
            // 
            // lblPassword
            // 
            lblPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblPassword.AutoSize = true;
            lblPassword.Location = new System.Drawing.Point(6, 172);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(63, 13);
            lblPassword.TabIndex = 105;
            lblPassword.Text = "lblPassword";
            // 
            // lblPort
            // 
            lblPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblPort.AutoSize = true;
            lblPort.Location = new System.Drawing.Point(6, 141);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(36, 13);
            lblPort.TabIndex = 106;
            lblPort.Text = "lblPort";
            // 
            // lblIp
            // 
            lblIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblIp.AutoSize = true;
            lblIp.Location = new System.Drawing.Point(6, 115);
            lblIp.Name = "lblIp";
            lblIp.Size = new System.Drawing.Size(26, 13);
            lblIp.TabIndex = 121;
            lblIp.Text = "lblIp";
            // 
            // lblDescription
            // 
            lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblDescription.AutoSize = true;
            lblDescription.Location = new System.Drawing.Point(6, 89);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(70, 13);
            lblDescription.TabIndex = 34;
            lblDescription.Text = "lblDescription";
            // 
            // lblSequenceNumber
            // 
            lblSequenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblSequenceNumber.AutoSize = true;
            lblSequenceNumber.Location = new System.Drawing.Point(6, 63);
            lblSequenceNumber.Name = "lblSequenceNumber";
            lblSequenceNumber.Size = new System.Drawing.Size(103, 13);
            lblSequenceNumber.TabIndex = 39;
            lblSequenceNumber.Text = "lblSequenceNumber";
            // 
            // lblDrinkArticle
            // 
            lblDrinkArticle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblDrinkArticle.AutoSize = true;
            lblDrinkArticle.Location = new System.Drawing.Point(6, 35);
            lblDrinkArticle.Name = "lblDrinkArticle";
            lblDrinkArticle.Size = new System.Drawing.Size(71, 13);
            lblDrinkArticle.TabIndex = 124;
            lblDrinkArticle.Text = "lblDrinkArticle";
            // 
            // btnEditArticle
            // 
            btnEditArticle.Image = (System.Drawing.Image)resources.GetObject("btnEditArticle.Image");
            btnEditArticle.Location = new System.Drawing.Point(366, 30);
            btnEditArticle.Name = "btnEditArticle";
            btnEditArticle.Size = new System.Drawing.Size(34, 24);
            btnEditArticle.TabIndex = 123;
            btnEditArticle.UseVisualStyleBackColor = true;
            // 
            // btnDrinkArticle
            // 
            tlpKeyBaseData.SetColumnSpan(btnDrinkArticle, 2);
            btnDrinkArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            btnDrinkArticle.Image = (System.Drawing.Image)resources.GetObject("btnDrinkArticle.Image");
            btnDrinkArticle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnDrinkArticle.Location = new System.Drawing.Point(115, 30);
            btnDrinkArticle.Name = "btnDrinkArticle";
            btnDrinkArticle.Size = new System.Drawing.Size(245, 24);
            btnDrinkArticle.TabIndex = 122;
            btnDrinkArticle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnDrinkArticle.UseVisualStyleBackColor = true;
            // 
            // UcProductKeyVncCash
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpKeyBaseData);
            Name = "UcProductKeyVncCash";
            Padding = new System.Windows.Forms.Padding(1);
            Size = new System.Drawing.Size(636, 263);
            tlpKeyBaseData.ResumeLayout(false);
            tlpKeyBaseData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nmSequenceNumber)).EndInit();
            pnlNumberInfo.ResumeLayout(false);
            pnlNumberInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pbWarningSequence)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpKeyBaseData;
        private System.Windows.Forms.Label lblBusId;
        private System.Windows.Forms.ComboBox drpBusId;
        private System.Windows.Forms.Label lblSequenceNumber;
        private System.Windows.Forms.NumericUpDown nmSequenceNumber;
        private System.Windows.Forms.Panel pnlNumberInfo;
        private System.Windows.Forms.Label lblPageNumber;
        private System.Windows.Forms.PictureBox pbWarningSequence;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox edtPort;
        private System.Windows.Forms.TextBox edtIP;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblThis;
        private System.Windows.Forms.TextBox edtDescription;
        private System.Windows.Forms.TextBox edtPassword;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.Label lblDrinkArticle;
        private System.Windows.Forms.Button btnEditArticle;
        private System.Windows.Forms.Button btnDrinkArticle;
    }
}
