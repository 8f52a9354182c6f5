using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Page of one waiter lock of the module: its index and default user; the time-dependent default
    /// users are edited in FrmDefaultUsers.
    /// </summary>
    public class UcWaiterLockButton : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly LockCtl lockCtl;
        private readonly UserCtl userCtl;
        private Lock cloneLock;
        private User noUser;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblLockIndex;
        private NumericUpDown nmLockIndex;
        private Label lblDefaultUser;
        private ComboBox drpDefaultUser;
        private Button btnDefaultUsers;

        public UcWaiterLockButton(FormConnector formConnector)
        {
            InitializeComponent();

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.Text);
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            SetFormConnector(formConnector);
            lockCtl = GetDataLoader().GetLockCtl();
            userCtl = GetDataLoader().GetUserCtl();
            TranslateComponent();
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneLock == null || !ucSaveCancelDelete.btnDelete.Visible)
            {
                return;
            }
            if (FormUtils.AskDelete(Ausgabetexte.Lock, lockCtl, cloneLock) && lockCtl.Delete(cloneLock, null))
            {
                cloneLock = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    SetVisible(false);
                }
            }
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetVisible(true);
            SetEditable(LoadData());
            DisplayData();
        }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
            ucSaveCancelDelete?.SetButtonFooter(cloneLock != null, state);
        }

        private void SetVisible(bool visible)
        {
            tlpGlobal.Visible = visible;
            ucSaveCancelDelete.SetButtonFooter(cloneLock != null, NewEntryMode);
            ucSaveCancelDelete.SetDeleteVisible(visible && cloneLock != null && !cloneLock.IsMainLockOfModule());
            SetComponentVisible(false);
        }

        internal override void ResetData()
        {
            SetNewEditMode(false);
            base.ResetData();
        }

        public override bool SaveData()
        {
            UpdateData();
            if (!DataValid())
            {
                return false;
            }
            bool saveSuccessfull = NewEntryMode ? lockCtl.Insert(cloneLock) : lockCtl.Update(cloneLock, cloneLock.DBKey);
            if (!saveSuccessfull)
            {
                return false;
            }
            SmartProduct smartProduct = lockCtl.GetReservoir().GetSmartProduct(cloneLock.DBKey, true);
            FormConnector.SetSmartProductPreset(smartProduct);
            if (NewEntryMode)
            {
                cloneLock = null;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), smartProduct);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
            }
            else
            {
                FormConnector.Update(smartProduct);
            }
            ResetData();
            return true;
        }

        protected override bool DataValid()
        {
            if (cloneLock == null)
            {
                return true;
            }
            if (NewEntryMode && lockCtl.GetReservoir().GetSmartProduct(cloneLock.DBKey, false) != null)
            {
                FormUtils.ShowError(Ausgabetexte.ValueAlredyExistsFor.Replace("{0}", cloneLock.LockIndex.ToString()).Replace("{1}", Ausgabetexte.Lock));
                return false;
            }
            return true;
        }

        protected override SmartProduct LoadData()
        {
            short moduleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
            if (NewEntryMode)
            {
                int nextIndex = lockCtl.GetLocks(moduleNr).Where(l => l.Type == LockTypeEnum.LOCK_TYPE_ONBOARD)
                    .Select(l => l.LockIndex + 1).DefaultIfEmpty(0).Max();
                cloneLock = new Lock(moduleNr, LockTypeEnum.LOCK_TYPE_ONBOARD, nextIndex);
                nmLockIndex.Enabled = true;
            }
            else
            {
                SmartProductCompare = lockCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, false);
                cloneLock = Lock.Clone(SmartProductCompare as Lock);
                nmLockIndex.Enabled = false;
                if (cloneLock == null)
                {
                    SetVisible(false);
                    return null;
                }
            }
            InitFormComponendTracker();
            return cloneLock;
        }

        protected override void DisplayData()
        {
            if (cloneLock == null)
            {
                return;
            }
            FormUtils.SetNmValue(nmLockIndex, cloneLock.LockIndex);
            noUser = userCtl.GetNoUserUsed();
            drpDefaultUser.Items.Clear();
            drpDefaultUser.Items.Add(noUser);
            drpDefaultUser.Items.AddRange(GetDataLoader().GetUserGroupCtl().GetUserAvailableForLock().ToArray());
            drpDefaultUser.DisplayMember = "DisplayMember";
            drpDefaultUser.SelectedItem = cloneLock.DefaultUser == null ? noUser
                : (object)userCtl.GetReservoir().GetSmartProduct(cloneLock.DefaultUser.DBKey, false) ?? noUser;
            btnDefaultUsers.Enabled = !NewEntryMode && GetDataLoader().GetDefaultUserCtl() != null;
            ucSaveCancelDelete.SetDeleteVisible(ucSaveCancelDelete.Visible && !cloneLock.IsMainLockOfModule());
        }

        protected override void UpdateData()
        {
            if (cloneLock == null)
            {
                return;
            }
            cloneLock.LockIndex = decimal.ToInt32(nmLockIndex.Value);
            User selectedUser = drpDefaultUser.SelectedItem as User;
            cloneLock.SetDefaultUser(selectedUser == null || selectedUser == noUser ? null : selectedUser);
            CheckFormComponendTracker();
        }

        internal override bool DataChanged()
        {
            if (cloneLock == null)
            {
                return false;
            }
            UpdateData();
            return !cloneLock.Equals(SmartProductCompare);
        }

        private void BtnDefaultUsers_Click(object sender, EventArgs e)
        {
            using (FrmDefaultUsers frmDefaultUsers = new FrmDefaultUsers(cloneLock))
            {
                frmDefaultUsers.ShowDialog(this);
            }
        }

        private void TranslateComponent()
        {
            lblLockIndex.Text = Ausgabetexte.Lock;
            lblDefaultUser.Text = Ausgabetexte.DefaultUser;
            btnDefaultUsers.Text = Ausgabetexte.DefaultUser + " ...";
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(nmLockIndex, lblLockIndex, cloneLock.LockIndex);
            formComponentTracker.InitComponentString(drpDefaultUser, lblDefaultUser, cloneLock.DefaultUser?.DisplayMember ?? "");
        }

        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneLock == null)
            {
                return;
            }
            formComponentTracker.SetColorIfChangedInt(nmLockIndex, lblLockIndex, cloneLock.LockIndex);
            formComponentTracker.SetColorIfChangedString(drpDefaultUser, lblDefaultUser, cloneLock.DefaultUser?.DisplayMember ?? "");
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
            tlpGlobal = new TableLayoutPanel();
            lblLockIndex = new Label { Anchor = AnchorStyles.Left, AutoSize = true, Name = "lblLockIndex" };
            nmLockIndex = new NumericUpDown { Anchor = AnchorStyles.Left, Maximum = 255, Name = "nmLockIndex", Size = new Size(101, 20) };
            lblDefaultUser = new Label { Anchor = AnchorStyles.Left, AutoSize = true, Name = "lblDefaultUser" };
            drpDefaultUser = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "drpDefaultUser", Size = new Size(250, 21) };
            btnDefaultUsers = new Button { AutoSize = true, Name = "btnDefaultUsers" };
            btnDefaultUsers.Click += BtnDefaultUsers_Click;
            tlpGlobal.SuspendLayout();
            SuspendLayout();
            tlpGlobal.AutoSize = true;
            tlpGlobal.ColumnCount = 2;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.Controls.Add(lblLockIndex, 0, 0);
            tlpGlobal.Controls.Add(nmLockIndex, 1, 0);
            tlpGlobal.Controls.Add(lblDefaultUser, 0, 1);
            tlpGlobal.Controls.Add(drpDefaultUser, 1, 1);
            tlpGlobal.Controls.Add(btnDefaultUsers, 1, 2);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 3;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpGlobal);
            Name = "UcWaiterLockButton";
            Size = new Size(467, 130);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
