/*
 * Shows and edits the active module's basic settings: name, language, working mode, the default
 * user of the module's main lock, time zone and the admin access code. The constructor docks a
 * save bar and a header into the host form and fetches the data controllers. LoadData then clones
 * the stored module, main lock and access code into fields that the controls display. UpdateData
 * copies control values back onto those clones, DataValid checks them, and SaveData writes the
 * module, lock and code through their controllers. With argFirstCall set, the constructor first
 * seeds default settings and a first user, initialises module and lock, and saves without reading
 * the controls.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Edits live only in the clone fields until SaveData hands them to the controllers.
    /// </summary>
    public class UcBasicSettingsInit : SmartUserControl
    {
        #region Fields

        /// <summary>
        /// Working-mode selector chosen by the data loader's major version; LoadData fills
        /// drpWorkingMode from it.
        /// </summary>
        private readonly Selector betriebsmodus;
        private readonly LockCtl locksCtl;
        private readonly ModuleCtl moduleCtl;
        private readonly UserCtl usersCtl;
        private readonly UserGroupCtl userGroupCtl;
        private readonly GlobalSettingsCtl globalSettingsCtl;
        private readonly BillingSettingCtl billingSettingCtl;
        private readonly AccessCodeCtl accessCodeCtl;
        private readonly LocationCtl locationCtl;
        /// <summary>
        /// The three clone fields are working copies bound to the controls; every LoadData call
        /// replaces them.
        /// </summary>
        private Module cloneModule;
        private Lock cloneLock;
        /// <summary>
        /// Key the module had when it was loaded or last saved, passed to moduleCtl.Update
        /// alongside the clone.
        /// </summary>
        private DBKey cloneModuleDbKey;
        /// <summary>
        /// Null when the admin user has two or more access codes; the PIN box is then disabled and
        /// no code is written.
        /// </summary>
        private AccessCode cloneAccessCode;
        /// <summary>
        /// Placeholder from GetNoUserUsed, listed first in drpDefaultUser and selected when the
        /// main lock has no default user.
        /// </summary>
        private User noUser;

        //Erste manuelle Initialisierung
        private readonly bool firstCall;

        #endregion Fields

        #region Public Constructors

        /// <summary>
        /// Order matters: the controllers are fetched before LoadData, and LoadData must fill
        /// cloneModule and cloneLock before the first-call block uses them.
        /// </summary>
        public UcBasicSettingsInit(Form myForm, bool argFirstCall)
        {
            this.InitializeComponent();
            this.InitFirstFocused(edtModuleName);

            this.MyForm = myForm;
            // The control adds itself to the host form so that the header and save bar can be
            // docked around it.
            this.MyForm.Controls.Add(this);

            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += this.SaveData;
            // With Cancel hidden, the save button is the only action the bar offers, and it runs
            // SaveData.
            ucSaveCancel.SetCancelVisible(false);
            ucSaveCancel.Dock = DockStyle.Bottom;
            ucSaveCancel.SetDataChangedControl(true);
            this.SetBottomControl(this.MyForm, ucSaveCancel);

            // Both parts of the connector key come from the active module number, one cast to
            // short and one to int; LoadData and DataChanged read the module by this key.
            FormConnector myformConnector = new FormConnector(ObsaTra.Model.FormConnectorEnum.BASIC_SETTINGS_MODULE,
                new DBKey((short)DataLoaderFactory.Instance.GetActiveModuleNr(), (int)DataLoaderFactory.Instance.GetActiveModuleNr()));
            this.SetFormConnector(myformConnector);

            UcHeader ucHeader = new UcHeader(myformConnector);
            ucHeader.Width = this.Width;
            ucHeader.Dock = DockStyle.Top;
            this.SetTopControl(myForm, ucHeader);

            ucHeader.SetHeaderText("Basic Settings");

            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.ResizeForm(this.MyForm, this);

            // Both length limits come from the shared basic settings, not from the designer.
            this.edtModuleName.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;
            this.edtPinSystemAdmin.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxPinCodeLength;
            this.firstCall = argFirstCall;

            this.betriebsmodus = Model.EnumTools.WorkingModeEt.GetSelector(DataLoaderFactory.Instance.GetMajorVersion());
            this.locksCtl = this.GetDataLoader().GetLockCtl();
            this.moduleCtl = this.GetDataLoader().GetModuleCtl();
            this.usersCtl = this.GetDataLoader().GetUserCtl();
            this.accessCodeCtl = this.GetDataLoader().GetAccessCodeCtl();
            this.globalSettingsCtl = this.GetDataLoader().GetGlobalSettingsCtl();
            this.billingSettingCtl = this.GetDataLoader().GetBillingSettingCtl();
            this.userGroupCtl = this.GetDataLoader().GetUserGroupCtl();
            this.locationCtl = this.GetDataLoader().GetLocationCtl();

            this.TranslateComponent();
            // The module returned by LoadData decides through SetEditable whether the panel can be
            // edited.
            this.SetEditable(this.LoadData());
            if(firstCall)
            {
                // Becomes the user passed to CreateFirtTimeInitMainLock below.
                User firstUser = null;
                // The first stored record is overwritten with fixed values, or a new default
                // record is built when none exists; Alter is called in both cases.
                if(DataLoaderFactory.Instance.GetMajorVersion() < 63)
                {
                    //Wegen Datamigration sind die Normalwerte noch nicht vorhanden
                    GlobalSettings tmpGlobalSettings = globalSettingsCtl.GetReservoir().GetSmartProducts().FirstOrDefault();
                   if(tmpGlobalSettings == null)
                   {
                        tmpGlobalSettings = new GlobalSettings("default");
                   }
                    tmpGlobalSettings.CurrencySymbol = "€";
                    tmpGlobalSettings.CurrencyText = "EUR";
                    tmpGlobalSettings.PoolSettleMinutes = 3;
                    tmpGlobalSettings.HeelDeleteMinutes = 12;
                    tmpGlobalSettings.PoolDebitConversionMinutes = 15;
                    tmpGlobalSettings.FreeDrawingsToCash = true;
                    tmpGlobalSettings.AllDebitToCash = true;
                    tmpGlobalSettings.MinusCreditDeleteMinutes = 30;
                 
                    this.globalSettingsCtl.Alter(tmpGlobalSettings);

                    BillingSetting tmpBillingSettings = billingSettingCtl.GetReservoir().GetSmartProducts().FirstOrDefault();
                    if (tmpBillingSettings == null)
                    {
                        tmpBillingSettings = new BillingSetting("default");
                    }
                    tmpBillingSettings.ListModeUnauthDrawings = UnauthDrawingsEnum.LIST_TIME;
                    tmpBillingSettings.ListModeUnauthTapActivities = 1;
                    tmpBillingSettings.SummarizedUserView = SummarizedUserViewEnum.ALL;
                    billingSettingCtl.Alter(tmpBillingSettings);
                }

                // The first user's id depends on the major version: 63 from version 48 on, 25
                // below it. A missing user is inserted with the group at key (0, 2) and the fields
                // set below.
                if (DataLoaderFactory.Instance.GetMajorVersion() >= 48)
                {
                    firstUser = usersCtl.GetReservoir().GetSmartProduct(new DBKey((short)0, 63), false);
                    if (firstUser == null)
                    {
                        User tmpFirstUser = new User();
                        tmpFirstUser.Id = 63;
                        tmpFirstUser.CustomName = null;
                        tmpFirstUser.SetUserGroup(userGroupCtl.GetReservoir().GetSmartProduct(new DBKey((short)0, 2), true));
                        tmpFirstUser.Team = 0;
                        tmpFirstUser.Deletable = 1;
                        tmpFirstUser.BillingGroup = 1000;
                        usersCtl.Insert(tmpFirstUser);
                        firstUser = tmpFirstUser;
                    }
                }
                else
                {
                    firstUser = usersCtl.GetReservoir().GetSmartProduct(new DBKey((short)0, 25), false);
                    if (firstUser == null)
                    {
                        User tmpFirstUser = new User();
                        tmpFirstUser.Id = 25;
                        tmpFirstUser.CustomName = null;
                        tmpFirstUser.SetUserGroup(userGroupCtl.GetReservoir().GetSmartProduct(new DBKey((short)0, 2), true));
                        tmpFirstUser.Team = 0;
                        tmpFirstUser.Deletable = 1;
                        tmpFirstUser.BillingGroup = 1000;
                        usersCtl.Insert(tmpFirstUser);
                        firstUser = tmpFirstUser;
                    }
                }

                // cloneModule and cloneLock were filled by LoadData; the lock is updated from the
                // main lock the controller creates for this module and the first user.
                this.cloneModule.FirstTimeInitModule(null);
                this.cloneLock.Update(locksCtl.CreateFirtTimeInitMainLock(this.GetActModuleNr(), firstUser));
                // Loading again inserts the default admin code if the admin user has none yet.
                this.cloneAccessCode = this.LoadAccessCode();
                // firstCall is still true here, so SaveData skips UpdateData and ignores the
                // controls, DataValid only checks that a module exists, and the form stays open.
                this.SaveData();
                // Reloads so the controls show what was just saved.
                this.SetEditable(this.LoadData());
            }
            this.SetFirstFocused(null);
            // From here on, SaveData reads the controls, runs every check, and closes the form
            // after a successful save.
            this.firstCall = false;
        }

        /// <summary>
        /// Returns a clone of the admin user's only access code. With no codes it inserts one for
        /// the admin user with the default code and returns a clone. With exactly one it clones it.
        /// With two or more it returns null because no single code can be picked.
        /// </summary>
        private AccessCode LoadAccessCode()
        {
            AccessCode retAccessCode = null;
            List<AccessCode> tmpAccessCodes = accessCodeCtl.GetAccessCodes(AccessCodeCtl.AdminUserId);
            if (tmpAccessCodes.Count == 0)
            {
                retAccessCode = new AccessCode(int.MinValue);
                retAccessCode.SetUser(usersCtl.GetReservoir().GetSmartProduct(new DBKey((short)0, AccessCodeCtl.AdminUserId), true));
                retAccessCode.Code = "0000";
                accessCodeCtl.Insert(retAccessCode);
                retAccessCode = AccessCode.Clone(retAccessCode);
            }
            else if (tmpAccessCodes.Count == 1)
            {
                retAccessCode = AccessCode.Clone(tmpAccessCodes[0]);
            }
            else
            {
                retAccessCode = null;
            }

            return retAccessCode;
        }


        #endregion Public Constructors

        /// <summary>
        /// Returns true only once the module update succeeds. The lock and the access code are
        /// written after the module, and their results do not affect the return value. After the
        /// first call, success sets DialogResult to OK and closes the host form.
        /// </summary>
        public override bool SaveData()
        {
            bool retval = false;
            if (!this.firstCall)
            {
                this.UpdateData();
            }
            if (this.DataValid())
            {
                if(this.moduleCtl.Update(this.cloneModule, this.cloneModuleDbKey))
                {
                    // Keeps the key the module now has, so that the next Update receives it as the
                    // stored key.
                    this.cloneModuleDbKey = DBKey.Clone(this.cloneModule.DBKey);
                    if(this.cloneLock != null)
                    {
                        if(this.locksCtl.Update(this.cloneLock, this.cloneLock.DBKey))
                        {
                            this.SetStateSaveData(false);
                        }
                    }
                    if(this.cloneAccessCode != null)
                    {
                        this.accessCodeCtl.Update(this.cloneAccessCode, this.cloneAccessCode.DBKey);
                    }
                    
                    retval = true;
                    this.SetStateSaveData(retval);
                    if(!this.firstCall)
                    {
                        this.MyForm.DialogResult = DialogResult.OK;
                        this.MyForm.Close();
                    }
                    return retval;
                }
                // Reached when the module update fails; retval is still false.
                this.SetStateSaveData(retval);
            }
            return retval;
        }

        #region **************************************** protected Methods ************************************************

        /// <summary>
        /// Checks run in order, and the first failure stops the rest: missing module, then a
        /// first-call pass, empty name, a Yes/No warning for the default code where No rejects,
        /// length below 4, and non-digits. For example, "123" fails on length, while "12a4" passes
        /// length and fails the digit check.
        /// </summary>
        protected override bool DataValid()
        {
            if (this.cloneModule == null)
            {
                MessageBox.Show(Ausgabetexte.Error_Data + " " + Ausgabetexte.NoDataFound, "Module", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (this.firstCall)
            {
                return true;
            }

            if (string.IsNullOrEmpty(this.cloneModule.Name))
            {
                MessageBox.Show(Ausgabetexte.Error_Data + " " + Ausgabetexte.Description, Ausgabetexte.ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (!this.firstCall)
            {
                if(this.cloneAccessCode != null && this.cloneAccessCode.Code.Equals("0000"))
                {
                    if(MessageBox.Show(Ausgabetexte.UnsafeAccesscode, Ausgabetexte.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        return false;
                    }
                }

                if (this.cloneAccessCode != null && this.cloneAccessCode.Code.Length < 4)
                {
                    MessageBox.Show(Ausgabetexte.UnsafeAccesscode, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            

            // char.IsNumber also accepts non-ASCII number characters, so this check is not limited
            // to 0–9.
            if (this.cloneAccessCode != null && !this.cloneAccessCode.Code.All(c => char.IsNumber(c)))
            {
                this.lblMessageNumberOnly.Visible = true;
                MessageBox.Show(Ausgabetexte.Error_Data + " " + Ausgabetexte.OnlyNumber, Ausgabetexte.BaseSettings, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies control values onto the clones; each dropdown read falls back to the clone's
        /// current value. Choosing UNRESTRICTED sets PreDraw to true, while other modes leave
        /// PreDraw unchanged.
        /// </summary>
        protected override void UpdateData()
        {
            if ((WorkingModeEnum)FormUtils.GetDrpValue(drpWorkingMode, (int)this.cloneModule.WorkingMode) == WorkingModeEnum.UNRESTRICTED)
            {
                this.cloneModule.PreDraw = true;
            }

            // The lock gets the reservoir's user for the selected item's key, not the combo item
            // itself; the noUser placeholder goes through the same lookup.
            User selectedUser = drpDefaultUser.SelectedItem as User;
            if (selectedUser != null)
            {
                this.cloneLock.SetDefaultUser(this.usersCtl.GetReservoir().GetSmartProduct(selectedUser.DBKey, true));
            }

            // The no-synchronisation entry is stored as a null Timezone; SettDrpTimeZone turns
            // null or empty back into that entry.
            if (drpTimeZone.SelectedItem != null)
            {
                this.cloneModule.Timezone = drpTimeZone.SelectedItem.ToString();
                if(cloneModule.Timezone.Equals(Ausgabetexte.NoSynchronisation))
                {
                    this.cloneModule.Timezone = null;
                }
            }


            this.cloneModule.Name = edtModuleName.Text;
            this.cloneModule.Language = FormUtils.GetDrpValue(drpLanguage, this.cloneModule.Language);
            this.cloneModule.WorkingMode = (WorkingModeEnum)FormUtils.GetDrpValue(drpWorkingMode, (int)this.cloneModule.WorkingMode);

            // When several codes exist the clone is null, so whatever the PIN box shows is
            // ignored.
            if (this.cloneAccessCode != null)
            {
                this.cloneAccessCode.Code = edtPinSystemAdmin.Text;
            }
        }

        /// <summary>
        /// Runs UpdateData first, so asking whether data changed also writes the control values
        /// onto the clones. The module is compared with the stored one and the lock with the
        /// current main lock; the access code is not compared.
        /// </summary>
        internal override bool DataChanged()
        {
            this.UpdateData();
            if (!this.cloneModule.Equals(this.moduleCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true)))
            {
                return true;
            }
            if (this.cloneLock != null && !this.cloneLock.Equals(this.locksCtl.GetMainLock(this.cloneLock.ModuleNr)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refills every control from fresh clones and returns the module clone, which the
        /// constructor passes to SetEditable.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            this.cloneModule = Module.Clone(this.moduleCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true));

            this.drpLanguage.Items.Clear();
            SelectorLanguage selectorLanguage = new SelectorLanguage();
            this.drpLanguage.Items.AddRange(selectorLanguage.GetSelectors());
            this.drpLanguage.DisplayMember = selectorLanguage.DisplayMember;
            this.drpLanguage.SelectedItem = selectorLanguage.GetSelectorItem(this.cloneModule.Language);

            this.edtModuleName.Text = this.cloneModule.Name;

            this.drpWorkingMode.Items.Clear();
            this.drpWorkingMode.Items.AddRange(this.betriebsmodus.GetSelectors());
            this.drpWorkingMode.DisplayMember = selectorLanguage.DisplayMember;

            FormUtils.SetDrpValue(this.drpWorkingMode, (int)this.cloneModule.WorkingMode);

            this.noUser = this.GetDataLoader().GetUserCtl().GetNoUserUsed();
            this.drpDefaultUser.Items.Clear();
            // The placeholder is added before the lock users so that it is always the first entry.
            this.drpDefaultUser.Items.Add(noUser);
            this.drpDefaultUser.Items.AddRange(this.userGroupCtl.GetUserAvailableForLock().ToArray());
            this.drpDefaultUser.DisplayMember = "DisplayMember";

            // If the clone is null, no default user is selected.
            this.cloneLock = Lock.Clone(this.locksCtl.GetMainLock(this.GetActModuleNr()));
            if (this.cloneLock != null)
            {
                User cloneLockDefaultUser = this.cloneLock.DefaultUser;
                if (cloneLockDefaultUser == null)
                {
                    this.drpDefaultUser.SelectedItem = this.noUser;
                }
                else
                {
                    this.drpDefaultUser.SelectedItem = cloneLockDefaultUser;
                }
            }

            // Items must be added first, because SelectedItem only selects an entry that is
            // already in the list.
            FillDrpTimeZones();
            SettDrpTimeZone(this.cloneModule.Timezone);

            this.cloneAccessCode = this.LoadAccessCode();
            // With several codes the PIN box shows a placeholder, is disabled, and the message
            // label explains why.
            if (this.cloneAccessCode == null)
            {
                edtPinSystemAdmin.Text = "????";
                edtPinSystemAdmin.Enabled = false;
                edtPinSystemAdmin.Visible = true;
                this.lblMessageNumberOnly.Text = "Mehrere Schlüsselcodes sind bereits vorhanden";
                this.lblMessageNumberOnly.Visible = true;

            }
            else
            {
                edtPinSystemAdmin.Text = this.cloneAccessCode.Code;
            }
            // Records the loaded key for the next moduleCtl.Update.
            this.cloneModuleDbKey = DBKey.Clone(this.cloneModule.DBKey);
            this.SetComponentVisible(false);
            return this.cloneModule;
        }

        /// <summary>
        /// Sets the labels from the Ausgabetexte resources; lblPinSystemadmin keeps its designer
        /// text.
        /// </summary>
        private void TranslateComponent()
        {
            this.lblLanguage.Text = Ausgabetexte.Language;
            this.lbLModuleName.Text = Ausgabetexte.ModuleName;
            this.lblWorkingMode.Text = Ausgabetexte.WorkingMode;
            this.lblDefaultUser.Text = Ausgabetexte.DefaultUser;
            this.lblMessageNumberOnly.Text = Ausgabetexte.OnlyNumber;
            this.lblTimeZone.Text = Ausgabetexte.TimeZone;
        }

        /// <summary>
        /// The list comes from the module controller; SettDrpTimeZone can only select entries added
        /// here.
        /// </summary>
        private void FillDrpTimeZones()
        {
            drpTimeZone.Items.Clear();
            drpTimeZone.Items.AddRange(DataLoaderFactory.Instance.GetDataLoader().GetModuleCtl().GetTimeZones().ToArray());
        }

        /// <summary>
        /// A null or empty time zone selects the no-synchronisation entry; otherwise the module's
        /// stored zone is selected.
        /// </summary>
        private void SettDrpTimeZone(string timezone)
        {
            if(string.IsNullOrEmpty(timezone))
            {
                this.drpTimeZone.SelectedItem = Ausgabetexte.NoSynchronisation;
            }
            else
            {
                this.drpTimeZone.SelectedItem = cloneModule.Timezone;
            }
        }

        /// <summary>
        /// Only toggles the digits-only label while typing and does not block input; DataValid
        /// rejects non-digits on save. Empty text hides the label, because All returns true for an
        /// empty string.
        /// </summary>
        private void EdtPinSystemAdmin_TextChanged(object sender, System.EventArgs e)
        {
            if (!edtPinSystemAdmin.Text.All(c => char.IsNumber(c)))
            {
                this.lblMessageNumberOnly.Visible = true;
                return;
            }
            this.lblMessageNumberOnly.Visible = false;
        }

        #endregion **************************************** Private Methods ************************************************

        #region "Ui Fields"
        #region Contro Members

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblLanguage;
        private ComboBox drpLanguage;
        private TextBox edtModuleName;
        private Label lbLModuleName;
        private Label lblWorkingMode;
        private Label lblDefaultUser;
        private ComboBox drpDefaultUser;
        private ComboBox drpWorkingMode;
        private Label lblPinSystemadmin;
        private TextBox edtPinSystemAdmin;
        private ComboBox drpTimeZone;
        private Label lblTimeZone;
        private Label lblMessageNumberOnly;

        #endregion Control Members

        /// <summary>
        /// Releases the designer components before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column table with labels in column 0. The editors span columns 1–2, except
        /// the PIN box, which shares its row with the digits-only label in column 2. Rows 0–5 hold
        /// language, name, working mode, default user, time zone and PIN.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblMessageNumberOnly = new System.Windows.Forms.Label();
            this.drpWorkingMode = new System.Windows.Forms.ComboBox();
            this.lbLModuleName = new System.Windows.Forms.Label();
            this.lblDefaultUser = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblWorkingMode = new System.Windows.Forms.Label();
            this.edtModuleName = new System.Windows.Forms.TextBox();
            this.drpDefaultUser = new System.Windows.Forms.ComboBox();
            this.drpLanguage = new System.Windows.Forms.ComboBox();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.drpTimeZone = new System.Windows.Forms.ComboBox();
            this.lblPinSystemadmin = new System.Windows.Forms.Label();
            this.edtPinSystemAdmin = new System.Windows.Forms.TextBox();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.ColumnCount = 4;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.78357F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.21643F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpGlobal.Controls.Add(this.lblMessageNumberOnly, 2, 5);
            this.tlpGlobal.Controls.Add(this.drpWorkingMode, 1, 2);
            this.tlpGlobal.Controls.Add(this.lbLModuleName, 0, 1);
            this.tlpGlobal.Controls.Add(this.lblDefaultUser, 0, 3);
            this.tlpGlobal.Controls.Add(this.lblLanguage, 0, 0);
            this.tlpGlobal.Controls.Add(this.lblWorkingMode, 0, 2);
            this.tlpGlobal.Controls.Add(this.edtModuleName, 1, 1);
            this.tlpGlobal.Controls.Add(this.drpDefaultUser, 1, 3);
            this.tlpGlobal.Controls.Add(this.drpLanguage, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblTimeZone, 0, 4);
            this.tlpGlobal.Controls.Add(this.drpTimeZone, 1, 4);
            this.tlpGlobal.Controls.Add(this.lblPinSystemadmin, 0, 5);
            this.tlpGlobal.Controls.Add(this.edtPinSystemAdmin, 1, 5);
            this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 8;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(469, 238);
            this.tlpGlobal.TabIndex = 0;
            // 
            // lblMessageNumberOnly
            // 
            this.lblMessageNumberOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMessageNumberOnly.AutoSize = true;
            this.lblMessageNumberOnly.Location = new System.Drawing.Point(251, 140);
            this.lblMessageNumberOnly.Name = "lblMessageNumberOnly";
            this.lblMessageNumberOnly.Size = new System.Drawing.Size(118, 13);
            this.lblMessageNumberOnly.TabIndex = 6;
            this.lblMessageNumberOnly.Text = "lblMessageNumberOnly";
            this.lblMessageNumberOnly.Visible = false;
            // 
            // drpWorkingMode
            // 
            this.drpWorkingMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.drpWorkingMode.BackColor = System.Drawing.SystemColors.Window;
            this.tlpGlobal.SetColumnSpan(this.drpWorkingMode, 2);
            this.drpWorkingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpWorkingMode.FormattingEnabled = true;
            this.drpWorkingMode.Location = new System.Drawing.Point(126, 56);
            this.drpWorkingMode.Name = "drpWorkingMode";
            this.drpWorkingMode.Size = new System.Drawing.Size(316, 21);
            this.drpWorkingMode.TabIndex = 2;
            // 
            // lbLModuleName
            // 
            this.lbLModuleName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbLModuleName.AutoSize = true;
            this.lbLModuleName.Location = new System.Drawing.Point(3, 33);
            this.lbLModuleName.Name = "lbLModuleName";
            this.lbLModuleName.Size = new System.Drawing.Size(97, 13);
            this.lbLModuleName.TabIndex = 26;
            this.lbLModuleName.Text = "Modulbezeichnung";
            // 
            // lblDefaultUser
            // 
            this.lblDefaultUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultUser.AutoSize = true;
            this.lblDefaultUser.Location = new System.Drawing.Point(3, 87);
            this.lblDefaultUser.Name = "lblDefaultUser";
            this.lblDefaultUser.Size = new System.Drawing.Size(82, 13);
            this.lblDefaultUser.TabIndex = 29;
            this.lblDefaultUser.Text = "Defaultbenutzer";
            // 
            // lblLanguage
            // 
            this.lblLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(3, 7);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(47, 13);
            this.lblLanguage.TabIndex = 23;
            this.lblLanguage.Text = "Sprache";
            // 
            // lblWorkingMode
            // 
            this.lblWorkingMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWorkingMode.AutoSize = true;
            this.lblWorkingMode.Location = new System.Drawing.Point(3, 60);
            this.lblWorkingMode.Name = "lblWorkingMode";
            this.lblWorkingMode.Size = new System.Drawing.Size(76, 13);
            this.lblWorkingMode.TabIndex = 28;
            this.lblWorkingMode.Text = "Betriebsmodus";
            // 
            // edtModuleName
            // 
            this.edtModuleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpGlobal.SetColumnSpan(this.edtModuleName, 2);
            this.edtModuleName.Location = new System.Drawing.Point(126, 30);
            this.edtModuleName.Name = "edtModuleName";
            this.edtModuleName.Size = new System.Drawing.Size(316, 20);
            this.edtModuleName.TabIndex = 1;
            // 
            // drpDefaultUser
            // 
            this.drpDefaultUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.drpDefaultUser.BackColor = System.Drawing.SystemColors.Window;
            this.tlpGlobal.SetColumnSpan(this.drpDefaultUser, 2);
            this.drpDefaultUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpDefaultUser.FormattingEnabled = true;
            this.drpDefaultUser.Location = new System.Drawing.Point(126, 83);
            this.drpDefaultUser.Name = "drpDefaultUser";
            this.drpDefaultUser.Size = new System.Drawing.Size(316, 21);
            this.drpDefaultUser.TabIndex = 3;
            // 
            // drpLanguage
            // 
            this.drpLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpGlobal.SetColumnSpan(this.drpLanguage, 2);
            this.drpLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpLanguage.FormattingEnabled = true;
            this.drpLanguage.Location = new System.Drawing.Point(126, 3);
            this.drpLanguage.Name = "drpLanguage";
            this.drpLanguage.Size = new System.Drawing.Size(316, 21);
            this.drpLanguage.TabIndex = 0;
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeZone.AutoSize = true;
            this.lblTimeZone.Location = new System.Drawing.Point(3, 114);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Size = new System.Drawing.Size(65, 13);
            this.lblTimeZone.TabIndex = 30;
            this.lblTimeZone.Text = "lblTimeZone";
            // 
            // drpTimeZone
            // 
            this.drpTimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.drpTimeZone.BackColor = System.Drawing.SystemColors.Window;
            this.tlpGlobal.SetColumnSpan(this.drpTimeZone, 2);
            this.drpTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpTimeZone.FormattingEnabled = true;
            this.drpTimeZone.Location = new System.Drawing.Point(126, 110);
            this.drpTimeZone.Name = "drpTimeZone";
            this.drpTimeZone.Size = new System.Drawing.Size(316, 21);
            this.drpTimeZone.TabIndex = 4;
            // 
            // lblPinSystemadmin
            // 
            this.lblPinSystemadmin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPinSystemadmin.AutoSize = true;
            this.lblPinSystemadmin.Location = new System.Drawing.Point(3, 140);
            this.lblPinSystemadmin.Name = "lblPinSystemadmin";
            this.lblPinSystemadmin.Size = new System.Drawing.Size(87, 13);
            this.lblPinSystemadmin.TabIndex = 33;
            this.lblPinSystemadmin.Text = "Pin Systemadmin";
            // 
            // edtPinSystemAdmin
            // 
            this.edtPinSystemAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edtPinSystemAdmin.Location = new System.Drawing.Point(126, 137);
            this.edtPinSystemAdmin.Name = "edtPinSystemAdmin";
            this.edtPinSystemAdmin.Size = new System.Drawing.Size(119, 20);
            this.edtPinSystemAdmin.TabIndex = 5;
            this.edtPinSystemAdmin.TextChanged += new System.EventHandler(this.EdtPinSystemAdmin_TextChanged);
            // 
            // UcBasicSettingsInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcBasicSettingsInit";
            this.Size = new System.Drawing.Size(469, 238);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        
    }
}
