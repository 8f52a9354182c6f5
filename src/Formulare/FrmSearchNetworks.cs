/*
 * Edits a search-network configuration string as up to five rows, each with a subnet and a From/To
 * range. The constructor puts the designer controls into three parallel arrays indexed by row.
 * LoadData then parses the incoming string with SearchNetworkEntry.Parse and fills the rows. It
 * warns about entries that cannot be shown because they would be lost on save. OK checks each row
 * and then the combined string, and only if both pass does it replace SearchNetworks and close
 * with OK; otherwise the dialog stays open.
 */
using ObsaTra.Model.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary> Formular für die Bearbeitung der Suchdienst-Netze. </summary>
    public class FrmSearchNetworks : Form
    {
        #region Public Properties

        /// <summary> Gebe SearchNetworks im Config. <see cref="AppConfig.SearchNetworks"/> obj zurück. </summary>
        internal string SearchNetworks { get; private set; }

        #endregion Public Properties

        #region Constructors

        /// <summary> Initialisiere eine neue Instanz von <see cref="FrmSearchNetworks"/>. </summary>
        internal FrmSearchNetworks(string searchNetworks)
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates these controls, and precede LoadData,
            // which fills them; index i in all three arrays is the same table row.
            edtSubnets = new TextBox[5] { this.edtSubnet1, this.edtSubnet2, this.edtSubnet3, this.edtSubnet4, this.edtSubnet5 };
            nmFroms = new NumericUpDown[5] { this.nmFrom1, this.nmFrom2, this.nmFrom3, this.nmFrom4, this.nmFrom5 };
            nmTos = new NumericUpDown[5] { this.nmTo1, this.nmTo2, this.nmTo3, this.nmTo4, this.nmTo5 };

            // A null input becomes an empty string before parsing, and this value stays in place
            // unless OK succeeds.
            this.SearchNetworks = searchNetworks == null ? String.Empty : searchNetworks;

            MaximizeBox = false;
            MinimizeBox = false;

            AcceptButton = btnOk;
            // Enter runs the validation in BtnOk_Click and Escape cancels.
            CancelButton = btnCancel;

            TranslateComponent();
            LoadData();
        }

        #endregion Constructors

        #region Private Fields

        // Fields
        private readonly TextBox[] edtSubnets;
        private readonly NumericUpDown[] nmFroms;
        private readonly NumericUpDown[] nmTos;

        #endregion Private Fields

        #region Private Methods

        private void TranslateComponent()
        {
            Text = Ausgabetexte.SearchNetworks;

            lblSubnet.Text = Ausgabetexte.Subnet;
            lblFrom.Text = Ausgabetexte.From;
            lblUntil.Text = Ausgabetexte.Until;
            lblInfo.Text = Ausgabetexte.SearchNetworksInfo;
            btnOk.Text = Ausgabetexte.Save;
            btnCancel.Text = Ausgabetexte.Cancel;
        }

        private void LoadData()
        {
            List<SearchNetworkEntry> entries = SearchNetworkEntry.Parse(this.SearchNetworks, out List<string> errorList);

            for (int i = 0; i < edtSubnets.Length; i++)
            {
                // Rows beyond the parsed entries are left blank.
                SearchNetworkEntry entry = (i < entries.Count) ? entries[i] : null;

                edtSubnets[i].Text = (entry == null) ? String.Empty : entry.Subnet;
                // The spinners run from 0 to the designer Maximum of 255, and NumericUpDown throws
                // ArgumentOutOfRangeException if Value is set outside that range.
                nmFroms[i].Value = (entry == null) ? 1 : entry.From;
                nmTos[i].Value = (entry == null) ? 254 : entry.To;
            }

            // Example: with seven parsed entries, rows show the first five, and entries six and
            // seven are turned back into config text and added to the error list.
            if (entries.Count > edtSubnets.Length)
            {
                for (int i = edtSubnets.Length; i < entries.Count; i++)
                {
                    errorList.Add(entries[i].ToConfigEntry());
                }
            }

            // The message only warns; the form still opens with the rows that fit.
            if (errorList.Count > 0)
            {
                FormUtils.ShowError(Ausgabetexte.SearchNetworks + Environment.NewLine + Environment.NewLine + "Die folgenden Einträge lassen sich hier nicht darstellen und gehen beim Speichern verloren:" + Environment.NewLine + String.Join(Environment.NewLine, errorList));
            }
        }

        private Boolean TryGetSearchNetworks(out String searchNetworks)
        {
            searchNetworks = null;
            List<SearchNetworkEntry> entries = new List<SearchNetworkEntry>();
            List<String> errorList = new List<String>();
            String tmpSearchNetworks;
            String errorText;

            // Each of the five rows goes through Validate, and rows without an error are kept in
            // row order.
            for (Int32 i = 0; i < edtSubnets.Length; i++)
            {
                SearchNetworkEntry entry = new SearchNetworkEntry { Subnet = edtSubnets[i].Text, From = Convert.ToInt32(nmFroms[i].Value), To = Convert.ToInt32(nmTos[i].Value) };
                String error = entry.Validate();

                if (error != null)
                {
                    errorList.Add(error);
                }
                else
                {
                    entries.Add(entry);
                }
            }

            // A single invalid row blocks saving, and all row errors are shown together in one
            // message.
            if (errorList.Count > 0)
            {
                FormUtils.ShowError(Ausgabetexte.SearchNetworks + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, errorList));
                return false;
            }

            // The rebuilt string is checked again as a whole by SearchTargets.Validate.
            tmpSearchNetworks = SearchNetworkEntry.Build(entries);
            errorText = SearchTargets.Validate(tmpSearchNetworks);

            if (errorText != null)
            {
                FormUtils.ShowError(Ausgabetexte.SearchNetworks + Environment.NewLine + Environment.NewLine + errorText);
                return false;
            }

            // The out value is set only on success and stays null on every failure path.
            searchNetworks = tmpSearchNetworks;
            return true;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (!TryGetSearchNetworks(out var searchNetworks))
            {
                return;
            }

            // SearchNetworks changes only here, so the caller sees the constructor value unless
            // validation passed.
            this.SearchNetworks = searchNetworks;
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion Private Methods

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
            this.tlpNetworks = new System.Windows.Forms.TableLayoutPanel();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblUntil = new System.Windows.Forms.Label();
            this.edtSubnet1 = new System.Windows.Forms.TextBox();
            this.edtSubnet2 = new System.Windows.Forms.TextBox();
            this.edtSubnet3 = new System.Windows.Forms.TextBox();
            this.edtSubnet4 = new System.Windows.Forms.TextBox();
            this.edtSubnet5 = new System.Windows.Forms.TextBox();
            this.nmFrom1 = new System.Windows.Forms.NumericUpDown();
            this.nmFrom2 = new System.Windows.Forms.NumericUpDown();
            this.nmFrom3 = new System.Windows.Forms.NumericUpDown();
            this.nmFrom4 = new System.Windows.Forms.NumericUpDown();
            this.nmFrom5 = new System.Windows.Forms.NumericUpDown();
            this.nmTo1 = new System.Windows.Forms.NumericUpDown();
            this.nmTo2 = new System.Windows.Forms.NumericUpDown();
            this.nmTo3 = new System.Windows.Forms.NumericUpDown();
            this.nmTo4 = new System.Windows.Forms.NumericUpDown();
            this.nmTo5 = new System.Windows.Forms.NumericUpDown();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tlpNetworks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo5)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpNetworks
            // 
            this.tlpNetworks.AutoSize = true;
            this.tlpNetworks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpNetworks.ColumnCount = 3;
            this.tlpNetworks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNetworks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNetworks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNetworks.Controls.Add(this.lblSubnet, 0, 0);
            this.tlpNetworks.Controls.Add(this.lblFrom, 1, 0);
            this.tlpNetworks.Controls.Add(this.lblUntil, 2, 0);
            this.tlpNetworks.Controls.Add(this.edtSubnet1, 0, 1);
            this.tlpNetworks.Controls.Add(this.nmFrom1, 1, 1);
            this.tlpNetworks.Controls.Add(this.nmTo1, 2, 1);
            this.tlpNetworks.Controls.Add(this.edtSubnet2, 0, 2);
            this.tlpNetworks.Controls.Add(this.nmFrom2, 1, 2);
            this.tlpNetworks.Controls.Add(this.nmTo2, 2, 2);
            this.tlpNetworks.Controls.Add(this.edtSubnet3, 0, 3);
            this.tlpNetworks.Controls.Add(this.nmFrom3, 1, 3);
            this.tlpNetworks.Controls.Add(this.nmTo3, 2, 3);
            this.tlpNetworks.Controls.Add(this.edtSubnet4, 0, 4);
            this.tlpNetworks.Controls.Add(this.nmFrom4, 1, 4);
            this.tlpNetworks.Controls.Add(this.nmTo4, 2, 4);
            this.tlpNetworks.Controls.Add(this.edtSubnet5, 0, 5);
            this.tlpNetworks.Controls.Add(this.nmFrom5, 1, 5);
            this.tlpNetworks.Controls.Add(this.nmTo5, 2, 5);
            this.tlpNetworks.Location = new System.Drawing.Point(12, 12);
            this.tlpNetworks.Name = "tlpNetworks";
            this.tlpNetworks.RowCount = 6;
            this.tlpNetworks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNetworks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNetworks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNetworks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNetworks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNetworks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNetworks.Size = new System.Drawing.Size(316, 176);
            this.tlpNetworks.TabIndex = 0;
            // 
            // lblSubnet
            // 
            this.lblSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSubnet.AutoSize = true;
            this.lblSubnet.Location = new System.Drawing.Point(3, 6);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Size = new System.Drawing.Size(52, 13);
            this.lblSubnet.TabIndex = 0;
            this.lblSubnet.Text = "lblSubnet";
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(163, 6);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(43, 13);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "lblFrom";
            // 
            // lblUntil
            // 
            this.lblUntil.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUntil.AutoSize = true;
            this.lblUntil.Location = new System.Drawing.Point(243, 6);
            this.lblUntil.Name = "lblUntil";
            this.lblUntil.Size = new System.Drawing.Size(41, 13);
            this.lblUntil.TabIndex = 0;
            this.lblUntil.Text = "lblUntil";
            // 
            // edtSubnet1
            // 
            this.edtSubnet1.Location = new System.Drawing.Point(3, 28);
            this.edtSubnet1.Name = "edtSubnet1";
            this.edtSubnet1.Size = new System.Drawing.Size(154, 20);
            this.edtSubnet1.TabIndex = 1;
            // 
            // edtSubnet2
            // 
            this.edtSubnet2.Location = new System.Drawing.Point(3, 54);
            this.edtSubnet2.Name = "edtSubnet2";
            this.edtSubnet2.Size = new System.Drawing.Size(154, 20);
            this.edtSubnet2.TabIndex = 4;
            // 
            // edtSubnet3
            // 
            this.edtSubnet3.Location = new System.Drawing.Point(3, 80);
            this.edtSubnet3.Name = "edtSubnet3";
            this.edtSubnet3.Size = new System.Drawing.Size(154, 20);
            this.edtSubnet3.TabIndex = 7;
            // 
            // edtSubnet4
            // 
            this.edtSubnet4.Location = new System.Drawing.Point(3, 106);
            this.edtSubnet4.Name = "edtSubnet4";
            this.edtSubnet4.Size = new System.Drawing.Size(154, 20);
            this.edtSubnet4.TabIndex = 10;
            // 
            // edtSubnet5
            // 
            this.edtSubnet5.Location = new System.Drawing.Point(3, 132);
            this.edtSubnet5.Name = "edtSubnet5";
            this.edtSubnet5.Size = new System.Drawing.Size(154, 20);
            this.edtSubnet5.TabIndex = 13;
            // 
            // nmFrom1
            // 
            this.nmFrom1.Location = new System.Drawing.Point(163, 28);
            this.nmFrom1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmFrom1.Name = "nmFrom1";
            this.nmFrom1.Size = new System.Drawing.Size(74, 20);
            this.nmFrom1.TabIndex = 2;
            // 
            // nmFrom2
            // 
            this.nmFrom2.Location = new System.Drawing.Point(163, 54);
            this.nmFrom2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmFrom2.Name = "nmFrom2";
            this.nmFrom2.Size = new System.Drawing.Size(74, 20);
            this.nmFrom2.TabIndex = 5;
            // 
            // nmFrom3
            // 
            this.nmFrom3.Location = new System.Drawing.Point(163, 80);
            this.nmFrom3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmFrom3.Name = "nmFrom3";
            this.nmFrom3.Size = new System.Drawing.Size(74, 20);
            this.nmFrom3.TabIndex = 8;
            // 
            // nmFrom4
            // 
            this.nmFrom4.Location = new System.Drawing.Point(163, 106);
            this.nmFrom4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmFrom4.Name = "nmFrom4";
            this.nmFrom4.Size = new System.Drawing.Size(74, 20);
            this.nmFrom4.TabIndex = 11;
            // 
            // nmFrom5
            // 
            this.nmFrom5.Location = new System.Drawing.Point(163, 132);
            this.nmFrom5.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmFrom5.Name = "nmFrom5";
            this.nmFrom5.Size = new System.Drawing.Size(74, 20);
            this.nmFrom5.TabIndex = 14;
            // 
            // nmTo1
            // 
            this.nmTo1.Location = new System.Drawing.Point(243, 28);
            this.nmTo1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmTo1.Name = "nmTo1";
            this.nmTo1.Size = new System.Drawing.Size(70, 20);
            this.nmTo1.TabIndex = 3;
            // 
            // nmTo2
            // 
            this.nmTo2.Location = new System.Drawing.Point(243, 54);
            this.nmTo2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmTo2.Name = "nmTo2";
            this.nmTo2.Size = new System.Drawing.Size(70, 20);
            this.nmTo2.TabIndex = 6;
            // 
            // nmTo3
            // 
            this.nmTo3.Location = new System.Drawing.Point(243, 80);
            this.nmTo3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmTo3.Name = "nmTo3";
            this.nmTo3.Size = new System.Drawing.Size(70, 20);
            this.nmTo3.TabIndex = 9;
            // 
            // nmTo4
            // 
            this.nmTo4.Location = new System.Drawing.Point(243, 106);
            this.nmTo4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmTo4.Name = "nmTo4";
            this.nmTo4.Size = new System.Drawing.Size(70, 20);
            this.nmTo4.TabIndex = 12;
            // 
            // nmTo5
            // 
            this.nmTo5.Location = new System.Drawing.Point(243, 132);
            this.nmTo5.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmTo5.Name = "nmTo5";
            this.nmTo5.Size = new System.Drawing.Size(70, 20);
            this.nmTo5.TabIndex = 15;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 195);
            this.lblInfo.MaximumSize = new System.Drawing.Size(420, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(36, 13);
            this.lblInfo.TabIndex = 16;
            this.lblInfo.Text = "lblInfo";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::ObsaTra.Properties.Resources.Speichern_On_16px;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(226, 258);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(98, 30);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "btnOk";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_16px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(330, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 30);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmSearchNetworks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 300);
            this.Controls.Add(this.tlpNetworks);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmSearchNetworks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmSearchNetworks";
            this.tlpNetworks.ResumeLayout(false);
            this.tlpNetworks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrom5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmTo5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Designer generierter Code

        private IContainer components = null;
        private TableLayoutPanel tlpNetworks;
        private Label lblSubnet;
        private Label lblFrom;
        private Label lblUntil;
        private TextBox edtSubnet1;
        private TextBox edtSubnet2;
        private TextBox edtSubnet3;
        private TextBox edtSubnet4;
        private TextBox edtSubnet5;
        private NumericUpDown nmFrom1;
        private NumericUpDown nmFrom2;
        private NumericUpDown nmFrom3;
        private NumericUpDown nmFrom4;
        private NumericUpDown nmFrom5;
        private NumericUpDown nmTo1;
        private NumericUpDown nmTo2;
        private NumericUpDown nmTo3;
        private NumericUpDown nmTo4;
        private NumericUpDown nmTo5;
        private Label lblInfo;
        private Button btnOk;
        private Button btnCancel;
    }
}
