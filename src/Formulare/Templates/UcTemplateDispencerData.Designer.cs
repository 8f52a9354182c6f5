using ObsaTra.Model;

namespace ObsaTra.Formulare.Templates
{
    partial class UcTemplateDispencerData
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

        #region Vom Komponentendesigner generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.edtlDescription = new System.Windows.Forms.TextBox();
            this.lblUseTapPool = new System.Windows.Forms.Label();
            this.chkUseTapPool = new System.Windows.Forms.CheckBox();
            this.lblValveTypeEnum = new System.Windows.Forms.Label();
            this.cmbxValveType = new System.Windows.Forms.ComboBox();
            this.lblTapLayoutTypeEnum = new System.Windows.Forms.Label();
            this.cmbxTapLayoutTypeEnum = new System.Windows.Forms.ComboBox();
            this.lblFlowCounterTyp = new System.Windows.Forms.Label();
            this.cmbxFlowCounterTyp = new System.Windows.Forms.ComboBox();
            this.lblEmptyIndicatorTyp = new System.Windows.Forms.Label();
            this.cmbxEmptyIndicatorTyp = new System.Windows.Forms.ComboBox();
            this.lblEmptyIndicatorModus = new System.Windows.Forms.Label();
            this.cmbxEmptyIndicatorModus = new System.Windows.Forms.ComboBox();
            this.chkUseValve = new System.Windows.Forms.CheckBox();
            this.lblUseValve = new System.Windows.Forms.Label();
            this.chkUseFlowCounter = new System.Windows.Forms.CheckBox();
            this.lblUseFlowCounter = new System.Windows.Forms.Label();
            this.chkUseEmptyIndicator = new System.Windows.Forms.CheckBox();
            this.lblUseEmptyIndicator = new System.Windows.Forms.Label();
            this.lblMixPartner = new System.Windows.Forms.Label();
            this.cmbxMixPartner = new System.Windows.Forms.ComboBox();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 6;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Controls.Add(this.lblDescription, 0, 0);
            this.tlpGlobal.Controls.Add(this.edtlDescription, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblUseTapPool, 0, 11);
            this.tlpGlobal.Controls.Add(this.chkUseTapPool, 1, 11);
            this.tlpGlobal.Controls.Add(this.lblValveTypeEnum, 2, 2);
            this.tlpGlobal.Controls.Add(this.cmbxValveType, 2, 3);
            this.tlpGlobal.Controls.Add(this.lblTapLayoutTypeEnum, 3, 2);
            this.tlpGlobal.Controls.Add(this.cmbxTapLayoutTypeEnum, 3, 3);
            this.tlpGlobal.Controls.Add(this.lblFlowCounterTyp, 2, 5);
            this.tlpGlobal.Controls.Add(this.cmbxFlowCounterTyp, 2, 6);
            this.tlpGlobal.Controls.Add(this.lblEmptyIndicatorTyp, 2, 8);
            this.tlpGlobal.Controls.Add(this.cmbxEmptyIndicatorTyp, 2, 9);
            this.tlpGlobal.Controls.Add(this.lblEmptyIndicatorModus, 3, 8);
            this.tlpGlobal.Controls.Add(this.cmbxEmptyIndicatorModus, 3, 9);
            this.tlpGlobal.Controls.Add(this.chkUseValve, 1, 3);
            this.tlpGlobal.Controls.Add(this.lblUseValve, 0, 3);
            this.tlpGlobal.Controls.Add(this.chkUseFlowCounter, 1, 6);
            this.tlpGlobal.Controls.Add(this.lblUseFlowCounter, 0, 6);
            this.tlpGlobal.Controls.Add(this.chkUseEmptyIndicator, 1, 9);
            this.tlpGlobal.Controls.Add(this.lblUseEmptyIndicator, 0, 9);
            this.tlpGlobal.Controls.Add(this.lblMixPartner, 4, 2);
            this.tlpGlobal.Controls.Add(this.cmbxMixPartner, 4, 3);
            this.tlpGlobal.Location = new System.Drawing.Point(3, 18);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 13;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(762, 293);
            this.tlpGlobal.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 6);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "lblDescription";
            // 
            // edtlDescription
            // 
            this.tlpGlobal.SetColumnSpan(this.edtlDescription, 4);
            this.edtlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtlDescription.Location = new System.Drawing.Point(115, 3);
            this.edtlDescription.Name = "edtlDescription";
            this.edtlDescription.Size = new System.Drawing.Size(514, 20);
            this.edtlDescription.TabIndex = 0;
            // 
            // lblUseTapPool
            // 
            this.lblUseTapPool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUseTapPool.AutoSize = true;
            this.lblUseTapPool.Location = new System.Drawing.Point(3, 241);
            this.lblUseTapPool.Name = "lblUseTapPool";
            this.lblUseTapPool.Size = new System.Drawing.Size(76, 13);
            this.lblUseTapPool.TabIndex = 147;
            this.lblUseTapPool.Text = "lblUseTapPool";
            // 
            // chkUseTapPool
            // 
            this.chkUseTapPool.AutoSize = true;
            this.chkUseTapPool.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkUseTapPool.Location = new System.Drawing.Point(115, 238);
            this.chkUseTapPool.Name = "chkUseTapPool";
            this.chkUseTapPool.Size = new System.Drawing.Size(103, 19);
            this.chkUseTapPool.TabIndex = 143;
            this.chkUseTapPool.Text = "chkUseTapPool";
            this.chkUseTapPool.UseVisualStyleBackColor = true;
            this.chkUseTapPool.CheckedChanged += new System.EventHandler(this.ChkUseTapPool_CheckedChanged);
            // 
            // lblValveTypeEnum
            // 
            this.lblValveTypeEnum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValveTypeEnum.AutoSize = true;
            this.lblValveTypeEnum.Location = new System.Drawing.Point(254, 46);
            this.lblValveTypeEnum.Name = "lblValveTypeEnum";
            this.lblValveTypeEnum.Size = new System.Drawing.Size(95, 13);
            this.lblValveTypeEnum.TabIndex = 138;
            this.lblValveTypeEnum.Text = "lblValveTypeEnum";
            // 
            // cmbxValveType
            // 
            this.cmbxValveType.FormattingEnabled = true;
            this.cmbxValveType.Location = new System.Drawing.Point(254, 68);
            this.cmbxValveType.Name = "cmbxValveType";
            this.cmbxValveType.Size = new System.Drawing.Size(121, 21);
            this.cmbxValveType.TabIndex = 148;
            // 
            // lblTapLayoutTypeEnum
            // 
            this.lblTapLayoutTypeEnum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTapLayoutTypeEnum.AutoSize = true;
            this.lblTapLayoutTypeEnum.Location = new System.Drawing.Point(381, 46);
            this.lblTapLayoutTypeEnum.Name = "lblTapLayoutTypeEnum";
            this.lblTapLayoutTypeEnum.Size = new System.Drawing.Size(119, 13);
            this.lblTapLayoutTypeEnum.TabIndex = 149;
            this.lblTapLayoutTypeEnum.Text = "lblTapLayoutTypeEnum";
            // 
            // cmbxTapLayoutTypeEnum
            // 
            this.cmbxTapLayoutTypeEnum.FormattingEnabled = true;
            this.cmbxTapLayoutTypeEnum.Location = new System.Drawing.Point(381, 68);
            this.cmbxTapLayoutTypeEnum.Name = "cmbxTapLayoutTypeEnum";
            this.cmbxTapLayoutTypeEnum.Size = new System.Drawing.Size(121, 21);
            this.cmbxTapLayoutTypeEnum.TabIndex = 159;
            // 
            // lblFlowCounterTyp
            // 
            this.lblFlowCounterTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFlowCounterTyp.AutoSize = true;
            this.lblFlowCounterTyp.Location = new System.Drawing.Point(254, 111);
            this.lblFlowCounterTyp.Name = "lblFlowCounterTyp";
            this.lblFlowCounterTyp.Size = new System.Drawing.Size(94, 13);
            this.lblFlowCounterTyp.TabIndex = 152;
            this.lblFlowCounterTyp.Text = "lblFlowCounterTyp";
            // 
            // cmbxFlowCounterTyp
            // 
            this.cmbxFlowCounterTyp.FormattingEnabled = true;
            this.cmbxFlowCounterTyp.Location = new System.Drawing.Point(254, 133);
            this.cmbxFlowCounterTyp.Name = "cmbxFlowCounterTyp";
            this.cmbxFlowCounterTyp.Size = new System.Drawing.Size(121, 21);
            this.cmbxFlowCounterTyp.TabIndex = 153;
            // 
            // lblEmptyIndicatorTyp
            // 
            this.lblEmptyIndicatorTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmptyIndicatorTyp.AutoSize = true;
            this.lblEmptyIndicatorTyp.Location = new System.Drawing.Point(254, 176);
            this.lblEmptyIndicatorTyp.Name = "lblEmptyIndicatorTyp";
            this.lblEmptyIndicatorTyp.Size = new System.Drawing.Size(105, 13);
            this.lblEmptyIndicatorTyp.TabIndex = 154;
            this.lblEmptyIndicatorTyp.Text = "lblEmptyIndicatorTyp";
            // 
            // cmbxEmptyIndicatorTyp
            // 
            this.cmbxEmptyIndicatorTyp.FormattingEnabled = true;
            this.cmbxEmptyIndicatorTyp.Location = new System.Drawing.Point(254, 198);
            this.cmbxEmptyIndicatorTyp.Name = "cmbxEmptyIndicatorTyp";
            this.cmbxEmptyIndicatorTyp.Size = new System.Drawing.Size(121, 21);
            this.cmbxEmptyIndicatorTyp.TabIndex = 156;
            // 
            // lblEmptyIndicatorModus
            // 
            this.lblEmptyIndicatorModus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmptyIndicatorModus.AutoSize = true;
            this.lblEmptyIndicatorModus.Location = new System.Drawing.Point(381, 176);
            this.lblEmptyIndicatorModus.Name = "lblEmptyIndicatorModus";
            this.lblEmptyIndicatorModus.Size = new System.Drawing.Size(119, 13);
            this.lblEmptyIndicatorModus.TabIndex = 155;
            this.lblEmptyIndicatorModus.Text = "lblEmptyIndicatorModus";
            // 
            // cmbxEmptyIndicatorModus
            // 
            this.cmbxEmptyIndicatorModus.FormattingEnabled = true;
            this.cmbxEmptyIndicatorModus.Location = new System.Drawing.Point(381, 198);
            this.cmbxEmptyIndicatorModus.Name = "cmbxEmptyIndicatorModus";
            this.cmbxEmptyIndicatorModus.Size = new System.Drawing.Size(121, 21);
            this.cmbxEmptyIndicatorModus.TabIndex = 157;
            // 
            // chkUseValve
            // 
            this.chkUseValve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUseValve.AutoSize = true;
            this.chkUseValve.Location = new System.Drawing.Point(115, 69);
            this.chkUseValve.Name = "chkUseValve";
            this.chkUseValve.Size = new System.Drawing.Size(90, 17);
            this.chkUseValve.TabIndex = 140;
            this.chkUseValve.Text = "chkUseValve";
            this.chkUseValve.UseVisualStyleBackColor = true;
            this.chkUseValve.CheckedChanged += new System.EventHandler(this.ChkUseValve_CheckedChanged);
            // 
            // lblUseValve
            // 
            this.lblUseValve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUseValve.AutoSize = true;
            this.lblUseValve.Location = new System.Drawing.Point(3, 71);
            this.lblUseValve.Name = "lblUseValve";
            this.lblUseValve.Size = new System.Drawing.Size(63, 13);
            this.lblUseValve.TabIndex = 139;
            this.lblUseValve.Text = "lblUseValve";
            // 
            // chkUseFlowCounter
            // 
            this.chkUseFlowCounter.AutoSize = true;
            this.chkUseFlowCounter.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkUseFlowCounter.Location = new System.Drawing.Point(115, 133);
            this.chkUseFlowCounter.Name = "chkUseFlowCounter";
            this.chkUseFlowCounter.Size = new System.Drawing.Size(122, 19);
            this.chkUseFlowCounter.TabIndex = 141;
            this.chkUseFlowCounter.Text = "chkUseFlowCounter";
            this.chkUseFlowCounter.UseVisualStyleBackColor = true;
            this.chkUseFlowCounter.CheckedChanged += new System.EventHandler(this.ChkUseFlowCounter_CheckedChanged);
            // 
            // lblUseFlowCounter
            // 
            this.lblUseFlowCounter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUseFlowCounter.AutoSize = true;
            this.lblUseFlowCounter.Location = new System.Drawing.Point(3, 136);
            this.lblUseFlowCounter.Name = "lblUseFlowCounter";
            this.lblUseFlowCounter.Size = new System.Drawing.Size(95, 13);
            this.lblUseFlowCounter.TabIndex = 144;
            this.lblUseFlowCounter.Text = "lblUseFlowCounter";
            // 
            // chkUseEmptyIndicator
            // 
            this.chkUseEmptyIndicator.AutoSize = true;
            this.chkUseEmptyIndicator.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkUseEmptyIndicator.Location = new System.Drawing.Point(115, 198);
            this.chkUseEmptyIndicator.Name = "chkUseEmptyIndicator";
            this.chkUseEmptyIndicator.Size = new System.Drawing.Size(133, 19);
            this.chkUseEmptyIndicator.TabIndex = 142;
            this.chkUseEmptyIndicator.Text = "chkUseEmptyIndicator";
            this.chkUseEmptyIndicator.UseVisualStyleBackColor = true;
            this.chkUseEmptyIndicator.CheckedChanged += new System.EventHandler(this.ChkUseEmptyIndicator_CheckedChanged);
            // 
            // lblUseEmptyIndicator
            // 
            this.lblUseEmptyIndicator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUseEmptyIndicator.AutoSize = true;
            this.lblUseEmptyIndicator.Location = new System.Drawing.Point(3, 201);
            this.lblUseEmptyIndicator.Name = "lblUseEmptyIndicator";
            this.lblUseEmptyIndicator.Size = new System.Drawing.Size(106, 13);
            this.lblUseEmptyIndicator.TabIndex = 146;
            this.lblUseEmptyIndicator.Text = "lblUseEmptyIndicator";
            // 
            // lblMixPartner
            // 
            this.lblMixPartner.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMixPartner.AutoSize = true;
            this.lblMixPartner.Location = new System.Drawing.Point(508, 46);
            this.lblMixPartner.Name = "lblMixPartner";
            this.lblMixPartner.Size = new System.Drawing.Size(67, 13);
            this.lblMixPartner.TabIndex = 150;
            this.lblMixPartner.Text = "lblMixPartner";
            // 
            // cmbxMixPartner
            // 
            this.cmbxMixPartner.FormattingEnabled = true;
            this.cmbxMixPartner.Location = new System.Drawing.Point(508, 68);
            this.cmbxMixPartner.Name = "cmbxMixPartner";
            this.cmbxMixPartner.Size = new System.Drawing.Size(121, 21);
            this.cmbxMixPartner.TabIndex = 158;
            // 
            // UcTemplateDispencerData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcTemplateDispencerData";
            this.Size = new System.Drawing.Size(784, 331);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox edtlDescription;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.Label lblUseValve;
        private System.Windows.Forms.Label lblValveTypeEnum;
        private System.Windows.Forms.CheckBox chkUseValve;
        private System.Windows.Forms.CheckBox chkUseFlowCounter;
        private System.Windows.Forms.CheckBox chkUseEmptyIndicator;
        private System.Windows.Forms.CheckBox chkUseTapPool;
        private System.Windows.Forms.Label lblUseFlowCounter;
        private System.Windows.Forms.Label lblUseEmptyIndicator;
        private System.Windows.Forms.Label lblUseTapPool;
        private System.Windows.Forms.ComboBox cmbxValveType;
        private System.Windows.Forms.Label lblTapLayoutTypeEnum;
        private System.Windows.Forms.Label lblMixPartner;
        private System.Windows.Forms.Label lblFlowCounterTyp;
        private System.Windows.Forms.ComboBox cmbxFlowCounterTyp;
        private System.Windows.Forms.Label lblEmptyIndicatorTyp;
        private System.Windows.Forms.Label lblEmptyIndicatorModus;
        private System.Windows.Forms.ComboBox cmbxEmptyIndicatorTyp;
        private System.Windows.Forms.ComboBox cmbxEmptyIndicatorModus;
        private System.Windows.Forms.ComboBox cmbxMixPartner;
        private System.Windows.Forms.ComboBox cmbxTapLayoutTypeEnum;
    }
}
