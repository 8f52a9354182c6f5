using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    /// <summary>
    /// FrmMain opens every navigation entry's page through UserControlFactory, keeps a
    /// button menu in step with the records and guards unsaved changes when the user switches away.
    /// </summary>
    public class NavigationTests
    {
        /// <summary>The page UserControlFactory makes for each leaf of the navigation tree.</summary>
        private static readonly Dictionary<FormConnectorEnum, string> pageOfEntry = new Dictionary<FormConnectorEnum, string>
        {
            { FormConnectorEnum.BASIC_SETTINGS, "UcBasicSettings" },
            { FormConnectorEnum.COMPOSITE_SETTINGS, "UcCompositeSettings" },
            { FormConnectorEnum.KEY_BEHAVIOR, "UcKeyBehavior" },
            { FormConnectorEnum.TABLE_SETTINGS, "UcTableSettings" },
            { FormConnectorEnum.BON_PRINT, "UcBonPrint" },
            { FormConnectorEnum.DISPLAY_SETTINGS, "UcDisplaySettings" },
            { FormConnectorEnum.ILLUMINATION, "UcIllumination" },
            { FormConnectorEnum.SYSTEM_IMAGES, "UcSystemImages" },
            { FormConnectorEnum.MODULE_DOMAIN_RELATION, "UcModuleDomainRelation" },
            { FormConnectorEnum.CAN_DOMAIN_NAME, "UcCanDomainName" },
            { FormConnectorEnum.GLOBAL_LOCKS, "UcGlobalLocks" },
            { FormConnectorEnum.LOCK_GROUP, "UcLockGroup" },
            { FormConnectorEnum.WAITER_LOCKS, "UcWaiterLockButton" },
            { FormConnectorEnum.USER_SETTINGS, "UcUserSettings" },
            { FormConnectorEnum.TIME_LIMITS, "UcGlobalSettingsCredit" },
            { FormConnectorEnum.ACCOUNTING_PERIODS, "UcAccountingPeriods" },
            { FormConnectorEnum.BILLING_SETTINGS, "UcBillingSettings" },
            { FormConnectorEnum.LOCATION_SETTINGS, "UcLocationSettings" },
            { FormConnectorEnum.CURRENCY, "UcCurrency" },
            { FormConnectorEnum.MAIL_ACCOUNT, "UcMailAccounts" },
            { FormConnectorEnum.MAIL_RECIPIENT, "UcMailRecipient" },
            { FormConnectorEnum.DEVICES_KEY, "UcDeviceKeys" },
            { FormConnectorEnum.CASHES, "UcCashes" },
            { FormConnectorEnum.PRINTER, "UcPrinter" },
            { FormConnectorEnum.SCANNER, "UcScanner" },
            { FormConnectorEnum.CODE_CAP, "UcCodeCap" },
            { FormConnectorEnum.CODE_CAP_KEY, "UcCodeCapKey" },
            { FormConnectorEnum.PORTIONING, "UcPouringDevice" },
            { FormConnectorEnum.TILTING_STATION, "UcTiltingStation" },
            { FormConnectorEnum.SELFSERVICE_POINT, "UcSelfservicePoint" },
            { FormConnectorEnum.SELFSERVICE_REMOTE_POINT, "UcSelfserviceRemotePoint" },
            { FormConnectorEnum.CAN_DOMAIN_ENTITYS, "UcDomainCanNodeEntitys" },
            { FormConnectorEnum.CAN_NODE_NO_DISPLAY, "UcCanNode" },
            { FormConnectorEnum.CAN_NODE_ONLY_DISPLAY, "UcCanNode" },
            { FormConnectorEnum.CAN_NODE_TEMP_SENSOR, "UcCanNodeTempSensor" },
            { FormConnectorEnum.CAN_NODE_SENSOR, "UcCanSensor" },
            { FormConnectorEnum.CAN_NODE_FAILURE_SENSOR, "UcCanFailureInput" },
            { FormConnectorEnum.VALVES_AND_TAPS, "UcValves" },
            { FormConnectorEnum.FLOW_COUNTER, "UcFlowCounter" },
            { FormConnectorEnum.EMPTY_INDICATOR, "UcEmptyIndicator" },
            { FormConnectorEnum.PRESSURE_CONTROLLER, "UcPressureController" },
            { FormConnectorEnum.TAPPOOL, "UcTapPool" },
            { FormConnectorEnum.BEVERAGE_LINES, "UcBeverageLines" },
            { FormConnectorEnum.SIDE_UP_STATION, "UcSideUpStation" },
            { FormConnectorEnum.TAP_START_VENTING, "UcTapStartVenting" },
            { FormConnectorEnum.SCALES, "UcScales" },
            { FormConnectorEnum.SCALE_DOORS, "UcScaleDoor" },
            { FormConnectorEnum.SCALE_DOOR_SENSORS, "UcScaleDoorSensor" },
            { FormConnectorEnum.AUTOCLEANING_CONFIG, "UcAutoCleanerConfig" },
            { FormConnectorEnum.AUTOCLEANING_PROGRAM, "UcAutoCleaningProgram" },
            { FormConnectorEnum.ARTICLE_KNOWN, "UcArticle" },
            { FormConnectorEnum.ARTICLE_UNKNOWN, "UcArticle" },
            { FormConnectorEnum.ARTICLE_IGNORED, "UcArticle" },
            { FormConnectorEnum.ARTICLE_ALL, "UcArticle" },
            { FormConnectorEnum.ARTICLE_TABLE, "UcArticleTable" },
            { FormConnectorEnum.ARTICLE_IMAGE_GALERY, "UcArticleImages" },
            { FormConnectorEnum.DRINK_ARTICLE_GROUP_PRODUCT, "UcDrinkArticleGroup" },
            { FormConnectorEnum.DRINK_ARTICLE_BEVERAGE_GROUP, "UcDrinkArticleGroup" },
            { FormConnectorEnum.GENERAL_CARGO, "UcScaleGeneralCargo" },
            { FormConnectorEnum.OPEN_CARGO, "UcScaleOpenCargo" },
            { FormConnectorEnum.RCS_PRODUCT, "UcRcdProduct" },
            { FormConnectorEnum.PRODUCT_KEY_LIST, "UcProductKeyList" },
            { FormConnectorEnum.ULTRALIGHT_TEMPLATE_EDITOR, "UcUltralightEditor" },
            { FormConnectorEnum.KEY_CODES, "UcKeyCodes" },
            { FormConnectorEnum.USER, "UcUser" },
            { FormConnectorEnum.USER_GROUPS, "UcUserGroup" },
        };

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes)) yield return child;
            }
        }

        private static TreeNode Node(FrmMain frmMain, FormConnectorEnum entry)
        {
            return Ui.Field<TreeView>(frmMain, "trvConfig").Nodes.Find(entry.ToString(), true).Single();
        }

        private static SmartUserControl Page(FrmMain frmMain) => Ui.Field<SmartUserControl>(frmMain, "actUserControl");

        private static List<LockGroup> LockGroupButtons(FrmMain frmMain)
        {
            SscButtonMenue menue = Ui.Field<Panel>(frmMain, "pnlSscButton").Controls.OfType<SscButtonMenue>().Single();
            return menue.GetButtons().Select(b => b.SscButtonData.SmartProduct).OfType<LockGroup>().ToList();
        }

        /// <summary>Answers every message box with the given answer (while the timer lives) and notes its text.</summary>
        private static Timer AnswerMessageBoxes(Func<DialogResult> answer, List<string> shown)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add(box.Text);
                    box.DialogResult = answer();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void EveryNavigationEntryOpensTheFactoryPageInTheMainWindow()
        {
            List<string> failures = new List<string>();
            List<string> shown = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnNewConfiguration())
                using (AnswerMessageBoxes(() => DialogResult.No, shown))
                {
                    TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                    Panel pnlPage = Ui.Field<Panel>(frmMain, "pnlPage");
                    List<TreeNode> leaves = AllNodes(navigation.Nodes).Where(n => n.Nodes.Count == 0).ToList();
                    List<FormConnectorEnum> visited = new List<FormConnectorEnum>();
                    foreach (TreeNode leaf in leaves)
                    {
                        FormConnectorEnum entry = ((FormConnector)leaf.Tag).FormConnectorEnum;
                        visited.Add(entry);
                        shown.Clear();
                        try
                        {
                            navigation.SelectedNode = leaf;
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            failures.Add(entry + ": " + ex.GetType().Name + " " + ex.Message);
                            continue;
                        }
                        if (shown.Count > 0) failures.Add(entry + ": message box " + string.Join(", ", shown));

                        SmartUserControl page = Page(frmMain);
                        string expected = pageOfEntry.TryGetValue(entry, out string name) ? name : "UcEmpty";
                        if (page == null || page.GetType().Name != expected)
                            failures.Add(entry + ": shows " + (page?.GetType().Name ?? "nothing") + " instead of " + expected);
                        else if (!pnlPage.Controls.Contains(page))
                            failures.Add(entry + ": page not in the page host");
                        else if (page.MyForm != frmMain)
                            failures.Add(entry + ": MyForm is not FrmMain");
                    }
                    foreach (FormConnectorEnum missing in pageOfEntry.Keys.Except(visited))
                        failures.Add(missing + ": not in the navigation");
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        /// <summary>Closing with the tree's group entry selected opens no page on the closed configuration.</summary>
        [Fact]
        public void ClosingWithTheGroupEntrySelectedLeavesAnEmptyTreeAndThePlainTitle()
        {
            MainWindow.Run(frmMain =>
            {
                TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                navigation.SelectedNode = navigation.Nodes[0];
                Application.DoEvents();
                Ui.Click(frmMain, "mniCloseConfiguration");
                Assert.Empty(navigation.Nodes);
                Assert.Equal("ObsaTra", frmMain.Text);
            });
        }

        [Fact]
        public void TheButtonMenuOfAPageFollowsTheRecordsSavedAndDeletedOnIt()
        {
            List<string> shown = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnNewConfiguration())
                {
                    Ui.Field<TreeView>(frmMain, "trvConfig").SelectedNode = Node(frmMain, FormConnectorEnum.LOCK_GROUP);
                    Assert.Empty(LockGroupButtons(frmMain));

                    SmartUserControl page = Page(frmMain);
                    object footer = Ui.Field<object>(page, "ucSaveCancelDelete");
                    Ui.Click(footer, "btnNewEntry");
                    Ui.Field<NumericUpDown>(page, "nmLockGroupId").Value = 4;
                    Ui.Field<TextBox>(page, "edtName").Text = "Terrasse";
                    Ui.Click(footer, "btnSave");
                    Application.DoEvents();

                    LockGroup saved = Assert.Single(LockGroupButtons(frmMain));
                    Assert.Equal(4, saved.LockGroupId);
                    Assert.Equal("Terrasse", saved.Name);

                    using (AnswerMessageBoxes(() => DialogResult.Yes, shown))
                    {
                        Ui.Click(footer, "btnDelete");
                    }
                    Application.DoEvents();
                    Assert.NotEmpty(shown);
                    Assert.Empty(LockGroupButtons(frmMain));
                    Assert.Empty(DataLoaderFactory.Instance.GetDataLoader().GetLockGroupCtl().GetReservoir().GetSmartProducts());
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }

        [Fact]
        public void LeavingAPageWithUnsavedChangesAsksAndCancelStaysWhileYesSavesAndSwitches()
        {
            List<string> shown = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnNewConfiguration())
                {
                    TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                    TreeNode lockGroups = Node(frmMain, FormConnectorEnum.LOCK_GROUP);
                    TreeNode users = Node(frmMain, FormConnectorEnum.USER);
                    navigation.SelectedNode = lockGroups;
                    SmartUserControl page = Page(frmMain);
                    object footer = Ui.Field<object>(page, "ucSaveCancelDelete");
                    Ui.Click(footer, "btnNewEntry");
                    Ui.Field<NumericUpDown>(page, "nmLockGroupId").Value = 5;
                    Ui.Field<TextBox>(page, "edtName").Text = "Saal";

                    using (AnswerMessageBoxes(() => DialogResult.Cancel, shown))
                    {
                        navigation.SelectedNode = users;
                    }
                    Assert.Equal(new[] { Ausgabetexte.DataChanged }, shown);
                    Assert.Same(lockGroups, navigation.SelectedNode);
                    Assert.Same(page, Page(frmMain));
                    Assert.Empty(DataLoaderFactory.Instance.GetDataLoader().GetLockGroupCtl().GetReservoir().GetSmartProducts());

                    shown.Clear();
                    using (AnswerMessageBoxes(() => DialogResult.Yes, shown))
                    {
                        navigation.SelectedNode = users;
                    }
                    Assert.Equal(new[] { Ausgabetexte.DataChanged }, shown);
                    Assert.Same(users, navigation.SelectedNode);
                    Assert.Equal("UcUser", Page(frmMain).GetType().Name);
                    LockGroup saved = Assert.Single(DataLoaderFactory.Instance.GetDataLoader().GetLockGroupCtl().GetReservoir().GetSmartProducts().OfType<LockGroup>());
                    Assert.Equal("Saal", saved.Name);
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }
    }
}
