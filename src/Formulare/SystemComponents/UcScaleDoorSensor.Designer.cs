namespace ObsaTra.Formulare.SystemComponents
{
    partial class UcScaleDoorSensor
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcScaleDoorSensor));
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblScaleDoorSensorCanNode = new System.Windows.Forms.Label();
            this.drpScaleDoorSensorCanNode = new System.Windows.Forms.ComboBox();
            this.cmdNewCanTeilnehmer = new System.Windows.Forms.Button();
            this.pnlModulNumbers = new System.Windows.Forms.Panel();
            this.lblModulNumbers = new System.Windows.Forms.Label();
            this.drpScaleDoorSensorCanNodeNumber = new System.Windows.Forms.ComboBox();
            this.lblScaleDoorSensorCanNodeNumber = new System.Windows.Forms.Label();
            this.tlpGlobal.SuspendLayout();
            this.pnlModulNumbers.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 6;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            this.tlpGlobal.Controls.Add(this.lblScaleDoorSensorCanNode, 0, 1);
            this.tlpGlobal.Controls.Add(this.drpScaleDoorSensorCanNode, 1, 1);
            this.tlpGlobal.Controls.Add(this.cmdNewCanTeilnehmer, 3, 1);
            this.tlpGlobal.Controls.Add(this.pnlModulNumbers, 4, 0);
            this.tlpGlobal.Controls.Add(this.drpScaleDoorSensorCanNodeNumber, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblScaleDoorSensorCanNodeNumber, 0, 2);
            this.tlpGlobal.Location = new System.Drawing.Point(3, 3);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 8;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(603, 366);
            this.tlpGlobal.TabIndex = 1;
            // 
            // lblScaleDoorSensorCanNode
            // 
            this.lblScaleDoorSensorCanNode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScaleDoorSensorCanNode.AutoSize = true;
            this.lblScaleDoorSensorCanNode.Location = new System.Drawing.Point(3, 32);
            this.lblScaleDoorSensorCanNode.Name = "lblScaleDoorSensorCanNode";
            this.lblScaleDoorSensorCanNode.Size = new System.Drawing.Size(145, 13);
            this.lblScaleDoorSensorCanNode.TabIndex = 0;
            this.lblScaleDoorSensorCanNode.Text = "lblScaleDoorSensorCanNode";
            // 
            // drpScaleDoorSensorCanNode
            // 
            this.drpScaleDoorSensorCanNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpScaleDoorSensorCanNode.FormattingEnabled = true;
            this.drpScaleDoorSensorCanNode.Location = new System.Drawing.Point(191, 27);
            this.drpScaleDoorSensorCanNode.Name = "drpScaleDoorSensorCanNode";
            this.drpScaleDoorSensorCanNode.Size = new System.Drawing.Size(239, 21);
            this.drpScaleDoorSensorCanNode.TabIndex = 1;
            this.drpScaleDoorSensorCanNode.SelectedIndexChanged += new System.EventHandler(this.DrpCircuitBoard_SelectedIndexChanged);
            // 
            // cmdNewCanTeilnehmer
            // 
            this.cmdNewCanTeilnehmer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdNewCanTeilnehmer.BackgroundImage")));
            this.cmdNewCanTeilnehmer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdNewCanTeilnehmer.Location = new System.Drawing.Point(436, 27);
            this.cmdNewCanTeilnehmer.Name = "cmdNewCanTeilnehmer";
            this.cmdNewCanTeilnehmer.Size = new System.Drawing.Size(55, 23);
            this.cmdNewCanTeilnehmer.TabIndex = 3;
            this.cmdNewCanTeilnehmer.UseVisualStyleBackColor = true;
            this.cmdNewCanTeilnehmer.Click += new System.EventHandler(this.CmdNewCanTeilnehmer_Click);
            // 
            // pnlModulNumbers
            // 
            this.tlpGlobal.SetColumnSpan(this.pnlModulNumbers, 2);
            this.pnlModulNumbers.Controls.Add(this.lblModulNumbers);
            this.pnlModulNumbers.Location = new System.Drawing.Point(497, 3);
            this.pnlModulNumbers.Name = "pnlModulNumbers";
            this.tlpGlobal.SetRowSpan(this.pnlModulNumbers, 2);
            this.pnlModulNumbers.Size = new System.Drawing.Size(118, 47);
            this.pnlModulNumbers.TabIndex = 127;
            // 
            // lblModulNumbers
            // 
            this.lblModulNumbers.AutoSize = true;
            this.lblModulNumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModulNumbers.Location = new System.Drawing.Point(3, 13);
            this.lblModulNumbers.Name = "lblModulNumbers";
            this.lblModulNumbers.Size = new System.Drawing.Size(73, 20);
            this.lblModulNumbers.TabIndex = 0;
            this.lblModulNumbers.Text = "1, 2, 10...";
            this.lblModulNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // drpScaleDoorSensorCanNodeNumber
            // 
            this.drpScaleDoorSensorCanNodeNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpScaleDoorSensorCanNodeNumber.FormattingEnabled = true;
            this.drpScaleDoorSensorCanNodeNumber.Location = new System.Drawing.Point(191, 56);
            this.drpScaleDoorSensorCanNodeNumber.Name = "drpScaleDoorSensorCanNodeNumber";
            this.drpScaleDoorSensorCanNodeNumber.Size = new System.Drawing.Size(71, 21);
            this.drpScaleDoorSensorCanNodeNumber.TabIndex = 2;
            // 
            // lblScaleDoorSensorCanNodeNumber
            // 
            this.lblScaleDoorSensorCanNodeNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScaleDoorSensorCanNodeNumber.AutoSize = true;
            this.lblScaleDoorSensorCanNodeNumber.Location = new System.Drawing.Point(3, 60);
            this.lblScaleDoorSensorCanNodeNumber.Name = "lblScaleDoorSensorCanNodeNumber";
            this.lblScaleDoorSensorCanNodeNumber.Size = new System.Drawing.Size(182, 13);
            this.lblScaleDoorSensorCanNodeNumber.TabIndex = 128;
            this.lblScaleDoorSensorCanNodeNumber.Text = "lblScaleDoorSensorCanNodeNumber";
            // 
            // UcScaleDoorSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcScaleDoorSensor";
            this.Size = new System.Drawing.Size(613, 377);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.pnlModulNumbers.ResumeLayout(false);
            this.pnlModulNumbers.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblScaleDoorSensorCanNode;
        private System.Windows.Forms.ComboBox drpScaleDoorSensorCanNode;
        private System.Windows.Forms.ComboBox drpScaleDoorSensorCanNodeNumber;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.Button cmdNewCanTeilnehmer;
        private System.Windows.Forms.Panel pnlModulNumbers;
        private System.Windows.Forms.Label lblModulNumbers;
        private System.Windows.Forms.Label lblScaleDoorSensorCanNodeNumber;
    }
}
