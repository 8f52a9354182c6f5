namespace ObsaTra.Formulare.Templates
{
    partial class UcTemplateDispencer
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNewTemplate;
        private System.Windows.Forms.ComboBox cmbxTemplateDispencerDescription;
        private System.Windows.Forms.ComboBox cmbxTemplateDispencerType;
        private System.Windows.Forms.Label lblTemplateDispencerType;
        private System.Windows.Forms.Button btnAddTemplateEntry;
        private System.Windows.Forms.Label lblTemplateDispencerDescription;
        private System.Windows.Forms.DataGridView dgvTemplateDispencerData;
        private System.Windows.Forms.Button btnEditTemplate;
        private System.Windows.Forms.Button btnDeleteTemplate;
        private System.Windows.Forms.Label lblTemplateDispencerDescription2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDeleteTemplate = new System.Windows.Forms.Button();
            this.btnEditTemplate = new System.Windows.Forms.Button();
            this.lblTemplateDispencerDescription = new System.Windows.Forms.Label();
            this.btnNewTemplate = new System.Windows.Forms.Button();
            this.cmbxTemplateDispencerDescription = new System.Windows.Forms.ComboBox();
            this.cmbxTemplateDispencerType = new System.Windows.Forms.ComboBox();
            this.lblTemplateDispencerType = new System.Windows.Forms.Label();
            this.lblTemplateDispencerDescription2 = new System.Windows.Forms.Label();
            this.dgvTemplateDispencerData = new System.Windows.Forms.DataGridView();
            this.btnAddTemplateEntry = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplateDispencerData)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(969, 40);
            this.lblHeader.TabIndex = 67;
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Image = global::ObsaTra.Properties.Resources.Ok_On_16px;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(862, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 31);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "btnClose";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnDeleteTemplate
            // 
            this.btnDeleteTemplate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDeleteTemplate.AutoSize = true;
            this.btnDeleteTemplate.Image = global::ObsaTra.Properties.Resources.Delete_On_16px;
            this.btnDeleteTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteTemplate.Location = new System.Drawing.Point(170, 8);
            this.btnDeleteTemplate.Name = "btnDeleteTemplate";
            this.btnDeleteTemplate.Size = new System.Drawing.Size(157, 31);
            this.btnDeleteTemplate.TabIndex = 89;
            this.btnDeleteTemplate.Text = "btnDeleteTemplate";
            this.btnDeleteTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteTemplate.UseVisualStyleBackColor = true;
            this.btnDeleteTemplate.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnEditTemplate
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnEditTemplate, 2);
            this.btnEditTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditTemplate.Image = global::ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnEditTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditTemplate.Location = new System.Drawing.Point(3, 93);
            this.btnEditTemplate.Name = "btnEditTemplate";
            this.btnEditTemplate.Size = new System.Drawing.Size(435, 24);
            this.btnEditTemplate.TabIndex = 88;
            this.btnEditTemplate.Text = "btnEditTemplate";
            this.btnEditTemplate.UseVisualStyleBackColor = true;
            this.btnEditTemplate.Click += new System.EventHandler(this.BtnEditTemplate_Click);
            // 
            // lblTemplateDispencerDescription
            // 
            this.lblTemplateDispencerDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTemplateDispencerDescription.AutoSize = true;
            this.lblTemplateDispencerDescription.Location = new System.Drawing.Point(3, 38);
            this.lblTemplateDispencerDescription.Name = "lblTemplateDispencerDescription";
            this.lblTemplateDispencerDescription.Size = new System.Drawing.Size(162, 13);
            this.lblTemplateDispencerDescription.TabIndex = 87;
            this.lblTemplateDispencerDescription.Text = "lblTemplateDispencerDescription";
            // 
            // btnNewTemplate
            // 
            this.btnNewTemplate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNewTemplate.AutoSize = true;
            this.btnNewTemplate.Image = global::ObsaTra.Properties.Resources.Add_On_16px;
            this.btnNewTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewTemplate.Location = new System.Drawing.Point(3, 8);
            this.btnNewTemplate.Name = "btnNewTemplate";
            this.btnNewTemplate.Size = new System.Drawing.Size(161, 31);
            this.btnNewTemplate.TabIndex = 84;
            this.btnNewTemplate.Text = "btnNewTemplate";
            this.btnNewTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewTemplate.UseVisualStyleBackColor = true;
            this.btnNewTemplate.Click += new System.EventHandler(this.BtnNewTemplate_Click);
            // 
            // cmbxTemplateDispencerDescription
            // 
            this.cmbxTemplateDispencerDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxTemplateDispencerDescription.FormattingEnabled = true;
            this.cmbxTemplateDispencerDescription.Location = new System.Drawing.Point(171, 33);
            this.cmbxTemplateDispencerDescription.Name = "cmbxTemplateDispencerDescription";
            this.cmbxTemplateDispencerDescription.Size = new System.Drawing.Size(267, 21);
            this.cmbxTemplateDispencerDescription.TabIndex = 1;
            this.cmbxTemplateDispencerDescription.SelectedIndexChanged += new System.EventHandler(this.CmbxTemplateDispencerDescription_SelectedIndexChanged);
            // 
            // cmbxTemplateDispencerType
            // 
            this.cmbxTemplateDispencerType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxTemplateDispencerType.FormattingEnabled = true;
            this.cmbxTemplateDispencerType.Location = new System.Drawing.Point(171, 3);
            this.cmbxTemplateDispencerType.Name = "cmbxTemplateDispencerType";
            this.cmbxTemplateDispencerType.Size = new System.Drawing.Size(267, 21);
            this.cmbxTemplateDispencerType.TabIndex = 0;
            this.cmbxTemplateDispencerType.SelectedIndexChanged += new System.EventHandler(this.CmbxTemplateDispencerType_SelectedIndexChanged);
            // 
            // lblTemplateDispencerType
            // 
            this.lblTemplateDispencerType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTemplateDispencerType.AutoSize = true;
            this.lblTemplateDispencerType.Location = new System.Drawing.Point(3, 8);
            this.lblTemplateDispencerType.Name = "lblTemplateDispencerType";
            this.lblTemplateDispencerType.Size = new System.Drawing.Size(133, 13);
            this.lblTemplateDispencerType.TabIndex = 81;
            this.lblTemplateDispencerType.Text = "lblTemplateDispencerType";
            // 
            // lblTemplateDispencerDescription2
            // 
            this.lblTemplateDispencerDescription2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTemplateDispencerDescription2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblTemplateDispencerDescription2, 3);
            this.lblTemplateDispencerDescription2.Location = new System.Drawing.Point(3, 68);
            this.lblTemplateDispencerDescription2.Name = "lblTemplateDispencerDescription2";
            this.lblTemplateDispencerDescription2.Size = new System.Drawing.Size(168, 13);
            this.lblTemplateDispencerDescription2.TabIndex = 90;
            this.lblTemplateDispencerDescription2.Text = "lblTemplateDispencerDescription2";
            // 
            // dgvTemplateDispencerData
            // 
            this.dgvTemplateDispencerData.AllowUserToAddRows = false;
            this.dgvTemplateDispencerData.AllowUserToDeleteRows = false;
            this.dgvTemplateDispencerData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTemplateDispencerData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTemplateDispencerData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTemplateDispencerData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTemplateDispencerData.Location = new System.Drawing.Point(14, 219);
            this.dgvTemplateDispencerData.MinimumSize = new System.Drawing.Size(0, 100);
            this.dgvTemplateDispencerData.Name = "dgvTemplateDispencerData";
            this.dgvTemplateDispencerData.Size = new System.Drawing.Size(944, 231);
            this.dgvTemplateDispencerData.TabIndex = 0;
            // 
            // btnAddTemplateEntry
            // 
            this.btnAddTemplateEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddTemplateEntry.AutoSize = true;
            this.btnAddTemplateEntry.Image = global::ObsaTra.Properties.Resources.Add_On_16px;
            this.btnAddTemplateEntry.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddTemplateEntry.Location = new System.Drawing.Point(14, 456);
            this.btnAddTemplateEntry.Name = "btnAddTemplateEntry";
            this.btnAddTemplateEntry.Size = new System.Drawing.Size(218, 32);
            this.btnAddTemplateEntry.TabIndex = 1;
            this.btnAddTemplateEntry.Text = "btnAddTemplateEntry";
            this.btnAddTemplateEntry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddTemplateEntry.UseVisualStyleBackColor = true;
            this.btnAddTemplateEntry.Click += new System.EventHandler(this.BtnAddTemplateEntry_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblTemplateDispencerType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTemplateDispencerDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTemplateDispencerDescription2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbxTemplateDispencerType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbxTemplateDispencerDescription, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnEditTemplate, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 66);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(454, 134);
            this.tableLayoutPanel1.TabIndex = 91;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnNewTemplate, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDeleteTemplate, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 505);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(969, 47);
            this.tableLayoutPanel2.TabIndex = 93;
            // 
            // UcTemplateDispencer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnAddTemplateEntry);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dgvTemplateDispencerData);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UcTemplateDispencer";
            this.Size = new System.Drawing.Size(969, 552);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplateDispencerData)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
