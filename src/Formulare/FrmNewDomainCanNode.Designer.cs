namespace ObsaTra.Formulare
{
    partial class FrmNewDomainCanNode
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSelectCircuitBoard = new System.Windows.Forms.Label();
            this.lblNewCanNode = new System.Windows.Forms.Label();
            this.drpCircuitBoard = new System.Windows.Forms.ComboBox();
            this.btnNewCanNode = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOr = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectCircuitBoard
            // 
            this.lblSelectCircuitBoard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelectCircuitBoard.AutoSize = true;
            this.lblSelectCircuitBoard.Location = new System.Drawing.Point(3, 19);
            this.lblSelectCircuitBoard.Name = "lblSelectCircuitBoard";
            this.lblSelectCircuitBoard.Size = new System.Drawing.Size(104, 13);
            this.lblSelectCircuitBoard.TabIndex = 0;
            this.lblSelectCircuitBoard.Text = "lblSelectCircuitBoard";
            // 
            // lblNewCanNode
            // 
            this.lblNewCanNode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewCanNode.AutoSize = true;
            this.lblNewCanNode.Location = new System.Drawing.Point(3, 91);
            this.lblNewCanNode.Name = "lblNewCanNode";
            this.lblNewCanNode.Size = new System.Drawing.Size(84, 13);
            this.lblNewCanNode.TabIndex = 1;
            this.lblNewCanNode.Text = "lblNewCanNode";
            // 
            // drpCircuitBoard
            // 
            this.drpCircuitBoard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpCircuitBoard.FormattingEnabled = true;
            this.drpCircuitBoard.Location = new System.Drawing.Point(120, 15);
            this.drpCircuitBoard.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.drpCircuitBoard.Name = "drpCircuitBoard";
            this.drpCircuitBoard.Size = new System.Drawing.Size(194, 21);
            this.drpCircuitBoard.TabIndex = 2;
            this.drpCircuitBoard.Text = "drpCircuitBoard";
            this.drpCircuitBoard.SelectedIndexChanged += new System.EventHandler(this.CmbxSelectCanNode_SelectedIndexChanged);
            // 
            // btnNewCanNode
            // 
            this.btnNewCanNode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNewCanNode.Image = global::ObsaTra.Properties.Resources.Add_On_32px;
            this.btnNewCanNode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewCanNode.Location = new System.Drawing.Point(120, 79);
            this.btnNewCanNode.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.btnNewCanNode.Name = "btnNewCanNode";
            this.btnNewCanNode.Size = new System.Drawing.Size(156, 37);
            this.btnNewCanNode.TabIndex = 3;
            this.btnNewCanNode.Text = "btnNewCanNode";
            this.btnNewCanNode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewCanNode.UseVisualStyleBackColor = true;
            this.btnNewCanNode.Click += new System.EventHandler(this.BtnNewCanNode_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_16px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(316, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.drpCircuitBoard, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSelectCircuitBoard, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnNewCanNode, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblNewCanNode, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblOr, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(28, 38);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(367, 188);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // lblOr
            // 
            this.lblOr.AutoSize = true;
            this.lblOr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOr.Location = new System.Drawing.Point(3, 52);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(104, 20);
            this.lblOr.TabIndex = 4;
            this.lblOr.Text = "--- Oder ---";
            this.lblOr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmNewDomainCanNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 332);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmNewDomainCanNode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSelect";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSelectCircuitBoard;
        private System.Windows.Forms.Label lblNewCanNode;
        private System.Windows.Forms.ComboBox drpCircuitBoard;
        private System.Windows.Forms.Button btnNewCanNode;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblOr;
    }
}
