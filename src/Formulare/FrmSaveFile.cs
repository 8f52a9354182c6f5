/*
 * Asks for a backup file name and lets the user pick which files from the temporary folder go into
 * the backup. The constructor lists the files in the folder returned by
 * DataLoaderFactory.Instance.GetTempFolder() as rows of a two-column table, each with a checkbox
 * and a label. Every listed file starts in ExcludeFileNames except ConfigImages.sqlite, which
 * starts checked. Toggling a checkbox adds its name to that list or removes it. Save copies the
 * text box into FileName and closes with OK, and the caller then reads FileName and
 * ExcludeFileNames.
 */
using ObsaTra.DataManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Fileformular beim Exportieren/Optionen Backup 
    /// </summary>
    public class FrmSaveFile : Form
    {
        #region Private Fields

        // private Fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox edtFileName;
        private System.Windows.Forms.Panel pnlFileList;
        private System.Windows.Forms.Panel pnlFooter;
        public System.Windows.Forms.Button btnExport;
        public System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblIncludeFiles;
        #endregion Private Fields
        #region Public Properties

        /// <summary>
        /// Holds the name passed to the constructor until Save overwrites it with the text box
        /// content, so after Cancel it still has the original value.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Bare file names, without directory, of listed files whose checkbox is unchecked; files
        /// that LoadFiles skips never appear here.
        /// </summary>
        public List<string> ExcludeFileNames { get; set; }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="FrmSaveFile"/>.
        /// </summary>
        public FrmSaveFile(string fileName)
        {
            InitializeComponent();

            // Formularaufbau
            FormUtils.SetMainFrameMidScheme(this, null);

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;

            //Texte zuweisen
            Text = Ausgabetexte.SaveAsBackup;
            // Must be set before DisplayData runs, because DisplayData copies it into the edit
            // box.
            FileName = fileName;

            // Created before DisplayData because LoadFiles and the checkbox handler add to and
            // remove from this list.
            ExcludeFileNames = new List<string>();

            DisplayData(DataLoaderFactory.Instance.GetTempFolder());

            // Pressing Enter clicks btnExport, which runs SaveData.
            AcceptButton = btnExport;
        }

        #endregion Constructors

        #region PrivateMethods

        /// <summary>
        /// Läd die Daten aus den Dateien.
        /// </summary>
        /// <param name="directoryPath">Path to the directory.</param>
        private void DisplayData(string directoryPath)
        {
            // Edit Box
            edtFileName.Text = FileName;

            // Label
            lblFileName.Text = Ausgabetexte.FileName;

            lblIncludeFiles.Text = "Im Backup zusätzlich enthaltene Dateien:";

            // Button
            this.btnExport.Text = Ausgabetexte.Save;

            //Panel-Control -> Sobald dieses in das Control einfügt wird, ist dieses erstmal verrutscht.
            // Setting the size of the first column
            TableLayoutPanel tblpnlExcludeFiles = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 2, AutoScroll = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };

            // The first column is a fixed 30 pixels for the checkboxes; the second takes the
            // remaining width for the file names.
            tblpnlExcludeFiles.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));

            // Setting the size of the secound column
            tblpnlExcludeFiles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Rows are filled before the table is placed in pnlFileList.
            this.LoadFiles(tblpnlExcludeFiles, directoryPath);

            pnlFileList.Controls.Add(tblpnlExcludeFiles);
        }

        /// <summary>
        /// Läd die Daten aus den Dateien.
        /// </summary>
        /// <param name="directoryPath">Path to the directory.</param>
        private void LoadFiles(TableLayoutPanel tblpnlExcludeFiles, string directoryPath)
        {
            // With no folder the user sees an error, the table stays empty, ExcludeFileNames stays
            // empty and the dialog still opens.
            if (!Directory.Exists(directoryPath))
            {
                MessageBox.Show("Verzeichnis existiert nicht!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] assetFilePaths = Directory.GetFiles(directoryPath);
            tblpnlExcludeFiles.RowCount = assetFilePaths.Length;
            tblpnlExcludeFiles.RowStyles.Clear();
            int rowIndex = 0;

            for (int i = 0; i < assetFilePaths.Length; i++)
            {
                string fileName = Path.GetFileName(assetFilePaths[i]);

                // ConfigGlobal.sqlite and any name containing "ConfigModule." get no row and never
                // enter ExcludeFileNames, so they cannot be excluded from this dialog.
                if (fileName.Equals("ConfigGlobal.sqlite") || fileName.Contains("ConfigModule."))
                {
                    continue;
                }

                rowIndex++;

                CheckBox chbFileName = new CheckBox { Anchor = AnchorStyles.Left };
                // The handler is attached before Checked is set below, so checking
                // ConfigImages.sqlite fires it and calls Remove on a name not yet in the list,
                // which changes nothing.
                chbFileName.CheckedChanged += new EventHandler(ChkFileName_CheckedChanged);
                // The Tag carries the file name so the shared handler knows which entry to add or
                // remove.
                chbFileName.Tag = fileName;

                Label lblFileName = new Label { Text = fileName, AutoSize = true, Anchor = AnchorStyles.Left };

                // Example: a folder with ConfigGlobal.sqlite, ConfigImages.sqlite and a.db gives
                // two rows, with ConfigImages.sqlite checked and ExcludeFileNames holding only
                // a.db.
                if (fileName.Equals("ConfigImages.sqlite"))
                {
                    chbFileName.Checked = true;
                }
                else
                {
                    this.ExcludeFileNames.Add(fileName);
                }

                tblpnlExcludeFiles.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                tblpnlExcludeFiles.Controls.Add(chbFileName, 0, rowIndex);
                tblpnlExcludeFiles.Controls.Add(lblFileName, 1, rowIndex);
            }
        }

        /// <summary> Bricht die Eingabe ab und das Exportieren wird nicht ausgeführt. </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">
        /// The
        /// <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void Cancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary> Speicher die Daten und kehrt zum Formular zurück, wo es aufgerufen wurde. </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">
        /// The
        /// <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void SaveData(object sender, EventArgs e)
        {
            // The text box is read only here, so edits count only when the user saves.
            FileName = this.edtFileName.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void ChkFileName_CheckedChanged(object sender, EventArgs e)
        {
            // Expects the sender to be one of the checkboxes built in LoadFiles, whose Tag is the
            // file name string.
            CheckBox chb = sender as CheckBox;
            string fileName = chb.Tag as string;

            if (chb.Checked)
            {
                // List.Remove deletes only the first matching name.
                this.ExcludeFileNames.Remove(fileName);
            }
            else
            {
                this.ExcludeFileNames.Add(fileName);
            }
        }

        #endregion PrivateMethods

        #region Designer generierter Code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileName = new System.Windows.Forms.Label();
            this.edtFileName = new System.Windows.Forms.TextBox();
            this.pnlFileList = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblIncludeFiles = new System.Windows.Forms.Label();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 30);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(61, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "lblFileName";
            // 
            // edtFileName
            // 
            this.edtFileName.Location = new System.Drawing.Point(110, 27);
            this.edtFileName.Name = "edtFileName";
            this.edtFileName.Size = new System.Drawing.Size(322, 20);
            this.edtFileName.TabIndex = 1;
            // 
            // pnlFileList
            // 
            this.pnlFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                              | System.Windows.Forms.AnchorStyles.Left)
                                                                              | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFileList.AutoScroll = true;
            this.pnlFileList.Location = new System.Drawing.Point(12, 77);
            this.pnlFileList.Name = "pnlFileList";
            this.pnlFileList.Size = new System.Drawing.Size(417, 130);
            this.pnlFileList.TabIndex = 3;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnExport);
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 219);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(441, 52);
            this.pnlFooter.TabIndex = 30;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExport.AutoSize = true;
            this.btnExport.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnExport.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(3, 7);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 38);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "btnExport";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.SaveData);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(324, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(114, 36);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // lblIncludeFiles
            // 
            this.lblIncludeFiles.AutoSize = true;
            this.lblIncludeFiles.Location = new System.Drawing.Point(12, 52);
            this.lblIncludeFiles.Name = "lblIncludeFiles";
            this.lblIncludeFiles.Size = new System.Drawing.Size(73, 13);
            this.lblIncludeFiles.TabIndex = 31;
            this.lblIncludeFiles.Text = "lblIncludeFiles";
            // 
            // FrmSaveFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 271);
            this.Controls.Add(this.lblIncludeFiles);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlFileList);
            this.Controls.Add(this.edtFileName);
            this.Controls.Add(this.lblFileName);
            this.Name = "FrmSaveFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSelect";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer generierter Code
    }
}
