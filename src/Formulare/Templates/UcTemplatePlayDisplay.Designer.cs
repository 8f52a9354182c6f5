namespace ObsaTra.Formulare.Templates
{
    partial class UcTemplatePlayDisplay
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.tlpExecuteTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.lblTextInput01 = new System.Windows.Forms.Label();
            this.drpAddress = new System.Windows.Forms.ComboBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblactStep = new System.Windows.Forms.Label();
            this.lblHeaderTemplateItemStep = new System.Windows.Forms.Label();
            this.tlpExecuteTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(461, 40);
            this.lblHeader.TabIndex = 67;
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpExecuteTemplate
            // 
            this.tlpExecuteTemplate.ColumnCount = 5;
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpExecuteTemplate.Controls.Add(this.lblactStep, 3, 0);
            this.tlpExecuteTemplate.Controls.Add(this.lblHeaderTemplateItemStep, 0, 0);
            this.tlpExecuteTemplate.Controls.Add(this.lblTextInput01, 0, 2);
            this.tlpExecuteTemplate.Controls.Add(this.drpAddress, 1, 2);
            this.tlpExecuteTemplate.Location = new System.Drawing.Point(37, 62);
            this.tlpExecuteTemplate.Name = "tlpExecuteTemplate";
            this.tlpExecuteTemplate.RowCount = 5;
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpExecuteTemplate.Size = new System.Drawing.Size(403, 192);
            this.tlpExecuteTemplate.TabIndex = 69;
            // 
            // lblTextInput01
            // 
            this.lblTextInput01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTextInput01.AutoSize = true;
            this.lblTextInput01.Location = new System.Drawing.Point(3, 96);
            this.lblTextInput01.Name = "lblTextInput01";
            this.lblTextInput01.Size = new System.Drawing.Size(55, 13);
            this.lblTextInput01.TabIndex = 0;
            this.lblTextInput01.Text = "lblAddress";
            // 
            // drpAddress
            // 
            this.drpAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpAddress.FormattingEnabled = true;
            this.drpAddress.Location = new System.Drawing.Point(94, 92);
            this.drpAddress.Name = "drpAddress";
            this.drpAddress.Size = new System.Drawing.Size(183, 21);
            this.drpAddress.TabIndex = 74;
            // 
            // btnPrev
            // 
            this.btnPrev.Image = global::ObsaTra.Properties.Resources.Arrow_Left;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(37, 260);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(120, 32);
            this.btnPrev.TabIndex = 70;
            this.btnPrev.Text = "btnPrev";
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = global::ObsaTra.Properties.Resources.Arrow_right;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(320, 260);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(120, 32);
            this.btnNext.TabIndex = 71;
            this.btnNext.Text = "btnNext";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Image = global::ObsaTra.Properties.Resources.Ok_On_16px;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(163, 260);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(151, 32);
            this.btnSave.TabIndex = 72;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(339, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 32);
            this.btnCancel.TabIndex = 73;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lblactStep
            // 
            this.lblactStep.BackColor = System.Drawing.SystemColors.Info;
            this.lblactStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblactStep.Location = new System.Drawing.Point(346, 0);
            this.lblactStep.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblactStep.Name = "lblactStep";
            this.lblactStep.Size = new System.Drawing.Size(50, 41);
            this.lblactStep.TabIndex = 73;
            this.lblactStep.Text = "x / y";
            this.lblactStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderTemplateItemStep
            // 
            this.lblHeaderTemplateItemStep.BackColor = System.Drawing.SystemColors.Info;
            this.tlpExecuteTemplate.SetColumnSpan(this.lblHeaderTemplateItemStep, 3);
            this.lblHeaderTemplateItemStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderTemplateItemStep.Location = new System.Drawing.Point(3, 0);
            this.lblHeaderTemplateItemStep.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHeaderTemplateItemStep.Name = "lblHeaderTemplateItemStep";
            this.lblHeaderTemplateItemStep.Size = new System.Drawing.Size(343, 41);
            this.lblHeaderTemplateItemStep.TabIndex = 6;
            this.lblHeaderTemplateItemStep.Text = "lblHeaderTemplateItemStep";
            this.lblHeaderTemplateItemStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcTemplatePlayDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.tlpExecuteTemplate);
            this.Controls.Add(this.lblHeader);
            this.Name = "UcTemplatePlayDisplay";
            this.Size = new System.Drawing.Size(461, 387);
            this.tlpExecuteTemplate.ResumeLayout(false);
            this.tlpExecuteTemplate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TableLayoutPanel tlpExecuteTemplate;
        private System.Windows.Forms.Label lblTextInput01;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox drpAddress;
        private System.Windows.Forms.Label lblactStep;
        private System.Windows.Forms.Label lblHeaderTemplateItemStep;
    }
}
