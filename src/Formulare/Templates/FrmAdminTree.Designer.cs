using ObsaTra.Formulare.Templates;
using ObsaTra.Properties;

namespace ObsaTra.Formulare.Templates {
    partial class FrmAdminTree {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.dtgrdTreeLevel = new System.Windows.Forms.DataGridView();
            this.keyNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrdTreeLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.button1);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 453);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(472, 52);
            this.pnlFooter.TabIndex = 29;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.AutoSize = true;
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(3, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 38);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "btnSave";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button1.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(355, 7);
            this.button1.Name = "button1";
            this.button1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button1.Size = new System.Drawing.Size(114, 36);
            this.button1.TabIndex = 1;
            this.button1.Text = "Abbrechen";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.dtgrdTreeLevel);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(472, 453);
            this.pnlMain.TabIndex = 47;
            // 
            // dtgrdTreeLevel
            // 
            this.dtgrdTreeLevel.AllowUserToResizeColumns = false;
            this.dtgrdTreeLevel.AllowUserToResizeRows = false;
            this.dtgrdTreeLevel.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtgrdTreeLevel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgrdTreeLevel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgrdTreeLevel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keyNr});
            this.dtgrdTreeLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgrdTreeLevel.GridColor = System.Drawing.SystemColors.Info;
            this.dtgrdTreeLevel.Location = new System.Drawing.Point(0, 0);
            this.dtgrdTreeLevel.MultiSelect = false;
            this.dtgrdTreeLevel.Name = "dtgrdTreeLevel";
            this.dtgrdTreeLevel.Size = new System.Drawing.Size(472, 453);
            this.dtgrdTreeLevel.TabIndex = 47;
            // 
            // keyNr
            // 
            this.keyNr.HeaderText = "Column1";
            this.keyNr.Name = "keyNr";
            // 
            // FrmAdminTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(472, 505);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.Name = "FrmAdminTree";
            this.Text = "Form1";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgrdTreeLevel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFooter;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.DataGridView dtgrdTreeLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyNr;
    }
}
