/*
 * Lets the user pick one PwaDevice by drilling down from operator to location to device in a
 * single grid. PwaFilter holds the current level, the text filter and any chosen operator or
 * location, and it supplies the column headers and rows. The radio buttons choose the level and
 * rebuild the grid; the text box narrows the rows; Select either returns a device row or narrows
 * the filter and moves the radio to the next level. After the dialog closes with DialogResult.OK,
 * the caller reads the device through GetReturnValue. Refresh reloads the connection data and
 * starts a fresh filter.
 */
using ObsaTra.Model;
using ObsaTra.Model.PWA;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public class FrmPwaSelectObsatra : Form
    {
        /// <summary>
        /// Stays null unless a row holding a device is chosen, so it is null after Cancel.
        /// </summary>
        private PwaDevice returnValue = null;
        /// <summary>
        /// True while the radio handler clears txtFilter, so the resulting TextChanged only updates
        /// the filter and does not fill a grid that is about to be rebuilt.
        /// </summary>
        private bool noUpdateForm = false;

        /// <summary>
        /// Replaced by InitForm on every refresh, which drops any operator or location already
        /// chosen.
        /// </summary>
        private PwaFilter PwaFilter { get; set; }
        private PwaConnection PwaConnection { get; set; }
        string WikiPage = "WebAPP Anlage Auswählen";

        public FrmPwaSelectObsatra(PwaConnection pwaConnection)
        {
            InitializeComponent();
            PwaConnection = pwaConnection;
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.SetMainFrameMidScheme(pnlMain, null);
            FormUtils.SetMainFrameFooterScheme(pnlFooter, null);
            InitForm();
            // Checking the location radio raises its CheckedChanged event, which builds and fills
            // the grid for the first time; until then the grid has no columns.
            rdbtnLocation.Select();
        }

        private void InitForm()
        {
            TranslateComponent();
            PwaFilter = new PwaFilter(PwaConnection.PwaOperators);
        }

        /// <summary>
        /// F1 opens the help page and Escape cancels; the base call still runs for every key, so
        /// normal handling is kept.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1) { FormUtils.CalInfoPage(WikiPage); }
            if (keyData == Keys.Escape) { BtnCancel_Click(null, null); }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TranslateComponent()
        {
            this.Text = "ObsaTraConfigurator - Administration";
            btnSelect.Text = Ausgabetexte.Select;
            rdbtnOperator.Text = Ausgabetexte.API_Operator;
            rdbtnLocation.Text = Ausgabetexte.API_Location;
            rdbtnDevice.Text = Ausgabetexte.API_Device;
        }

        /// <summary>
        /// Replaces the grid with a new instance instead of clearing its columns, because the
        /// column headers change with the level. The old grid is cleared first and then removed and
        /// disposed through ClearAndDispose on the panel's controls.
        /// </summary>
        private void ResetGrid()
        {
            dtgrdDevices.DataSource = null;
            dtgrdDevices.Rows.Clear();
            dtgrdDevices = new DataGridView();
            dtgrdDevices.Dock = DockStyle.Fill;
            dtgrdDevices.EditMode = DataGridViewEditMode.EditProgrammatically;
            dtgrdDevices.MultiSelect = false;
            dtgrdDevices.AllowUserToAddRows = false;
            dtgrdDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dtgrdDevices.MouseDoubleClick += new MouseEventHandler(DtgrdDevices_MouseDoubleClick);
            FormUtils.ClearAndDispose(pnlDevices.Controls);
            pnlDevices.Controls.Add(dtgrdDevices);
        }

        /// <summary>
        /// Only builds the column; FillGrid writes cells by index 0 to 9, so the order in which
        /// InitGrid adds columns must match Data01 to Data10.
        /// </summary>
        private DataGridViewTextBoxColumn AddColumn(string header, string name, DataGridViewAutoSizeColumnMode mode = DataGridViewAutoSizeColumnMode.DisplayedCells)
        {
            return new DataGridViewTextBoxColumn { HeaderText = header, DataPropertyName = name, AutoSizeMode = mode };
        }

        private void InitGrid()
        {
            // Columns are defined by hand, and their headers come from PwaFilter for the current
            // level, so this must run after the level is set and before FillGrid.
            dtgrdDevices.AutoGenerateColumns = false;

            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader01, "Field1"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader02, "Field2"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader03, "Field3"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader04, "Field4"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader05, "Field5"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader06, "Field6"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader07, "Field7"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader08, "Field8"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader09, "Field9"));
            dtgrdDevices.Columns.Add(AddColumn(PwaFilter.DataHeader10, "Field10"));
        }

        /// <summary>
        /// Each row keeps its PwaFilterData in Tag, which BtnSelect_Click reads back; CreateCells
        /// needs the columns from InitGrid to already exist.
        /// </summary>
        private void FillGrid()
        {
            dtgrdDevices.Rows.Clear();
            foreach (var data in PwaFilter.GetFilterdData())
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Tag = data;
                row.CreateCells(dtgrdDevices);
                row.Cells[0].Value = data.Data01;
                row.Cells[1].Value = data.Data02;
                row.Cells[2].Value = data.Data03;
                row.Cells[3].Value = data.Data04;
                row.Cells[4].Value = data.Data05;
                row.Cells[5].Value = data.Data06;
                row.Cells[6].Value = data.Data07;
                row.Cells[7].Value = data.Data08;
                row.Cells[8].Value = data.Data09;
                row.Cells[9].Value = data.Data10;
                dtgrdDevices.Rows.Add(row);
            }
            InitChkBoxen();
        }

        private void InitChkBoxen()
        {
            // Setting Checked to true fires the CheckedChanged handlers, which act only when the
            // box is unchecked.
            if (PwaFilter.FilterOperator != null) { chkbxOperator.Text = Ausgabetexte.API_Operator + " " + PwaFilter.FilterOperator.Name; chkbxOperator.Checked = true; }
            if (PwaFilter.FilterLocation != null) { chkbxLocation.Checked = true; chkbxLocation.Text = Ausgabetexte.API_Location + " " + PwaFilter.FilterLocation.Name; }

            // A box is shown only while its operator or location filter is set.
            chkbxOperator.Visible = PwaFilter.FilterOperator != null;
            chkbxLocation.Visible = PwaFilter.FilterLocation != null;
        }

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            PwaDevice device = null;
            PwaOperator op = null;
            PwaLocation loc = null;

            // MultiSelect is off, so the only case handled is a single selected row.
            if (dtgrdDevices.SelectedRows != null && dtgrdDevices.SelectedRows.Count == 1)
            {
                var row = dtgrdDevices.SelectedRows[0];
                if (row.Tag != null)
                {
                    var data = row.Tag as PwaFilterData;
                    op = data.PwaOperator;
                    loc = data.PwaLocation;
                    device = data.PwaDevice;
                }
            }

            // A row with a device ends the dialog at once with OK.
            if (device != null) { returnValue = device; DialogResult = DialogResult.OK; Close(); return; }

            // Otherwise narrows the filter to the row's operator and location, both null when no
            // row was selected.
            PwaFilter.SetFilter(op, loc);

            // Selecting the next radio raises CheckedChanged, which rebuilds the grid: a row with
            // a location moves to devices, a row with only an operator moves to locations.
            if (loc != null) { rdbtnDevice.Select(); return; }
            if (op != null) { rdbtnLocation.Select(); return; }
        }

        internal PwaDevice GetReturnValue()
        {
            return returnValue;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void TxtFilter_TextChanged(object sender, EventArgs e)
        {
            // The filter text is always stored, even while noUpdateForm suppresses the grid
            // refill.
            PwaFilter.SetFilter(txtFilter.Text);
            if (!noUpdateForm) { FillGrid(); SetSearchImage(); }
        }

        /// <summary>
        /// Shared by all three radios and also called directly with null arguments, so it reads the
        /// current Checked states rather than the sender.
        /// </summary>
        private void RdbtnOpDeLo_CheckedChanged(object sender, EventArgs e)
        {
            noUpdateForm = true;

            if (rdbtnOperator.Checked)
            {
                PwaFilter.SetOperatorOn();
                PwaFilter.SetFilter("");
                // Clearing the text raises TxtFilter_TextChanged, which noUpdateForm reduces to a
                // filter update.
                txtFilter.Text = "";
            }

            if (rdbtnLocation.Checked)
            {
                PwaFilter.SetLocationOn();
                PwaFilter.SetFilter("");
                txtFilter.Text = "";
            }

            if (rdbtnDevice.Checked)
            {
                PwaFilter.SetDeviceOn();
                PwaFilter.SetFilter("");
                txtFilter.Text = "";
            }

            noUpdateForm = false;
            // Order matters: a new grid, then columns with the new level's headers, then rows,
            // then the search icon.
            ResetGrid();
            InitGrid();
            FillGrid();
            SetSearchImage();
        }

        private void SetSearchImage()
        {
            if (txtFilter.Text.Length == 0) { pbxSerach.Image = Util.GetResourcesImageByName("Search_16px"); return; }
            pbxSerach.Image = Util.GetResourcesImageByName("Search_Cancel_16px");
        }

        private void ChkbxOperator_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking drops both operator and location. If operator mode is already active,
            // selecting its radio would raise no event, so the grid is rebuilt directly; otherwise
            // selecting the radio triggers the rebuild. The cast chooses the operator overload of
            // SetFilter for a null argument.
            if (!chkbxOperator.Checked) { PwaFilter.SetFilter((PwaOperator)null, null); if (rdbtnOperator.Checked) { RdbtnOpDeLo_CheckedChanged(null, null); } else { rdbtnOperator.Select(); } }
        }

        private void ChkbxLocation_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the operator filter and drops only the location, then rebuilds at the location
            // level the same way.
            if (!chkbxLocation.Checked) { PwaFilter.SetFilter(PwaFilter.FilterOperator, null); if (rdbtnLocation.Checked) { RdbtnOpDeLo_CheckedChanged(null, null); } else { rdbtnLocation.Select(); } }
        }

        private void DtgrdDevices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BtnSelect_Click(null, null);
        }

        /// <summary>
        /// Awaits the reload, then builds a new filter and rebuilds the current level; a result
        /// other than the Ok text is shown as an error after the grid is redrawn.
        /// </summary>
        private async void BtnRefresh_ClickAsync(object sender, EventArgs e)
        {
            var erg = await PwaConnection.LoadDataAsync();
            ResetGrid();
            InitForm();
            RdbtnOpDeLo_CheckedChanged(null, null);
            if (!Ausgabetexte.Ok.Equals(erg)) FormUtils.ShowError(erg);
        }

        private void pbxSerach_Click(object sender, EventArgs e)
        {
            // With empty text the icon only focuses the box; otherwise clearing the text raises
            // TextChanged, which refills the grid.
            if (txtFilter.Text.Length == 0) { txtFilter.Focus(); return; }
            pbxSerach.Image = Util.GetResourcesImageByName("Search_16px");
            txtFilter.Text = "";
        }

        #region Vom Designer generiert

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Panel pnlFooter;
        public Button btnSelect;
        public Button btnCancel;
        private Panel pnlMain;
        private TextBox txtFilter;
        private GroupBox grbOpDeLo;
        private RadioButton rdbtnOperator;
        private RadioButton rdbtnDevice;
        private RadioButton rdbtnLocation;
        private Panel pnlDevices;
        /// <summary>
        /// The designer creates this grid, but ResetGrid replaces it, so the designer instance is
        /// used only until the first reset.
        /// </summary>
        private DataGridView dtgrdDevices;
        private CheckBox chkbxLocation;
        private CheckBox chkbxOperator;
        private Button btnRefresh;
        private PictureBox pbxSerach;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFooter = new Panel();
            this.btnSelect = new Button();
            this.btnCancel = new Button();
            this.pnlMain = new Panel();
            this.btnRefresh = new Button();
            this.chkbxLocation = new CheckBox();
            this.chkbxOperator = new CheckBox();
            this.pnlDevices = new Panel();
            this.dtgrdDevices = new DataGridView();
            this.grbOpDeLo = new GroupBox();
            this.rdbtnOperator = new RadioButton();
            this.rdbtnDevice = new RadioButton();
            this.rdbtnLocation = new RadioButton();
            this.txtFilter = new TextBox();
            this.pbxSerach = new PictureBox();
            this.pnlFooter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrdDevices)).BeginInit();
            this.grbOpDeLo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSerach)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnSelect);
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 487);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1077, 52);
            this.pnlFooter.TabIndex = 29;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = AnchorStyles.Left;
            this.btnSelect.AutoSize = true;
            this.btnSelect.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSelect.Image = Properties.Resources.Speichern_On_32px;
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(3, 7);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(110, 38);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "btnSelect";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.Abbruch_On_32px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(960, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(114, 36);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.btnRefresh);
            this.pnlMain.Controls.Add(this.pbxSerach);
            this.pnlMain.Controls.Add(this.chkbxLocation);
            this.pnlMain.Controls.Add(this.chkbxOperator);
            this.pnlMain.Controls.Add(this.pnlDevices);
            this.pnlMain.Controls.Add(this.grbOpDeLo);
            this.pnlMain.Controls.Add(this.txtFilter);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1074, 487);
            this.pnlMain.TabIndex = 47;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = Properties.Resources.Refresh_16px;
            this.btnRefresh.Location = new System.Drawing.Point(1033, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(32, 31);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_ClickAsync);
            // 
            // chkbxLocation
            // 
            this.chkbxLocation.AutoSize = true;
            this.chkbxLocation.Location = new System.Drawing.Point(431, 35);
            this.chkbxLocation.Name = "chkbxLocation";
            this.chkbxLocation.Size = new System.Drawing.Size(96, 17);
            this.chkbxLocation.TabIndex = 10;
            this.chkbxLocation.Text = "chkbxLocation";
            this.chkbxLocation.UseVisualStyleBackColor = true;
            this.chkbxLocation.Visible = false;
            this.chkbxLocation.CheckedChanged += new System.EventHandler(this.ChkbxLocation_CheckedChanged);
            // 
            // chkbxOperator
            // 
            this.chkbxOperator.AutoSize = true;
            this.chkbxOperator.Location = new System.Drawing.Point(431, 12);
            this.chkbxOperator.Name = "chkbxOperator";
            this.chkbxOperator.Size = new System.Drawing.Size(96, 17);
            this.chkbxOperator.TabIndex = 9;
            this.chkbxOperator.Text = "chkbxOperator";
            this.chkbxOperator.UseVisualStyleBackColor = true;
            this.chkbxOperator.Visible = false;
            this.chkbxOperator.CheckedChanged += new System.EventHandler(this.ChkbxOperator_CheckedChanged);
            // 
            // pnlDevices
            // 
            this.pnlDevices.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlDevices.Controls.Add(this.dtgrdDevices);
            this.pnlDevices.Location = new System.Drawing.Point(12, 88);
            this.pnlDevices.Name = "pnlDevices";
            this.pnlDevices.Size = new System.Drawing.Size(1054, 391);
            this.pnlDevices.TabIndex = 7;
            // 
            // dtgrdDevices
            // 
            this.dtgrdDevices.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dtgrdDevices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgrdDevices.Location = new System.Drawing.Point(0, 0);
            this.dtgrdDevices.MultiSelect = false;
            this.dtgrdDevices.Name = "dtgrdDevices";
            this.dtgrdDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgrdDevices.Size = new System.Drawing.Size(1054, 391);
            this.dtgrdDevices.TabIndex = 7;
            this.dtgrdDevices.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DtgrdDevices_MouseDoubleClick);
            // 
            // grbOpDeLo
            // 
            this.grbOpDeLo.AutoSize = true;
            this.grbOpDeLo.Controls.Add(this.rdbtnOperator);
            this.grbOpDeLo.Controls.Add(this.rdbtnDevice);
            this.grbOpDeLo.Controls.Add(this.rdbtnLocation);
            this.grbOpDeLo.Location = new System.Drawing.Point(13, 3);
            this.grbOpDeLo.Name = "grbOpDeLo";
            this.grbOpDeLo.Size = new System.Drawing.Size(412, 55);
            this.grbOpDeLo.TabIndex = 4;
            this.grbOpDeLo.TabStop = false;
            // 
            // rdbtnOperator
            // 
            this.rdbtnOperator.AutoSize = true;
            this.rdbtnOperator.Location = new System.Drawing.Point(17, 19);
            this.rdbtnOperator.Name = "rdbtnOperator";
            this.rdbtnOperator.Size = new System.Drawing.Size(90, 17);
            this.rdbtnOperator.TabIndex = 1;
            this.rdbtnOperator.TabStop = true;
            this.rdbtnOperator.Text = "rdbtnOperator";
            this.rdbtnOperator.UseVisualStyleBackColor = true;
            this.rdbtnOperator.CheckedChanged += new System.EventHandler(this.RdbtnOpDeLo_CheckedChanged);
            // 
            // rdbtnDevice
            // 
            this.rdbtnDevice.AutoSize = true;
            this.rdbtnDevice.Location = new System.Drawing.Point(311, 19);
            this.rdbtnDevice.Name = "rdbtnDevice";
            this.rdbtnDevice.Size = new System.Drawing.Size(83, 17);
            this.rdbtnDevice.TabIndex = 3;
            this.rdbtnDevice.TabStop = true;
            this.rdbtnDevice.Text = "rdbtnDevice";
            this.rdbtnDevice.UseVisualStyleBackColor = true;
            this.rdbtnDevice.CheckedChanged += new System.EventHandler(this.RdbtnOpDeLo_CheckedChanged);
            // 
            // rdbtnLocation
            // 
            this.rdbtnLocation.AutoSize = true;
            this.rdbtnLocation.Location = new System.Drawing.Point(152, 19);
            this.rdbtnLocation.Name = "rdbtnLocation";
            this.rdbtnLocation.Size = new System.Drawing.Size(90, 17);
            this.rdbtnLocation.TabIndex = 2;
            this.rdbtnLocation.TabStop = true;
            this.rdbtnLocation.Text = "rdbtnLocation";
            this.rdbtnLocation.UseVisualStyleBackColor = true;
            this.rdbtnLocation.CheckedChanged += new System.EventHandler(this.RdbtnOpDeLo_CheckedChanged);
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtFilter.Location = new System.Drawing.Point(43, 62);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(1022, 20);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.TextChanged += new System.EventHandler(this.TxtFilter_TextChanged);
            // 
            // pbxSerach
            // 
            this.pbxSerach.Image = Properties.Resources.Search_16px;
            this.pbxSerach.Location = new System.Drawing.Point(16, 62);
            this.pbxSerach.Name = "pbxSerach";
            this.pbxSerach.Size = new System.Drawing.Size(24, 20);
            this.pbxSerach.TabIndex = 3;
            this.pbxSerach.TabStop = false;
            this.pbxSerach.Click += new System.EventHandler(this.pbxSerach_Click);
            // 
            // FrmPwaSelectObsatra
            // 
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1077, 539);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.Name = "FrmPwaSelectObsatra";
            this.Text = "Form1";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgrdDevices)).EndInit();
            this.grbOpDeLo.ResumeLayout(false);
            this.grbOpDeLo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSerach)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Vom Windows Form-Designer generierter Code

        #endregion Vom Designer generiert
    }
}
