/*
 * Lets the user assign a CAN bus domain to each module, next to a cloned copy of the module
 * record. The constructor wires the save/cancel bar and header, gets the module and domain-name
 * controllers, then calls LoadData, which clones the module and fills the grid with one row per
 * module. SaveData writes the clone back, then replaces every stored domain assignment with the
 * grid rows, creating a placeholder domain name for any unknown domain number, and sets the main
 * form's reboot flag. DataChanged compares the clone and the grid rows with stored data, and the
 * dataChanged flag forces true once any cell edit has begun.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Reservoir;
using ObsaTra.DataManager;
using ObsaTra.Properties;

namespace ObsaTra.Formulare
{
    public class UcModuleDomainRelation : SmartUserControl
    {
        private ModuleCtl moduleCtl;
        /// <summary>
        /// Working copy that edits go into; it is written back in SaveData and compared with the
        /// stored module in DataChanged.
        /// </summary>
        private Module cloneModuleDaten;
        private CanDomainNameCtl canDomainNameCtl;
        /// <summary>
        /// Set when a grid cell edit begins, cleared by LoadData and by a successful save.
        /// </summary>
        private bool dataChanged;
        private FrmMain MyMain;
        private IContainer components;
        private Label lblDomains;
        private DataGridView dtgrdDomains;
        private Button btnAddDomain;

        public UcModuleDomainRelation(FormConnector formConnector, FrmMain frmMain) : base()
        {
            InitializeComponent();
            MyMain = frmMain;
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.BtnSave.Click += delegate { this.SaveData(); };
            ucSaveCancel.BtnCancel.Click += delegate { Cancel(null, null); };
            ucSaveCancel.Dock = DockStyle.Top;
            this.SetButtomControl(ucSaveCancel);
            UcHeader uc = new UcHeader();
            uc.Dock = DockStyle.Top;
            uc.SetNewEditModeAvailable(false);
            uc.SetHeaderText(formConnector.Text);
            this.SetTopControl(uc);
            this.SetFormConnector(formConnector);
            moduleCtl = GetDataLoader().GetModuleCtl(false);
            canDomainNameCtl = GetDataLoader().GetCanDomainNameCtl();
            this.TranslateComponent();
            // Runs last because it needs the controllers fetched above.
            LoadData();
        }

        public override Boolean SaveData()
        {
            // The return value reflects only this module update; the domain rewrite below does not
            // affect it.
            Boolean success = moduleCtl.Update(cloneModuleDaten, cloneModuleDaten.DBKey);
            List<CanDomain> newCanDomains = GetNewCanDomains();
            CanDomainCtl canDomainCtl = GetDataLoader().GetCanDomainCtl();
            if (canDomainCtl != null)
            {
                // Copied into an array first so that deleting does not change the collection being
                // enumerated.
                foreach (CanDomain canDomain in canDomainCtl.GetReservoir().GetSmartProducts().ToArray())
                {
                    canDomainCtl.Delete(canDomain);
                }
                foreach (CanDomain canDomain in GetNewCanDomains())
                {
                    // Int32.MinValue is the "not assigned" choice from GetBusDomains, so such a
                    // module's stored row is deleted above and not reinserted.
                    if (canDomain.BusDomain != Int32.MinValue)
                    {
                        // For example, a row set to domain 7 with no stored name first inserts a
                        // name "New Domain 7", then the assignment.
                        if (canDomainNameCtl.GetReservoir().GetSmartProduct(new DBKey(canDomain.BusDomain), true) == null)
                        {
                            CanDomainName canDomainName = new CanDomainName(canDomain.BusDomain);
                            canDomainName.Name = "New Domain " + canDomain.BusDomain;
                            GetDataLoader().GetCanDomainNameCtl().Insert(canDomainName);
                        }
                        canDomainCtl.Insert(canDomain);
                    }
                }

                // Set whenever a domain controller exists, even if no assignment changed.
                MyMain.reboot = true;
            }

            SetStateSaveData(success);
            // Stays true after a failed update, so the form still counts as changed.
            dataChanged = !success;
            return success;
        }

        protected override void UpdateData()
        {
        }

        internal override bool DataChanged()
        {
            SmartProduct smartProduct = moduleCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true);
            LogWriter.Instance.Log(MessageType.INFO, "old: ", smartProduct);
            LogWriter.Instance.Log(MessageType.INFO, "new: ", cloneModuleDaten);
            // Any begun cell edit counts as a change without comparing values.
            if (dataChanged)
            {
                return true;
            }
            if (cloneModuleDaten.Equals(smartProduct))
            {
                if(!dtgrdDomains.Visible) {
                    return false;
                }
                BindingList<CanDomain> domains = dtgrdDomains.DataSource as BindingList<CanDomain>;
                if (domains == null)
                {
                    return false;
                }
                List<SmartProduct> canDomains = new List<SmartProduct>();
                foreach (CanDomain canDomain in domains)
                {
                    // Unassigned rows are dropped, matching SaveData, which never stores them.
                    if (canDomain.BusDomain != Int32.MinValue)
                    {
                        canDomains.Add(canDomain);
                    }
                }
                return (!Util.EqualList(
                    (SmartReservoir)GetDataLoader().GetCanDomainCtl().GetReservoir(),
                    canDomains
                    ));
            }
            return true;
        }

        private List<CanDomain> GetNewCanDomains()
        {
            List<CanDomain> list = new List<CanDomain>();
            // A hidden grid yields an empty list, so SaveData then deletes all assignments and
            // inserts none.
            if (dtgrdDomains.Visible)
            {
                BindingList<CanDomain> domains = dtgrdDomains.DataSource as BindingList<CanDomain>;
                if (domains != null)
                {
                    foreach (CanDomain canDomain in domains)
                    {
                        list.Add(canDomain);
                    }
                }
            }
            return list;
        }

        protected override SmartProduct LoadData()
        {
            // Cloned so edits do not touch the reservoir's object until Update is called.
            cloneModuleDaten = Module.Clone(moduleCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true));
            // Without a domain controller the grid is never filled.
            if (GetDataLoader().GetCanDomainCtl() != null)
            {
                FillDomainGrid();
            }
            dataChanged = false;
            return cloneModuleDaten;
        }

        private void FillDomainGrid()
        {
            List<CanDomain> domains = new List<CanDomain>();
            foreach (ObsaTraModule module in DataLoaderFactory.Instance.GetModuls())
            {
                CanDomain canDomain = new CanDomain(module.Number);
                // Each row starts with the domain currently stored for that module number.
                canDomain.BusDomain = GetDataLoader().GetCanDomainCtl().GetDomain(module.Number);
                domains.Add(canDomain);
            }

            dtgrdDomains.DataSource = new BindingList<CanDomain>(domains);
            dtgrdDomains.AutoGenerateColumns = false;
            dtgrdDomains.AutoSize = true;
            dtgrdDomains.ScrollBars = ScrollBars.Both;
            // Columns are cleared before adding so that refilling after the popup does not
            // duplicate them.
            dtgrdDomains.Columns.Clear();
            dtgrdDomains.Columns.Add(FormUtils.NewLableBox(Ausgabetexte.Modul, "ModuleId", 80));
            // The combo's values are bus domain numbers, shown with the names from GetBusDomains.
            dtgrdDomains.Columns.Add(FormUtils.NewComboBox(Ausgabetexte.CanDomain, "BusDomain", GetBusDomains(), 300));
            // Entering a cell starts editing at once, which fires CellBeginEdit and marks the data
            // as changed.
            dtgrdDomains.EditMode = DataGridViewEditMode.EditOnEnter;
            dtgrdDomains.ReadOnly = false;
            dtgrdDomains.Enabled = true;
            dtgrdDomains.TabStop = false;
            dtgrdDomains.BorderStyle = BorderStyle.None;
            dtgrdDomains.AllowUserToAddRows = false;
        }

        private static Dictionary<int, string> GetBusDomains()
        {
            Dictionary<int, string> domains = new Dictionary<int, string>();
            foreach (CanDomainName canDomainName in DataLoaderFactory.Instance.GetDataLoader().GetCanDomainNameCtl().GetReservoir().GetSmartProducts())
            {
                // The first name for a number wins, and MinValue is skipped here so it is added
                // once below with the "not assigned" text.
                if (!domains.ContainsKey(canDomainName.BusDomain) && canDomainName.BusDomain != Int32.MinValue)
                {
                    domains.Add(canDomainName.BusDomain, canDomainName.DisplayMember);
                }
            }
            domains.Add(Int32.MinValue, Ausgabetexte.NotAssigned);
            return domains;
        }

        private void TranslateComponent()
        {
            lblDomains.Text = Ausgabetexte.CanDomain;
        }

        private void BtnAddDomain_Click(object sender, EventArgs e)
        {
            UcCanDomainName ucCanDomainName = new UcCanDomainName();
            Form popup = new Auswahllisten_und_Forms.SscPopupForm(this.MyForm.Icon, Ausgabetexte.CanDomain, ucCanDomainName);
            if (popup.ShowDialog(this) == DialogResult.OK)
            {
                // Rebuilds rows from stored assignments, so combo choices not yet saved are
                // replaced.
                FillDomainGrid();
            }
            return;
        }

        private void DtgrdDomains_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The event's Cancel is left unset, so the edit goes ahead.
            dataChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDomains = new Label();
            this.dtgrdDomains = new DataGridView();
            this.btnAddDomain = new Button();
            ((ISupportInitialize)(this.dtgrdDomains)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDomains
            // 
            this.lblDomains.AutoSize = true;
            this.lblDomains.Location = new Point(17, 21);
            this.lblDomains.Margin = new Padding(3, 8, 3, 0);
            this.lblDomains.Name = "lblDomains";
            this.lblDomains.Size = new Size(58, 13);
            this.lblDomains.TabIndex = 47;
            this.lblDomains.Text = "lblDomains";
            // 
            // dtgrdDomains
            // 
            this.dtgrdDomains.AllowUserToResizeColumns = false;
            this.dtgrdDomains.AllowUserToResizeRows = false;
            this.dtgrdDomains.BorderStyle = BorderStyle.None;
            this.dtgrdDomains.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgrdDomains.Location = new Point(81, 21);
            this.dtgrdDomains.Name = "dtgrdDomains";
            this.dtgrdDomains.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dtgrdDomains.ScrollBars = ScrollBars.Vertical;
            this.dtgrdDomains.Size = new Size(548, 327);
            this.dtgrdDomains.TabIndex = 48;
            this.dtgrdDomains.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.DtgrdDomains_CellBeginEdit);
            // 
            // btnAddDomain
            // 
            this.btnAddDomain.BackgroundImage = Resources.Add_On_16px;
            this.btnAddDomain.BackgroundImageLayout = ImageLayout.None;
            this.btnAddDomain.Location = new Point(635, 21);
            this.btnAddDomain.Name = "btnAddDomain";
            this.btnAddDomain.Size = new Size(83, 23);
            this.btnAddDomain.TabIndex = 49;
            this.btnAddDomain.Text = "Domain";
            this.btnAddDomain.TextAlign = ContentAlignment.MiddleRight;
            this.btnAddDomain.UseVisualStyleBackColor = true;
            this.btnAddDomain.Click += new EventHandler(this.BtnAddDomain_Click);
            // 
            // UcCanDomain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnAddDomain);
            this.Controls.Add(this.dtgrdDomains);
            this.Controls.Add(this.lblDomains);
            this.Name = "UcCanDomain";
            this.Size = new Size(733, 375);
            ((ISupportInitialize)(this.dtgrdDomains)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
