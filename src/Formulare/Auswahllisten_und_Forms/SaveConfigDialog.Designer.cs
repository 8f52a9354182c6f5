using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    partial class SaveConfigDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TextBox txtDate;
        private TextBox txtShortCode;
        private TextBox txtDescription;
        private Button btnSave;
        private Button btnSelectFolder;
        private TextBox txtFilePath;
        private Button btnCancel;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblDate;
        private Label lblShortCode;
        private Label lblDescription;
        private Label lblFilePath;
        private Label lblFullPath;
        private Label lblFullPathInfo;
        private TextBox txtNumber;
        private Label lblNumber;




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
        /// Der Inhalt der Methode darf nicht mit dem Codeeditor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            txtDate = new TextBox();
            txtShortCode = new TextBox();
            txtDescription = new TextBox();
            btnSave = new Button();
            btnSelectFolder = new Button();
            txtFilePath = new TextBox();
            btnCancel = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblDate = new Label();
            lblShortCode = new Label();
            lblDescription = new Label();
            txtNumber = new TextBox();
            lblFullPath = new Label();
            lblFilePath = new Label();
            lblNumber = new Label();
            lblFullPathInfo = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // txtDate
            // 
            txtDate.Anchor = AnchorStyles.Left;
            txtDate.Location = new Point(79, 3);
            txtDate.Name = "txtDate";
            txtDate.Size = new Size(100, 20);
            txtDate.TabIndex = 0;
            txtDate.TextChanged += FileFullPatchChanged;
            // 
            // txtShortCode
            // 
            txtShortCode.Anchor = AnchorStyles.Left;
            txtShortCode.Location = new Point(79, 29);
            txtShortCode.Name = "txtShortCode";
            txtShortCode.Size = new Size(100, 20);
            txtShortCode.TabIndex = 1;
            txtShortCode.TextChanged += FileFullPatchChanged;
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Left;
            txtDescription.Location = new Point(79, 55);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(100, 20);
            txtDescription.TabIndex = 2;
            txtDescription.TextChanged += FileFullPatchChanged;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSave.Image = Properties.Resources.Ok_On_16px;
            btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            btnSave.Location = new Point(12, 298);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(98, 32);
            btnSave.TabIndex = 1;
            btnSave.Text = "btnSave";
            btnSave.TextAlign = ContentAlignment.MiddleRight;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += BtnSave_Click;
            // 
            // btnSelectFolder
            // 
            btnSelectFolder.Image = Properties.Resources.folder_16px;
            btnSelectFolder.ImageAlign = ContentAlignment.MiddleLeft;
            btnSelectFolder.Location = new Point(542, 107);
            btnSelectFolder.Name = "btnSelectFolder";
            btnSelectFolder.Size = new Size(115, 25);
            btnSelectFolder.TabIndex = 5;
            btnSelectFolder.Text = "btnSelectFolder";
            btnSelectFolder.TextAlign = ContentAlignment.MiddleRight;
            btnSelectFolder.UseVisualStyleBackColor = true;
            btnSelectFolder.Click += BtnSelectFolder_Click;
            // 
            // txtFilePath
            // 
            txtFilePath.Anchor = AnchorStyles.Left;
            txtFilePath.Location = new Point(79, 109);
            txtFilePath.Name = "txtFilePath";
            txtFilePath.Size = new Size(457, 20);
            txtFilePath.TabIndex = 4;
            txtFilePath.TextChanged += FileFullPatchChanged;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.Image = Properties.Resources.Abbruch_On_16px;
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(116, 298);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(101, 32);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "btnCancel";
            btnCancel.TextAlign = ContentAlignment.MiddleRight;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(txtDate, 1, 0);
            tableLayoutPanel1.Controls.Add(txtShortCode, 1, 1);
            tableLayoutPanel1.Controls.Add(txtDescription, 1, 2);
            tableLayoutPanel1.Controls.Add(lblDate, 0, 0);
            tableLayoutPanel1.Controls.Add(lblShortCode, 0, 1);
            tableLayoutPanel1.Controls.Add(lblDescription, 0, 2);
            tableLayoutPanel1.Controls.Add(txtFilePath, 1, 4);
            tableLayoutPanel1.Controls.Add(btnSelectFolder, 2, 4);
            tableLayoutPanel1.Controls.Add(txtNumber, 1, 3);
            tableLayoutPanel1.Controls.Add(lblFullPath, 0, 5);
            tableLayoutPanel1.Controls.Add(lblFilePath, 0, 4);
            tableLayoutPanel1.Controls.Add(lblNumber, 0, 3);
            tableLayoutPanel1.Controls.Add(lblFullPathInfo, 1, 5);
            tableLayoutPanel1.Location = new Point(12, 22);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(692, 253);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblDate
            // 
            lblDate.Anchor = AnchorStyles.Left;
            lblDate.AutoSize = true;
            lblDate.Location = new Point(3, 6);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(40, 13);
            lblDate.TabIndex = 3;
            lblDate.Text = "lblDate";
            // 
            // lblShortCode
            // 
            lblShortCode.Anchor = AnchorStyles.Left;
            lblShortCode.AutoSize = true;
            lblShortCode.Location = new Point(3, 32);
            lblShortCode.Name = "lblShortCode";
            lblShortCode.Size = new Size(67, 13);
            lblShortCode.TabIndex = 4;
            lblShortCode.Text = "lblShortCode";
            // 
            // lblDescription
            // 
            lblDescription.Anchor = AnchorStyles.Left;
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(3, 58);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(70, 13);
            lblDescription.TabIndex = 5;
            lblDescription.Text = "lblDescription";
            // 
            // txtNumber
            // 
            txtNumber.Anchor = AnchorStyles.Left;
            txtNumber.Location = new Point(79, 81);
            txtNumber.Name = "txtNumber";
            txtNumber.Size = new Size(41, 20);
            txtNumber.TabIndex = 3;
            txtNumber.TextChanged += FileFullPatchChanged;
            // 
            // lblFullPath
            // 
            lblFullPath.Anchor = AnchorStyles.Left;
            lblFullPath.AutoSize = true;
            lblFullPath.Location = new Point(3, 187);
            lblFullPath.Name = "lblFullPath";
            lblFullPath.Size = new Size(55, 13);
            lblFullPath.TabIndex = 6;
            lblFullPath.Text = "lblFullPath";
            // 
            // lblFilePath
            // 
            lblFilePath.Anchor = AnchorStyles.Left;
            lblFilePath.AutoSize = true;
            lblFilePath.Location = new Point(3, 113);
            lblFilePath.Name = "lblFilePath";
            lblFilePath.Size = new Size(55, 13);
            lblFilePath.TabIndex = 6;
            lblFilePath.Text = "lblFilePath";
            // 
            // lblNumber
            // 
            lblNumber.Anchor = AnchorStyles.Left;
            lblNumber.AutoSize = true;
            lblNumber.Location = new Point(3, 84);
            lblNumber.Name = "lblNumber";
            lblNumber.Size = new Size(54, 13);
            lblNumber.TabIndex = 8;
            lblNumber.Text = "lblNumber";
            // 
            // lblFullPathInfo
            // 
            lblFullPathInfo.Anchor = AnchorStyles.Left;
            lblFullPathInfo.AutoSize = true;
            lblFullPathInfo.Location = new Point(79, 187);
            lblFullPathInfo.Name = "lblFullPathInfo";
            lblFullPathInfo.Size = new Size(73, 13);
            lblFullPathInfo.TabIndex = 7;
            lblFullPathInfo.Text = "lblFullPathInfo";
            // 
            // SaveConfigDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(707, 339);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Name = "SaveConfigDialog";
            Text = "SaveConfigDialog";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
