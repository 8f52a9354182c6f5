namespace ObsaTra.Formulare.SystemComponents
{
    partial class UcAutoCleaningProgramTaplines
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
            dtgrdTaplines = new System.Windows.Forms.DataGridView();
            pnlButtons = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            btnNewBeverageLine = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)dtgrdTaplines).BeginInit();
            pnlButtons.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // dtgrdTaplines
            // 
            dtgrdTaplines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dtgrdTaplines.Dock = System.Windows.Forms.DockStyle.Fill;
            dtgrdTaplines.Location = new System.Drawing.Point(0, 34);
            dtgrdTaplines.Name = "dtgrdTaplines";
            dtgrdTaplines.Size = new System.Drawing.Size(900, 266);
            dtgrdTaplines.TabIndex = 1;
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(tableLayoutPanel1);
            pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            pnlButtons.Location = new System.Drawing.Point(0, 0);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(900, 34);
            pnlButtons.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(btnNewBeverageLine, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(93, 34);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // btnNewBeverageLine
            // 
            btnNewBeverageLine.Image = Properties.Resources.Add_On_16px;
            btnNewBeverageLine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnNewBeverageLine.Location = new System.Drawing.Point(3, 3);
            btnNewBeverageLine.Name = "btnNewBeverageLine";
            btnNewBeverageLine.Size = new System.Drawing.Size(87, 28);
            btnNewBeverageLine.TabIndex = 1;
            btnNewBeverageLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnNewBeverageLine.UseVisualStyleBackColor = true;
            // 
            // UcAutoCleaningProgramTaplines
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dtgrdTaplines);
            Controls.Add(pnlButtons);
            Name = "UcAutoCleaningProgramTaplines";
            Size = new System.Drawing.Size(900, 300);
            ((System.ComponentModel.ISupportInitialize)dtgrdTaplines).EndInit();
            pnlButtons.ResumeLayout(false);
            pnlButtons.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dtgrdTaplines;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnNewBeverageLine;
    }
}
