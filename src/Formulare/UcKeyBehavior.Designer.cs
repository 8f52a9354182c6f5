namespace ObsaTra.Formulare
{
    partial class UcKeyBehavior
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.CheckBox chkPreDraw;
        private System.Windows.Forms.Label lblPreDraw;
        private System.Windows.Forms.Label lblPourButtonMode;
        private System.Windows.Forms.Label lblTapStartMode;
        private System.Windows.Forms.Label lblMdbAdvancePayment;
        private System.Windows.Forms.ComboBox drpPourButtonMode;
        private System.Windows.Forms.ComboBox drpTapStartMode;
        private System.Windows.Forms.ComboBox drpMdbAdvancePayment;
        private System.Windows.Forms.Label lblMDBBetriebsmodus;
        private System.Windows.Forms.ComboBox drpMDBBetriebsmodus;
        private System.Windows.Forms.Button btnApplyToModuls;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.chkPreDraw = new System.Windows.Forms.CheckBox();
            this.lblPreDraw = new System.Windows.Forms.Label();
            this.lblPourButtonMode = new System.Windows.Forms.Label();
            this.lblTapStartMode = new System.Windows.Forms.Label();
            this.lblMdbAdvancePayment = new System.Windows.Forms.Label();
            this.drpTapStartMode = new System.Windows.Forms.ComboBox();
            this.drpMdbAdvancePayment = new System.Windows.Forms.ComboBox();
            this.lblMDBBetriebsmodus = new System.Windows.Forms.Label();
            this.drpMDBBetriebsmodus = new System.Windows.Forms.ComboBox();
            this.drpPourButtonMode = new System.Windows.Forms.ComboBox();
            this.btnApplyToModuls = new System.Windows.Forms.Button();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpGlobal.ColumnCount = 4;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpGlobal.Controls.Add(this.chkPreDraw, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblPreDraw, 0, 0);
            this.tlpGlobal.Controls.Add(this.lblPourButtonMode, 0, 1);
            this.tlpGlobal.Controls.Add(this.lblTapStartMode, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblMdbAdvancePayment, 0, 3);
            this.tlpGlobal.Controls.Add(this.drpTapStartMode, 1, 2);
            this.tlpGlobal.Controls.Add(this.drpMdbAdvancePayment, 1, 3);
            this.tlpGlobal.Controls.Add(this.lblMDBBetriebsmodus, 0, 4);
            this.tlpGlobal.Controls.Add(this.drpMDBBetriebsmodus, 1, 4);
            this.tlpGlobal.Controls.Add(this.drpPourButtonMode, 1, 1);
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 7;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(517, 282);
            this.tlpGlobal.TabIndex = 36;
            // 
            // chkPreDraw
            // 
            this.chkPreDraw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPreDraw.AutoSize = true;
            this.chkPreDraw.Location = new System.Drawing.Point(150, 3);
            this.chkPreDraw.Name = "chkPreDraw";
            this.chkPreDraw.Size = new System.Drawing.Size(15, 14);
            this.chkPreDraw.TabIndex = 0;
            this.chkPreDraw.UseVisualStyleBackColor = true;
            this.chkPreDraw.CheckedChanged += new System.EventHandler(this.ChkPreDraw_CheckedChanged);
            // 
            // lblPreDraw
            // 
            this.lblPreDraw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreDraw.AutoSize = true;
            this.lblPreDraw.Location = new System.Drawing.Point(3, 3);
            this.lblPreDraw.Name = "lblPreDraw";
            this.lblPreDraw.Size = new System.Drawing.Size(141, 13);
            this.lblPreDraw.TabIndex = 33;
            this.lblPreDraw.Text = "Debitbezüge erlaubt";
            // 
            // lblPourButtonMode
            // 
            this.lblPourButtonMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPourButtonMode.AutoSize = true;
            this.lblPourButtonMode.Location = new System.Drawing.Point(3, 27);
            this.lblPourButtonMode.Name = "lblPourButtonMode";
            this.lblPourButtonMode.Size = new System.Drawing.Size(141, 13);
            this.lblPourButtonMode.TabIndex = 34;
            this.lblPourButtonMode.Text = "lblPourButtonMode";
            // 
            // lblTapStartMode
            // 
            this.lblTapStartMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTapStartMode.AutoSize = true;
            this.lblTapStartMode.Location = new System.Drawing.Point(3, 54);
            this.lblTapStartMode.Name = "lblTapStartMode";
            this.lblTapStartMode.Size = new System.Drawing.Size(141, 13);
            this.lblTapStartMode.TabIndex = 35;
            this.lblTapStartMode.Text = "lblTapStartMode";
            // 
            // lblMdbAdvancePayment
            // 
            this.lblMdbAdvancePayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMdbAdvancePayment.AutoSize = true;
            this.lblMdbAdvancePayment.Location = new System.Drawing.Point(3, 81);
            this.lblMdbAdvancePayment.Name = "lblMdbAdvancePayment";
            this.lblMdbAdvancePayment.Size = new System.Drawing.Size(141, 13);
            this.lblMdbAdvancePayment.TabIndex = 36;
            this.lblMdbAdvancePayment.Text = "lblMdbAdvancePayment";
            // 
            // drpTapStartMode
            // 
            this.drpTapStartMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.drpTapStartMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpTapStartMode.FormattingEnabled = true;
            this.drpTapStartMode.Location = new System.Drawing.Point(150, 50);
            this.drpTapStartMode.Name = "drpTapStartMode";
            this.drpTapStartMode.Size = new System.Drawing.Size(272, 21);
            this.drpTapStartMode.TabIndex = 2;
            this.drpTapStartMode.SelectedIndexChanged += new System.EventHandler(this.DrpTapStartMode_SelectedIndexChanged);
            // 
            // drpMdbAdvancePayment
            // 
            this.drpMdbAdvancePayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.drpMdbAdvancePayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpMdbAdvancePayment.FormattingEnabled = true;
            this.drpMdbAdvancePayment.Location = new System.Drawing.Point(150, 77);
            this.drpMdbAdvancePayment.Name = "drpMdbAdvancePayment";
            this.drpMdbAdvancePayment.Size = new System.Drawing.Size(272, 21);
            this.drpMdbAdvancePayment.TabIndex = 3;
            // 
            // lblMDBBetriebsmodus
            // 
            this.lblMDBBetriebsmodus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMDBBetriebsmodus.AutoSize = true;
            this.lblMDBBetriebsmodus.Location = new System.Drawing.Point(3, 108);
            this.lblMDBBetriebsmodus.Name = "lblMDBBetriebsmodus";
            this.lblMDBBetriebsmodus.Size = new System.Drawing.Size(141, 13);
            this.lblMDBBetriebsmodus.TabIndex = 37;
            this.lblMDBBetriebsmodus.Text = "MDB-Betriebsmodus";
            // 
            // drpMDBBetriebsmodus
            // 
            this.drpMDBBetriebsmodus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.drpMDBBetriebsmodus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpMDBBetriebsmodus.FormattingEnabled = true;
            this.drpMDBBetriebsmodus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.drpMDBBetriebsmodus.Location = new System.Drawing.Point(150, 104);
            this.drpMDBBetriebsmodus.Name = "drpMDBBetriebsmodus";
            this.drpMDBBetriebsmodus.Size = new System.Drawing.Size(272, 21);
            this.drpMDBBetriebsmodus.TabIndex = 4;
            // 
            // drpPourButtonMode
            // 
            this.drpPourButtonMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.drpPourButtonMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpPourButtonMode.FormattingEnabled = true;
            this.drpPourButtonMode.Location = new System.Drawing.Point(150, 23);
            this.drpPourButtonMode.Name = "drpPourButtonMode";
            this.drpPourButtonMode.Size = new System.Drawing.Size(272, 21);
            this.drpPourButtonMode.TabIndex = 1;
            this.drpPourButtonMode.SelectedIndexChanged += new System.EventHandler(this.DrpPourButtonMode_SelectedIndexChanged);
            // 
            // btnApplyToModuls
            // 
            this.btnApplyToModuls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyToModuls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnApplyToModuls.Image = global::ObsaTra.Properties.Resources.Duplicate_32px;
            this.btnApplyToModuls.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApplyToModuls.Location = new System.Drawing.Point(535, 362);
            this.btnApplyToModuls.Name = "btnApplyToModuls";
            this.btnApplyToModuls.Size = new System.Drawing.Size(149, 41);
            this.btnApplyToModuls.TabIndex = 62;
            this.btnApplyToModuls.Text = "btnApplyToModuls";
            this.btnApplyToModuls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplyToModuls.UseVisualStyleBackColor = true;
            this.btnApplyToModuls.Click += new System.EventHandler(this.BtnApplyToModuls_Click);
            // 
            // UcKeyBehavior
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnApplyToModuls);
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcKeyBehavior";
            this.Size = new System.Drawing.Size(687, 406);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
