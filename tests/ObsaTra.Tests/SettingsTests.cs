using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Templates;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.Moduleinstellungen;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using Xunit;
using Module = ObsaTra.Model.Data.Module;

namespace ObsaTra.Tests
{
    public class SettingsTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();
        private static short ActiveModule => DataLoaderFactory.Instance.GetActiveModuleNr();

        /// <summary>Connector of a module page as the navigation tree makes it (MenueTreeHelper).</summary>
        private static FormConnector ModulePage(FormConnectorEnum page) => new FormConnector(page, new DBKey(ActiveModule, ActiveModule));

        /// <summary>Connector of a global page with the one "default" record.</summary>
        private static FormConnector GlobalPage(FormConnectorEnum page) => new FormConnector(page, new DBKey("default"));

        private static void Call(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        private static void Save(SmartUserControl page) => page.SaveData(null, EventArgs.Empty);

        /// <summary>
        /// Presses save in the footer the main window hosts outside the page: focus leaves the page first,
        /// and its Validating handler takes the edits into the record (pages that read their fields there).
        /// </summary>
        private static void LeaveAndSave(SmartUserControl page)
        {
            typeof(SmartUserControl).GetMethod("SmartUserControl_Validating", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(page, new object[] { page, new System.ComponentModel.CancelEventArgs() });
            Save(page);
        }

        /// <summary>Shows the page in a window, as the main window hosts it (delete buttons count only when visible).</summary>
        private static Form Host(Control page)
        {
            Form form = new Form();
            form.Controls.Add(page);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Deletes the record of a shown page through its delete button handler, answering the question with Yes.</summary>
        private static void DeleteOnPage(SmartUserControl page)
        {
            using (Host(page))
            using (Ui.AnswerMessageBoxes(DialogResult.Yes))
            {
                page.DeleteData(null, EventArgs.Empty);
            }
        }

        private static void Select(ComboBox comboBox, Func<object, bool> match)
        {
            comboBox.SelectedItem = comboBox.Items.Cast<object>().First(match);
        }

        private static User AddUser(int id, string name)
        {
            User user = new User(id) { CustomName = name, Deletable = 1 };
            user.SetUserGroup(Loader.GetUserGroupCtl().GetDefaultUserGroup());
            Assert.True(Loader.GetUserCtl().Insert(user));
            return user;
        }

        private static void AddSecondModule()
        {
            Ui.WhenShown<NewModuleForm>(f =>
            {
                Ui.Field<ComboBox>(f, "drpNewModulNr").SelectedIndex = 0;
                f.BtnCreateModule.PerformClick();
            });
            Ui.SaveFirstSetUpWhenShown();
            Assert.True(DialogHelper.NewModule(null));
        }

        [Fact]
        public void ModulePagesChangeTheSettingsOfTheActiveModule()
        {
            Configurations.CreateAndOpen();
            bool cut = Loader.GetModuleCtl().GetModule(ActiveModule).ModuleBonPrint.Cut;

            UcIllumination illumination = new UcIllumination(ModulePage(FormConnectorEnum.ILLUMINATION));
            Ui.Field<NumericUpDown>(illumination, "nmIlluminationHighPercent").Value = 77;
            Save(illumination);
            UcTableSettings tables = new UcTableSettings(ModulePage(FormConnectorEnum.TABLE_SETTINGS));
            Ui.Field<NumericUpDown>(tables, "nmPlaceNumberMax").Value = 12;
            Ui.Field<CheckBox>(tables, "chkTableObligatory").Checked = true;
            Save(tables);
            UcDisplaySettings display = new UcDisplaySettings(ModulePage(FormConnectorEnum.DISPLAY_SETTINGS));
            Ui.Field<TextBox>(display, "nmScreenSaverTimeoutMinutes").Text = "17";
            LeaveAndSave(display);
            UcBonPrint bonPrint = new UcBonPrint(ModulePage(FormConnectorEnum.BON_PRINT));
            Ui.Field<CheckBox>(bonPrint, "chkbxBonPrintCut").Checked = !cut;
            Save(bonPrint);
            UcKeyBehavior keyBehavior = new UcKeyBehavior(ModulePage(FormConnectorEnum.KEY_BEHAVIOR));
            ComboBox pourButtonMode = Ui.Field<ComboBox>(keyBehavior, "drpPourButtonMode");
            pourButtonMode.SelectedIndex = pourButtonMode.SelectedIndex == 1 ? 0 : 1;
            int pourButtonModeValue = FormUtils.GetDrpValue(pourButtonMode);
            Save(keyBehavior);

            DataLoaderFactory.Instance.Reload();
            Module stored = Loader.GetModuleCtl().GetModule(ActiveModule);
            Assert.Equal(77, stored.IlluminationHighPercent);
            Assert.Equal(12, stored.PlaceNumberMax);
            Assert.True(stored.TableObligatory);
            Assert.Equal(17, stored.ScreenSaverTimeoutMinutes);
            Assert.Equal(!cut, stored.ModuleBonPrint.Cut);
            Assert.Equal(pourButtonModeValue, stored.PourButtonMode);
        }

        [Fact]
        public void GlobalSettingsPagesChangeTheDefaultGlobalSettings()
        {
            Configurations.CreateAndOpen();

            UcCurrency currency = new UcCurrency(GlobalPage(FormConnectorEnum.CURRENCY));
            Ui.Field<TextBox>(currency, "edtSymbol").Text = "CHF";
            Ui.Field<TextBox>(currency, "edtCurrencyText").Text = "Franken";
            Save(currency);
            UcUserSettings userSettings = new UcUserSettings(GlobalPage(FormConnectorEnum.USER_SETTINGS));
            Ui.Field<TextBox>(userSettings, "edtDayChangeTime").Text = "06:30";
            Save(userSettings);
            UcGlobalSettingsCredit credit = new UcGlobalSettingsCredit(GlobalPage(FormConnectorEnum.TIME_LIMITS));
            Ui.Field<TextBox>(credit, "nmHeelDeleteMinutes").Text = "45";
            Save(credit);

            DataLoaderFactory.Instance.Reload();
            GlobalSettings stored = Loader.GetGlobalSettingsCtl().GetReservoir().GetSmartProduct(new DBKey("default"));
            Assert.Equal("CHF", stored.CurrencySymbol);
            Assert.Equal("Franken", stored.CurrencyText);
            Assert.Equal(6 * 3600 + 30 * 60, stored.DayChangeTime);
            Assert.Equal(45, stored.HeelDeleteMinutes);
        }

        [Fact]
        public void BillingLocationAndCompositePagesChangeTheirGlobalRecords()
        {
            Configurations.CreateAndOpen();
            bool autoBilling = Loader.GetBillingSettingCtl().GetReservoir().GetSmartProduct(new DBKey("default")).AutoBilling;

            UcBillingSettings billing = new UcBillingSettings(GlobalPage(FormConnectorEnum.BILLING_SETTINGS));
            Ui.Field<CheckBox>(billing, "chkAutoBilling").Checked = !autoBilling;
            Save(billing);
            UcAccountingPeriods periods = new UcAccountingPeriods(GlobalPage(FormConnectorEnum.ACCOUNTING_PERIODS));
            DataGridView shifts = Ui.Field<DataGridView>(periods, "dgvShiftDayTimes");
            shifts.Rows.Add("06:00");
            shifts.Rows.Add("18:00");
            Save(periods);
            UcLocationSettings location = new UcLocationSettings(GlobalPage(FormConnectorEnum.LOCATION_SETTINGS));
            Ui.Field<TextBox>(location, "edtName").Text = "Zum Hirschen";
            Ui.Field<TextBox>(location, "edtCity").Text = "Passau";
            Save(location);
            UcCompositeSettings composite = new UcCompositeSettings(ModulePage(FormConnectorEnum.COMPOSITE_SETTINGS));
            Ui.Field<TextBox>(composite, "edtCompositeIp").Text = "192.168.1.20";
            Save(composite);

            DataLoaderFactory.Instance.Reload();
            BillingSetting billingSetting = Loader.GetBillingSettingCtl().GetReservoir().GetSmartProduct(new DBKey("default"));
            Assert.Equal(!autoBilling, billingSetting.AutoBilling);
            Assert.Equal(new[] { 6 * 3600, 18 * 3600 }, billingSetting.GetShiftDayTimeSeconds());
            Location stored = Loader.GetLocationCtl().GetReservoir().GetSmartProduct(new DBKey("default"));
            Assert.Equal("Zum Hirschen", stored.Name);
            Assert.Equal("Passau", stored.City);
            Assert.Equal("192.168.1.20", Loader.GetKeyValueStoreCtl().GetValue("CompositeIp"));
        }

        [Fact]
        public void BillingPageKeepsTheShiftTimesAfterAClearedOne()
        {
            MainWindow.Run(frmMain =>
            {
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.BILLING_SETTINGS);
                DataGridView shifts = Ui.Field<DataGridView>(page, "dgvShiftDayTimes");
                shifts.Rows.Add("06:00");
                shifts.Rows.Add("12:00");
                shifts.Rows.Add("18:00");
                shifts.CurrentCell = shifts.Rows[1].Cells[0];
                shifts.BeginEdit(true);
                shifts.EditingControl.Text = "";
                shifts.EndEdit();
                Save(page);

                DataLoaderFactory.Instance.Reload();
                BillingSetting stored = Loader.GetBillingSettingCtl().GetReservoir().GetSmartProduct(new DBKey("default"));
                Assert.Equal(new[] { 6 * 3600, 18 * 3600 }, stored.GetShiftDayTimeSeconds());
            });
        }

        [Fact]
        public void BasicSettingsDialogRenamesTheModuleAndSetsTheAdminPin()
        {
            Configurations.CreateAndOpen();
            UcBasicSettings page = new UcBasicSettings(ModulePage(FormConnectorEnum.BASIC_SETTINGS), null);
            Ui.WhenShown<Form>(form =>
            {
                UcBasicSettingsInit dialog = form.Controls.OfType<UcBasicSettingsInit>().Single();
                Ui.Field<TextBox>(dialog, "edtModuleName").Text = "Theke";
                Ui.Field<TextBox>(dialog, "edtPinSystemAdmin").Text = "4711";
                Save(dialog);
            });
            Call(page, "BtnBasicSettings_Click");

            Assert.Equal("Theke", Ui.Field<Label>(page, "txtModuleName").Text);
            DataLoaderFactory.Instance.Reload();
            Assert.Equal("Theke", Loader.GetModuleCtl().GetModule(ActiveModule).Name);
            Assert.Equal(new[] { "4711" }, Loader.GetAccessCodeCtl().GetAccessCodes(AccessCodeCtl.AdminUserId).Select(x => x.Code));
        }

        [Fact]
        public void NetworkPageShowsTheNameOfTheActiveModule()
        {
            MainWindow.Run(frmMain =>
            {
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.BASIC_SETTINGS);
                Ui.WhenShown<Form>(form =>
                {
                    UcBasicSettingsInit dialog = form.Controls.OfType<UcBasicSettingsInit>().Single();
                    Ui.Field<TextBox>(dialog, "edtModuleName").Text = "Theke";
                    Ui.Field<TextBox>(dialog, "edtPinSystemAdmin").Text = "4711";
                    Save(dialog);
                }, f => f.Controls.OfType<UcBasicSettingsInit>().Any());
                Ui.Click(page, "btnBasicSettings");

                string shown = null;
                Ui.WhenShown<Form>(form =>
                {
                    shown = Ui.Field<TextBox>(form.Controls.OfType<UcNetwork>().Single(), "EdtModuleName").Text;
                    form.Close();
                }, f => f.Controls.OfType<UcNetwork>().Any());
                Ui.Click(page, "btnNetwork");
                Assert.Equal("Theke", shown);
            });
        }

        [Fact]
        public void FirstSetUpInEasyControllingLeavesPreDrawOff()
        {
            string folder = Configurations.NewFolder();
            Ui.WhenShown<NewConfigurationForm>(f => Configurations.FillNewConfigurationForm(f, folder, "predraw"));
            Ui.WhenShown<Form>(form =>
            {
                UcBasicSettingsInit setUp = form.Controls.OfType<UcBasicSettingsInit>().Single();
                Select(Ui.Field<ComboBox>(setUp, "drpWorkingMode"), x => ((SelectorItem)x).Id == (int)WorkingModeEnum.WorkingModeEnum_EASY_CONTROLLING);
                Ui.Field<TextBox>(setUp, "edtPinSystemAdmin").Text = "4711";
                Save(setUp);
            }, f => f.DialogResult == DialogResult.None && f.Controls.OfType<UcBasicSettingsInit>().Any());
            Assert.True(DialogHelper.NewConfiguration(null));

            DataLoaderFactory.Instance.Reload();
            Module stored = Loader.GetModuleCtl().GetModule(ActiveModule);
            Assert.Equal(WorkingModeEnum.WorkingModeEnum_EASY_CONTROLLING, stored.WorkingMode);
            Assert.False(stored.PreDraw);
        }

        [Fact]
        public void PinDialogChangesTheAdminAccessCode()
        {
            Configurations.CreateAndOpen();
            UcBasicSettings page = new UcBasicSettings(ModulePage(FormConnectorEnum.BASIC_SETTINGS), null);
            Ui.WhenShown<Form>(form =>
            {
                UcPinSystemadmin dialog = form.Controls.OfType<UcPinSystemadmin>().Single();
                Ui.Field<TextBox>(dialog, "edtPinSystemAdmin").Text = "271828";
                Save(dialog);
                form.Close();
            });
            Call(page, "BtnPinSystemAdmin_Click");

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(new[] { "271828" }, Loader.GetAccessCodeCtl().GetAccessCodes(AccessCodeCtl.AdminUserId).Select(x => x.Code));
        }

        [Fact]
        public void AdminPinMustBeFourToMaxDigitsAndNotTakenByAnotherUser()
        {
            Configurations.CreateAndOpen();
            User waiter = AddUser(5, "Anna");
            AccessCode taken = new AccessCode { Code = "5555" };
            taken.SetUser(waiter);
            Assert.True(Loader.GetAccessCodeCtl().Insert(taken));
            string tooLong = new string('1', DataLoaderFactory.Instance.SscBasicSettings.MaxPinCodeLength + 1);

            using (Form form = new Form())
            {
                UcPinSystemadmin pinPage = new UcPinSystemadmin(form);
                foreach (string code in new[] { "123", tooLong, "12a4", "5555" })
                {
                    List<string> boxes = new List<string>();
                    Ui.Field<TextBox>(pinPage, "edtPinSystemAdmin").Text = code;
                    using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
                    {
                        Assert.False(pinPage.SaveData(), code);
                    }
                    Assert.Single(boxes);
                }
            }
            using (Form form = new Form())
            {
                UcBasicSettingsInit basicPage = new UcBasicSettingsInit(form, false);
                Ui.Field<TextBox>(basicPage, "edtPinSystemAdmin").Text = "123";
                using (Ui.AnswerMessageBoxes(DialogResult.OK))
                {
                    Assert.False(basicPage.SaveData());
                }
            }

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(new[] { "0000" }, Loader.GetAccessCodeCtl().GetAccessCodes(AccessCodeCtl.AdminUserId).Select(x => x.Code));
        }

        [Fact]
        public void UserPageCreatesChangesAndDeletesAUser()
        {
            Configurations.CreateAndOpen();
            UcUser page = new UcUser(new FormConnector(FormConnectorEnum.USER));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<NumericUpDown>(page, "nmId").Value = 17;
            Ui.Field<TextBox>(page, "edtName").Text = "Anna";
            Save(page);
            DataLoaderFactory.Instance.Reload();
            User created = Loader.GetUserCtl().GetUser(17);
            Assert.Equal("Anna", created.CustomName);
            Assert.Equal(2, created.UserGroup.Id);

            page = new UcUser(new FormConnector(FormConnectorEnum.USER, created.DBKey));
            Ui.Field<TextBox>(page, "edtName").Text = "Anna B.";
            Ui.Field<NumericUpDown>(page, "nmTeam").Value = 3;
            Save(page);
            DataLoaderFactory.Instance.Reload();
            Assert.Equal("Anna B.", Loader.GetUserCtl().GetUser(17).CustomName);
            Assert.Equal(3, Loader.GetUserCtl().GetUser(17).Team);

            DeleteOnPage(new UcUser(new FormConnector(FormConnectorEnum.USER, created.DBKey)));
            DataLoaderFactory.Instance.Reload();
            Assert.Null(Loader.GetUserCtl().GetUser(17));
        }

        [Fact]
        public void UserGroupPageCreatesChangesAndDeletesAGroup()
        {
            Configurations.CreateAndOpen();
            UcUserGroup page = new UcUserGroup(new FormConnector(FormConnectorEnum.USER_GROUPS));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<NumericUpDown>(page, "nmId").Value = 7;
            Ui.Field<TextBox>(page, "edtName").Text = "Service";
            Save(page);
            DataLoaderFactory.Instance.Reload();
            UserGroup created = Loader.GetUserGroupCtl().GetUserGroup(7);
            Assert.Equal("Service", created.Name);
            bool displayable = created.Displayable;

            page = new UcUserGroup(new FormConnector(FormConnectorEnum.USER_GROUPS, created.DBKey));
            Ui.Field<TextBox>(page, "edtName").Text = "Bar";
            Ui.Field<CheckBox>(page, "chkDisplayable").Checked = !displayable;
            Save(page);
            DataLoaderFactory.Instance.Reload();
            Assert.Equal("Bar", Loader.GetUserGroupCtl().GetUserGroup(7).Name);
            Assert.Equal(!displayable, Loader.GetUserGroupCtl().GetUserGroup(7).Displayable);

            DeleteOnPage(new UcUserGroup(new FormConnector(FormConnectorEnum.USER_GROUPS, created.DBKey)));
            DataLoaderFactory.Instance.Reload();
            Assert.Null(Loader.GetUserGroupCtl().GetUserGroup(7));
        }

        [Fact]
        public void LockGroupPageCreatesChangesAndDeletesALockGroup()
        {
            Configurations.CreateAndOpen();
            UcLockGroup page = new UcLockGroup(new FormConnector(FormConnectorEnum.LOCK_GROUP));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<NumericUpDown>(page, "nmLockGroupId").Value = 4;
            Ui.Field<TextBox>(page, "edtName").Text = "Terrasse";
            Save(page);
            DataLoaderFactory.Instance.Reload();
            LockGroup created = Loader.GetLockGroupCtl().GetReservoir().GetSmartProduct(new DBKey(0, 4), false);
            Assert.Equal("Terrasse", created.Name);

            page = new UcLockGroup(new FormConnector(FormConnectorEnum.LOCK_GROUP, created.DBKey));
            Ui.Field<TextBox>(page, "edtDescription").Text = "draussen";
            Save(page);
            DataLoaderFactory.Instance.Reload();
            Assert.Equal("draussen", Loader.GetLockGroupCtl().GetReservoir().GetSmartProduct(created.DBKey, false).Description);

            DeleteOnPage(new UcLockGroup(new FormConnector(FormConnectorEnum.LOCK_GROUP, created.DBKey)));
            DataLoaderFactory.Instance.Reload();
            Assert.Empty(Loader.GetLockGroupCtl().GetReservoir().GetSmartProducts());
        }

        [Fact]
        public void GlobalLocksPageAssignsLockGroupsToTheModule()
        {
            Configurations.CreateAndOpen();
            foreach (int id in new[] { 1, 2 })
            {
                Assert.True(Loader.GetLockGroupCtl().Insert(new LockGroup { LockGroupId = id, Name = "Gruppe " + id }));
            }

            UcGlobalLocks page = new UcGlobalLocks(new FormConnector(FormConnectorEnum.GLOBAL_LOCKS, new DBKey(ActiveModule, ActiveModule)));
            using (Host(page))
            {
                DataGridView grid = Ui.Field<DataGridView>(page, "dtgrdGlobalLocks");
                grid.Rows[0].Cells[1].Value = 1;
                grid.Rows[0].Cells[2].Value = 2;
                Save(page);
            }
            DataLoaderFactory.Instance.Reload();
            GlobalLock stored = Loader.GetGlobalLockCtl().GetReservoir().GetSmartProduct(new DBKey(0, ActiveModule), false);
            Assert.Equal(1, stored.LockGroup1);
            Assert.Equal(2, stored.LockGroup2);

            page = new UcGlobalLocks(new FormConnector(FormConnectorEnum.GLOBAL_LOCKS, new DBKey(ActiveModule, ActiveModule)));
            using (Host(page))
            {
                Ui.Field<DataGridView>(page, "dtgrdGlobalLocks").Rows[0].Cells[2].Value = int.MinValue;
                Save(page);
            }
            DataLoaderFactory.Instance.Reload();
            Assert.Equal(int.MinValue, Loader.GetGlobalLockCtl().GetReservoir().GetSmartProduct(new DBKey(0, ActiveModule), false).LockGroup2);
        }

        [Fact]
        public void LockPageCreatesChangesAndDeletesAWaiterLock()
        {
            Configurations.CreateAndOpen();
            User anna = AddUser(5, "Anna");
            UcWaiterLockButton page = new UcWaiterLockButton(new FormConnector(FormConnectorEnum.WAITER_LOCKS));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<NumericUpDown>(page, "nmLockIndex").Value = 3;
            Save(page);
            DataLoaderFactory.Instance.Reload();
            Lock created = Loader.GetLockCtl().GetLocks(ActiveModule).Single(x => x.LockIndex == 3);
            Assert.Null(created.DefaultUser);

            page = new UcWaiterLockButton(new FormConnector(FormConnectorEnum.WAITER_LOCKS, created.DBKey));
            Select(Ui.Field<ComboBox>(page, "drpDefaultUser"), x => (x as User)?.Id == anna.Id);
            Save(page);
            DataLoaderFactory.Instance.Reload();
            Assert.Equal(5, Loader.GetLockCtl().GetLocks(ActiveModule).Single(x => x.LockIndex == 3).DefaultUser.Id);

            DeleteOnPage(new UcWaiterLockButton(new FormConnector(FormConnectorEnum.WAITER_LOCKS, created.DBKey)));
            DataLoaderFactory.Instance.Reload();
            Assert.DoesNotContain(Loader.GetLockCtl().GetLocks(ActiveModule), x => x.LockIndex == 3);
        }

        [Fact]
        public void DefaultUsersDialogOfALockAddsChangesAndRemovesEntries()
        {
            Configurations.CreateAndOpen();
            AddUser(5, "Anna");
            AddUser(6, "Ben");
            Lock mainLock = Loader.GetLockCtl().GetMainLock(ActiveModule);

            EditDefaultUsers(mainLock, form =>
            {
                Call(form, "BtnAddEntry_Click");
                TableLayoutPanel rows = Ui.Field<TableLayoutPanel>(form, "tableLayoutPanel1");
                Select(rows.Controls.OfType<ComboBox>().Last(), x => (x as User)?.Id == 5);
                rows.Controls.OfType<TextBox>().Last().Text = "06:30";
            });
            DataLoaderFactory.Instance.Reload();
            DefaultUser stored = Loader.GetDefaultUserCtl().GetDefaultUsers(ActiveModule, mainLock).Single();
            Assert.Equal(5, stored.User.Id);
            Assert.Equal(6 * 3600 + 30 * 60, stored.TimeEnabled);

            EditDefaultUsers(mainLock, form =>
            {
                TableLayoutPanel rows = Ui.Field<TableLayoutPanel>(form, "tableLayoutPanel1");
                Select(rows.Controls.OfType<ComboBox>().Single(), x => (x as User)?.Id == 6);
                rows.Controls.OfType<TextBox>().Single().Text = "18:00";
            });
            DataLoaderFactory.Instance.Reload();
            stored = Loader.GetDefaultUserCtl().GetDefaultUsers(ActiveModule, mainLock).Single();
            Assert.Equal(6, stored.User.Id);
            Assert.Equal(18 * 3600, stored.TimeEnabled);

            EditDefaultUsers(mainLock, form => Ui.Field<TableLayoutPanel>(form, "tableLayoutPanel1").Controls.OfType<Button>().Single().PerformClick());
            DataLoaderFactory.Instance.Reload();
            Assert.Empty(Loader.GetDefaultUserCtl().GetDefaultUsers(ActiveModule, mainLock));
        }

        /// <summary>Opens the default users of the lock from its lock page, edits them and saves.</summary>
        private static void EditDefaultUsers(Lock aLock, Action<FrmDefaultUsers> edit)
        {
            UcWaiterLockButton page = new UcWaiterLockButton(new FormConnector(FormConnectorEnum.WAITER_LOCKS, aLock.DBKey));
            Ui.WhenShown<FrmDefaultUsers>(form =>
            {
                edit(form);
                Call(form, "BtnSave_Click");
            });
            Call(page, "BtnDefaultUsers_Click");
        }

        [Fact]
        public void MailAccountPageCreatesChangesAndDeletesAnAccount()
        {
            Configurations.CreateAndOpen();
            UcMailAccounts page = new UcMailAccounts(new FormConnector(FormConnectorEnum.MAIL_ACCOUNT));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<TextBox>(page, "edtHost").Text = "smtp.example.org";
            Ui.Field<NumericUpDown>(page, "edtPort").Value = 587;
            Ui.Field<TextBox>(page, "edtSender").Text = "bar@example.org";
            Save(page);
            DataLoaderFactory.Instance.Reload();
            EmailAccount created = Loader.GetEmailAccountCtl().GetReservoir().GetSmartProducts().Single();
            Assert.Equal("smtp.example.org", created.Host);
            Assert.Equal(587, created.Port);

            page = new UcMailAccounts(new FormConnector(FormConnectorEnum.MAIL_ACCOUNT, created.DBKey));
            Ui.Field<TextBox>(page, "edtHost").Text = "mail.example.org";
            Save(page);
            DataLoaderFactory.Instance.Reload();
            Assert.Equal("mail.example.org", Loader.GetEmailAccountCtl().GetReservoir().GetSmartProducts().Single().Host);

            DeleteOnPage(new UcMailAccounts(new FormConnector(FormConnectorEnum.MAIL_ACCOUNT, created.DBKey)));
            DataLoaderFactory.Instance.Reload();
            Assert.Empty(Loader.GetEmailAccountCtl().GetReservoir().GetSmartProducts());
        }

        [Fact]
        public void MailRecipientPageCreatesChangesAndDeletesARecipient()
        {
            Configurations.CreateAndOpen();
            EmailAccount account = new EmailAccount { Host = "smtp.example.org", Port = 25 };
            Assert.True(Loader.GetEmailAccountCtl().Insert(account));
            UcMailRecipient page = new UcMailRecipient(new FormConnector(FormConnectorEnum.MAIL_RECIPIENT));
            page.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<TextBox>(page, "edtEmail").Text = "chef@example.org";
            Ui.Field<ComboBox>(page, "drpEmailAction").SelectedIndex = 0;
            Select(Ui.Field<ComboBox>(page, "drpEmailAccount"), x => ((EmailAccount)x).Id == account.Id);
            Save(page);
            DataLoaderFactory.Instance.Reload();
            EmailRecipient created = Loader.GetEmailRecipientCtl().GetReservoir().GetSmartProducts().Single();
            Assert.Equal("chef@example.org", created.Email);
            Assert.Equal(account.Id, created.EmailAccount.Id);

            page = new UcMailRecipient(new FormConnector(FormConnectorEnum.MAIL_RECIPIENT, created.DBKey));
            Ui.Field<TextBox>(page, "edtEmail").Text = "wirt@example.org";
            Save(page);
            DataLoaderFactory.Instance.Reload();
            Assert.Equal("wirt@example.org", Loader.GetEmailRecipientCtl().GetReservoir().GetSmartProducts().Single().Email);

            DeleteOnPage(new UcMailRecipient(new FormConnector(FormConnectorEnum.MAIL_RECIPIENT, created.DBKey)));
            DataLoaderFactory.Instance.Reload();
            Assert.Empty(Loader.GetEmailRecipientCtl().GetReservoir().GetSmartProducts());
        }

        [Fact]
        public void DefaultMailAccountIsPresetForNewRecipientsAndKeepsItsServerLocked()
        {
            Configurations.CreateAndOpen();
            EmailAccount other = new EmailAccount { Host = "other.example.org", Port = 25 };
            EmailAccount standard = new EmailAccount { Host = "smtp.example.org", Port = 25, DefaultAccount = true };
            Assert.True(Loader.GetEmailAccountCtl().Insert(other));
            Assert.True(Loader.GetEmailAccountCtl().Insert(standard));

            UcMailRecipient recipientPage = new UcMailRecipient(new FormConnector(FormConnectorEnum.MAIL_RECIPIENT));
            recipientPage.AddNewEntry(null, EventArgs.Empty);
            Ui.Field<TextBox>(recipientPage, "edtEmail").Text = "chef@example.org";
            Save(recipientPage);
            DataLoaderFactory.Instance.Reload();
            Assert.Equal(standard.Id, Loader.GetEmailRecipientCtl().GetReservoir().GetSmartProducts().Single().EmailAccount.Id);

            UcMailAccounts standardPage = new UcMailAccounts(new FormConnector(FormConnectorEnum.MAIL_ACCOUNT, standard.DBKey));
            Assert.True(Ui.Field<TextBox>(standardPage, "edtHost").ReadOnly);
            Assert.False(Ui.Field<NumericUpDown>(standardPage, "edtPort").Enabled);
            Assert.False(Ui.Field<TextBox>(standardPage, "edtSender").ReadOnly);
            UcMailAccounts otherPage = new UcMailAccounts(new FormConnector(FormConnectorEnum.MAIL_ACCOUNT, other.DBKey));
            Assert.False(Ui.Field<TextBox>(otherPage, "edtHost").ReadOnly);
        }

        [Fact]
        public void DisplaySettingsAreCopiedToAnotherModule()
        {
            Configurations.CreateAndOpen();
            AddSecondModule();
            short otherModule = DataLoaderFactory.Instance.GetModuls().Select(x => x.Number).Single(x => x != ActiveModule);

            UcDisplaySettings page = new UcDisplaySettings(ModulePage(FormConnectorEnum.DISPLAY_SETTINGS));
            Ui.Field<TextBox>(page, "nmScreenSaverTimeoutMinutes").Text = "23";
            Ui.WhenShown<FrmDuplicate>(form =>
            {
                CheckedListBox modules = Ui.Field<CheckedListBox>(form, "lstModules");
                for (int i = 0; i < modules.Items.Count; i++) modules.SetItemChecked(i, true);
                Ui.Field<Button>(form, "btnApply").PerformClick();
            });
            using (Ui.AnswerMessageBoxes(DialogResult.Yes))
            {
                LeaveAndSave(page);
            }

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(23, Loader.GetModuleCtl().GetModule(ActiveModule).ScreenSaverTimeoutMinutes);
            Assert.Equal(23, Loader.GetModuleCtl().GetModule(otherModule).ScreenSaverTimeoutMinutes);
        }
    }
}
