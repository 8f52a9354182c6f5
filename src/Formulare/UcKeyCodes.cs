/*
 * A user control that lists access codes in a read-only grid, filtered by a user group picked from
 * a drop-down. The constructor adds a save/cancel bar, gets the access-code and user-group
 * controllers from the data loader, creates a "show all" sentinel group and then calls LoadData.
 * LoadData fills the drop-down with every group plus the sentinel and preselects the sentinel.
 * From then on, each selection change rebuilds the grid: the all-groups layout for the sentinel,
 * the single-group layout otherwise. Saving only calls the empty UpdateData and reports success.
 */
namespace ObsaTra.Formulare
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using SmartBase;
    using ObsaTra.Model;
    using ObsaTra.Model.DataCtl;
    using ObsaTra.Model.Data;
    using ObsaTra.Controls;
    using System.Linq;
    using System.Drawing;

    public class UcKeyCodes : SmartUserControl
    {
        private readonly AccessCodeCtl accessCodeCtl;
        private readonly UserGroupCtl userGroupCtl;
        /// <summary>
        /// Sentinel entry for "all groups", built with id int.MaxValue. It is recognised by
        /// reference comparison against SelectedItem, not by its id.
        /// </summary>
        private readonly UserGroup showAll;
        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private DataGridView dgvKeyCodes;
        private Label lblBenutzergruppe;
        private ComboBox drpUserGroup;

        public UcKeyCodes(FormConnector formConnector)
        {
            this.InitializeComponent();
            var ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += this.SaveData;
            ucSaveCancel.btnCancel.Click += this.Cancel;
            this.SetButtomControl(ucSaveCancel);
            ucSaveCancel.Dock = DockStyle.Bottom;
            this.SetFormConnector(formConnector);
            this.accessCodeCtl = this.GetDataLoader().GetAccessCodeCtl();
            this.userGroupCtl = this.GetDataLoader().GetUserGroupCtl();
      
            this.TranslateComponent();
            // Must exist before LoadData, which adds it to the drop-down and compares the
            // selection against it.
            showAll = new UserGroup(int.MaxValue);
            // LoadData always returns null, so SetEditable receives no product here.
            this.SetEditable(this.LoadData());
            this.DataValid();
        }

        #region implemented abstract members of SmartUserControl

        public override bool SaveData()
        {
            this.UpdateData();
            return true;
        }


        /// <summary>
        /// Always returns false, so this control never reports pending changes.
        /// </summary>
        internal override bool DataChanged()
        {
            this.UpdateData();
            return false;
        }

        protected override SmartProduct LoadData()
        {
            // Clearing first keeps repeated loads from duplicating the groups.
            this.drpUserGroup.Items.Clear();
            foreach (var userGroup in this.userGroupCtl.GetReservoir().GetSmartProducts())
            {
                this.drpUserGroup.Items.Add(userGroup);
            }
            this.drpUserGroup.Items.Add(showAll);
            
            // Preselecting the sentinel makes the first view list the codes of all groups.
            this.drpUserGroup.SelectedItem = showAll;;
            // Items show the value of their property named "DisplayMember".
            this.drpUserGroup.DisplayMember = "DisplayMember";
            
            if (drpUserGroup.SelectedItem == showAll)
            { DisplayAccesCodesAll();}
            else
            { DisplayAccesCodes();}
            
            this.SetVisible();
            return null;
        }


        #endregion

        #region private Methods

        #region Visible

        private void SetVisible()
        {
            this.SetComponentVisible(false);
        }

        #endregion

        /// <summary>
        /// Rebuilds the grid from scratch as two columns, user id and code, for the group chosen in
        /// the drop-down. Rows are sorted by user id.
        /// </summary>
        private void DisplayAccesCodes()
        {
            this.dgvKeyCodes.Rows.Clear();
            this.dgvKeyCodes.Columns.Clear();
            string column0=Ausgabetexte.Number;
            this.dgvKeyCodes.Columns.Add(column0, column0);
            this.dgvKeyCodes.Columns[0].Width = 50;
            string column1=Ausgabetexte.KeyCodes;
            this.dgvKeyCodes.Columns.Add(column1, column1);
            this.dgvKeyCodes.Columns[1].Width = 200;
            // The "as" cast passes null if the selected item is not a UserGroup.
            foreach (var accessCode in this.accessCodeCtl.GetAccessCodes(this.drpUserGroup.SelectedItem as UserGroup).OrderBy(ac=>ac.User.Id))
            {
                // Splits on double quotes and drops empty pieces; only the first piece is shown.
                // For example, a code of "\"1234\"" yields ["1234"] and shows 1234. A code made
                // only of quotes yields no pieces, and that user gets no row.
                var splitted = accessCode.Code.Split(new string[] { "\"" }, StringSplitOptions.RemoveEmptyEntries);
                if (splitted.Length != 0)
                {
                    this.dgvKeyCodes.Rows.Add(accessCode.User.Id, splitted[0]);
                }
                
            }
            this.dgvKeyCodes.Enabled = true;
            this.dgvKeyCodes.ReadOnly = true;
        }

        /// <summary>
        /// Three-column variant over every user's code, sorted by user id. Users whose UserGroup is
        /// null are left out.
        /// </summary>
        private void DisplayAccesCodesAll()
        {
            this.dgvKeyCodes.Rows.Clear();
            this.dgvKeyCodes.Columns.Clear();
            this.dgvKeyCodes.Columns.Add("Gruppe", "Gruppe");
            this.dgvKeyCodes.Columns[0].Width = 200;

            string column0=Ausgabetexte.Number;
            this.dgvKeyCodes.Columns.Add(column0, column0);
            this.dgvKeyCodes.Columns[1].Width = 50;
            string column1=Ausgabetexte.KeyCodes;
            this.dgvKeyCodes.Columns.Add(column1, column1);
            this.dgvKeyCodes.Columns[2].Width = 200;
            foreach (var accessCode in this.accessCodeCtl.GetAccessCodesWithUser().OrderBy(ac=>ac.User.Id))
            {
                var splitted = accessCode.Code.Split(new string[] { "\"" }, StringSplitOptions.RemoveEmptyEntries);
                if (splitted.Length != 0)
                {
                    if (accessCode.User.UserGroup != null)
                    {
                    this.dgvKeyCodes.Rows.Add(accessCode.User.UserGroup.DisplayMember, accessCode.User.Id, splitted[0]);
                    }
                }
            }
            // Any exception from setting the header is swallowed, leaving the header as "Gruppe".
            try{this.dgvKeyCodes.Columns[0].HeaderText = Ausgabetexte.UserGroup;}catch{}
            this.dgvKeyCodes.Enabled = true;
            this.dgvKeyCodes.ReadOnly = true;
        }

        /// <summary>
        /// Empty, so SaveData and DataChanged store nothing.
        /// </summary>
        protected override void UpdateData()
        {
           
        }

        private void TranslateComponent()
        {
        }

        #endregion

        /// <summary>
        /// Raised on each selection change, including the one LoadData makes programmatically. It
        /// re-renders the grid in the layout that matches the new selection.
        /// </summary>
        private void DrpUserGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (drpUserGroup.SelectedItem == showAll)
            {
                DisplayAccesCodesAll();
            }
            else
            {
                DisplayAccesCodes();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on explicit disposal, not during
            // finalization.
            if( disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.dgvKeyCodes = new System.Windows.Forms.DataGridView();
            this.lblBenutzergruppe = new System.Windows.Forms.Label();
            this.drpUserGroup = new System.Windows.Forms.ComboBox();
            this.tlpGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeyCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoScroll = true;
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGlobal.Controls.Add(this.dgvKeyCodes, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblBenutzergruppe, 0, 1);
            this.tlpGlobal.Controls.Add(this.drpUserGroup, 1, 1);
            this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 4;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(373, 332);
            this.tlpGlobal.TabIndex = 0;
            // 
            // dgvKeyCodes
            // 
            this.dgvKeyCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpGlobal.SetColumnSpan(this.dgvKeyCodes, 2);
            this.dgvKeyCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKeyCodes.Location = new System.Drawing.Point(3, 30);
            this.dgvKeyCodes.Name = "dgvKeyCodes";
            this.dgvKeyCodes.Size = new System.Drawing.Size(367, 279);
            this.dgvKeyCodes.TabIndex = 2;
            // 
            // lblBenutzergruppe
            // 
            this.lblBenutzergruppe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBenutzergruppe.AutoSize = true;
            this.lblBenutzergruppe.Location = new System.Drawing.Point(3, 7);
            this.lblBenutzergruppe.Name = "lblBenutzergruppe";
            this.lblBenutzergruppe.Size = new System.Drawing.Size(82, 13);
            this.lblBenutzergruppe.TabIndex = 0;
            this.lblBenutzergruppe.Text = "Benutzergruppe";
            // 
            // drpUserGroup
            // 
            this.drpUserGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpUserGroup.FormattingEnabled = true;
            this.drpUserGroup.Location = new System.Drawing.Point(91, 3);
            this.drpUserGroup.Name = "drpUserGroup";
            this.drpUserGroup.Size = new System.Drawing.Size(250, 21);
            this.drpUserGroup.TabIndex = 3;
            this.drpUserGroup.SelectedIndexChanged += new System.EventHandler(this.DrpUserGroup_SelectedIndexChanged);
            // 
            // UcKeyCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcKeyCodes";
            this.Size = new System.Drawing.Size(373, 332);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeyCodes)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
