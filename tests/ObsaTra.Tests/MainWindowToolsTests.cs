using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    /// <summary>
    /// Jobs that live on the main window, each driven through FrmMain's own menus.
    /// </summary>
    public partial class MainWindowToolsTests
    {
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes)) yield return child;
            }
        }

        private static IEnumerable<FormConnectorEnum> RibbonButtons(FrmMain frmMain)
        {
            return Ui.Field<ToolStrip>(frmMain, "tstRibbon").Items.OfType<ToolStripButton>()
                .Select(b => b.Tag).OfType<FormConnector>().Select(c => c.FormConnectorEnum);
        }

        [Fact]
        public void AFavouriteAddedFromTheNavigationStaysOnTheToolStripOfTheNextMainWindow()
        {
            Configurations.CreateAndOpen();
            ObsaTraConfig.Instance.LoadConfig();
            FormConnectorEnum favourite;
            using (FrmMain frmMain = new FrmMain())
            {
                TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                TreeNode node = AllNodes(navigation.Nodes).First(n => n.Nodes.Count == 0
                    && !ObsaTraConfig.Instance.RibbonEntrys.Contains(((FormConnector)n.Tag).FormConnectorEnum.ToString()));
                favourite = ((FormConnector)node.Tag).FormConnectorEnum;
                Assert.DoesNotContain(favourite, RibbonButtons(frmMain));

                navigation.SelectedNode = node;
                navigation.ContextMenuStrip.Items[0].PerformClick();
                Assert.Contains(favourite, RibbonButtons(frmMain));
            }

            ObsaTraConfig.Instance.LoadConfig();
            using (FrmMain frmMain = new FrmMain())
            {
                Assert.Contains(favourite, RibbonButtons(frmMain));
            }
        }

        [Fact]
        public void AWrongPasswordInTheLoginDialogIsRefused()
        {
            Configurations.CreateAndOpen();
            ObsaTraConfig.Instance.ResetLoginLevel();
            SscUserLevel before = ObsaTraConfig.Instance.GetLoginLevel();
            List<string> errors = new List<string>();
            int dialogs = 0;
            using (FrmMain frmMain = new FrmMain())
            using (Timer answer = new Timer { Interval = 50 })
            {
                HashSet<Form> answered = new HashSet<Form>();
                answer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != frmMain && answered.Add(f)).ToList())
                    {
                        if (form.GetType().Name.Contains("MessageBox"))
                        {
                            errors.Add(form.Text);
                            form.DialogResult = DialogResult.OK;
                            continue;
                        }
                        dialogs++;
                        TextBox password = form.Controls.OfType<TextBox>().FirstOrDefault();
                        if (password != null) password.Text = "wrong";
                        ((Button)form.AcceptButton).PerformClick();
                    }
                };
                answer.Start();
                Ui.Click(frmMain, "mniLogin");
                answer.Stop();

                Assert.Equal(2, dialogs);
                Assert.Equal(new[] { Ausgabetexte.Error }, errors);
                Assert.Equal(before, ObsaTraConfig.Instance.GetLoginLevel());
                Assert.False(ObsaTraConfig.Instance.ForeignLogin());
                Assert.Equal(Ausgabetexte.MN_mniLogin, Ui.Field<ToolStripMenuItem>(frmMain, "mniLogin").Text);
            }
        }

        [Fact]
        public void TheModuleMenuSwitchesTheActiveModule()
        {
            Configurations.CreateAndOpen();
            DataLoaderFactory factory = DataLoaderFactory.Instance;
            short first = factory.GetActiveModuleNr();
            short second = (short)(first + 1);
            factory.AddModule(Path.Combine(ObsaTraConfig.Instance.GetEmptyDBFilePath(factory.GetMajorVersion().ToString()), "ConfigModule.1.sqlite"), second, "Zweites Modul");
            using (FrmMain frmMain = new FrmMain())
            {
                ToolStripMenuItem mniModule = Ui.Field<ToolStripMenuItem>(frmMain, "mniModule");
                Assert.Equal(2, mniModule.DropDownItems.Count);

                mniModule.DropDownItems.OfType<ToolStripMenuItem>().Single(i => ((ObsaTraModule)i.Tag).Number == second).PerformClick();

                Assert.Equal(second, factory.GetActiveModuleNr());
                ToolStripMenuItem checkedItem = mniModule.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Checked);
                Assert.Equal(second, ((ObsaTraModule)checkedItem.Tag).Number);
                Assert.Contains(second.ToString("D2"), Ui.Field<ToolStrip>(frmMain, "tstRibbon").Items.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        /// <summary>The leaves the error filter of the quality menu leaves in the navigation (the filter is set back to all).</summary>
        private static FormConnectorEnum[] ErrorFilterEntries(FrmMain frmMain)
        {
            ToolStripMenuItem mniQualityTools = Ui.Field<ToolStripMenuItem>(frmMain, "mniQualityTools");
            mniQualityTools.DropDownItems[ShowTreeNodeState.ERROR.ToString()].PerformClick();
            FormConnectorEnum[] entries = AllNodes(Ui.Field<TreeView>(frmMain, "trvConfig").Nodes)
                .Where(n => n.Nodes.Count == 0).Select(n => ((FormConnector)n.Tag).FormConnectorEnum).ToArray();
            mniQualityTools.DropDownItems[ShowTreeNodeState.ALL.ToString()].PerformClick();
            return entries;
        }

        private static TreeNode Node(FrmMain frmMain, FormConnectorEnum entry)
        {
            return Ui.Field<TreeView>(frmMain, "trvConfig").Nodes.Find(entry.ToString(), true).Single();
        }

        [Fact]
        public void TheQualityFilterHidesNavigationEntriesWithoutFindings()
        {
            Configurations.CreateAndOpen();
            Scanner scanner = new Scanner(DataLoaderFactory.Instance.GetActiveModuleNr()) { Description = "" };
            SerialInterface serialInterface = DataLoaderFactory.Instance.GetDataLoader().GetSerialInterfaceCtl().GetOrCreateDefault(scanner.ModuleNr, InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER, 102);
            scanner.SetSerialInterface(serialInterface, InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER);
            Assert.True(DataLoaderFactory.Instance.GetDataLoader().GetScannerCtl().SaveWithSerialInterface(scanner, true));
            using (FrmMain frmMain = new FrmMain())
            {
                frmMain.Show();
                TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                ToolStripItem errorFilter = Ui.Field<ToolStripMenuItem>(frmMain, "mniQualityTools").DropDownItems[ShowTreeNodeState.ERROR.ToString()];
                int all = AllNodes(navigation.Nodes).Count();
                Assert.Equal(Color.Red, Node(frmMain, FormConnectorEnum.SCANNER).ForeColor);
                Assert.True(errorFilter.Available);
                Assert.Equal(new[] { FormConnectorEnum.SCANNER }, ErrorFilterEntries(frmMain));
                Assert.Equal(all, AllNodes(navigation.Nodes).Count());

                navigation.SelectedNode = Node(frmMain, FormConnectorEnum.SCANNER);
                navigation.SelectedNode = Node(frmMain, FormConnectorEnum.PRINTER);
                Assert.True(errorFilter.Available);
                Assert.Equal(new[] { FormConnectorEnum.SCANNER }, ErrorFilterEntries(frmMain));

                navigation.SelectedNode = Node(frmMain, FormConnectorEnum.SCANNER);
                SmartUserControl page = Ui.Field<SmartUserControl>(frmMain, "actUserControl");
                Ui.Field<TextBox>(page, "edtDescription").Text = "Theke";
                Ui.Click(Ui.Field<object>(page, "ucSaveCancelDelete"), "btnSave");
                Assert.NotEqual(Color.Red, Node(frmMain, FormConnectorEnum.SCANNER).ForeColor);
                Assert.NotEqual(Color.Red, Node(frmMain, FormConnectorEnum.DEVICES).ForeColor);
                Assert.Empty(ErrorFilterEntries(frmMain));
            }
        }

        /// <summary>Opens the currency page and, from the technician menu, the page fields window beside it.</summary>
        private static Form PageFieldsWindowOnTheCurrencyPage(FrmMain frmMain, out SmartUserControl page)
        {
            Ui.Field<TreeView>(frmMain, "trvConfig").SelectedNode = Node(frmMain, FormConnectorEnum.CURRENCY);
            page = Ui.Field<SmartUserControl>(frmMain, "actUserControl");
            Ui.Field<ToolStripMenuItem>(frmMain, "mniTechnician").DropDownItems.Cast<ToolStripItem>()
                .Single(i => i.Text == Ausgabetexte.AdditionalParams).PerformClick();
            return Application.OpenForms.Cast<Form>().Single(f => f.Visible && f.Controls.OfType<Formulare.Auswahllisten_und_Forms.UcAdminFields>().Any());
        }

        /// <summary>Clicks a field of the page as the mouse does; the page fields window lists it.</summary>
        private static void ClickField(Control field)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(field, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
        }

        private static DataGridView FieldGrid(Form popup)
        {
            return popup.Controls.OfType<Formulare.Auswahllisten_und_Forms.UcAdminFields>().Single().Controls.Find("dtgrdFieldLevel", true).OfType<DataGridView>().Single();
        }

        [Fact]
        public void AFieldClickedOnThePageIsListedSavedAndExportedFromThePageFieldsWindow()
        {
            Configurations.CreateAndOpen();
            ObsaTraConfig.Instance.LoadConfig();
            ObsaTraConfig.Instance.SetLoginLevel(SscUserLevel.DEVELOPMENT);
            string export = Path.Combine(Configurations.NewFolder(), "fields.txt");
            try
            {
                using (FrmMain frmMain = new FrmMain())
                {
                    frmMain.Show();
                    Form popup = PageFieldsWindowOnTheCurrencyPage(frmMain, out SmartUserControl page);
                    UcSaveCancelDelete bar = popup.Controls.OfType<UcSaveCancelDelete>().Single();
                    foreach (Button button in new[] { bar.btnSave, bar.btnCancel, bar.btnSpecial })
                    {
                        Assert.Same(bar, popup.GetChildAtPoint(popup.PointToClient(button.PointToScreen(new Point(button.Width / 2, button.Height / 2)))));
                    }

                    ClickField(Ui.Field<TextBox>(page, "edtSymbol"));
                    DataGridView grid = FieldGrid(popup);
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal("edtSymbol", grid.Rows[0].Cells[0].Value);

                    bar.btnSave.PerformClick();
                    Assert.Equal(new Dictionary<string, int> { { "edtSymbol", (int)SscUserLevel.DEVELOPMENT } }, ObsaTraConfig.Instance.GetFormLevelVisibleFields(FormConnectorEnum.CURRENCY));

                    using (Timer answer = new Timer { Interval = 50 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                            if (dialog == null) return;
                            answer.Stop();
                            dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = export;
                            ((Button)dialog.AcceptButton).PerformClick();
                        };
                        answer.Start();
                        bar.btnSpecial.PerformClick();
                    }
                    Assert.Contains(FormConnectorEnum.CURRENCY + ";edtSymbol;" + (int)SscUserLevel.DEVELOPMENT, File.ReadAllLines(export));
                    popup.Close();
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }

        [Fact]
        public void TwoRowsOfThePageFieldsWindowRenamedToTheSameFieldAreSavedOnce()
        {
            Configurations.CreateAndOpen();
            ObsaTraConfig.Instance.LoadConfig();
            ObsaTraConfig.Instance.SetLoginLevel(SscUserLevel.DEVELOPMENT);
            ObsaTraConfig.Instance.SaveFieldLevelVisible(new Dictionary<string, int>(), FormConnectorEnum.CURRENCY);
            Form popup = null;
            try
            {
                using (FrmMain frmMain = new FrmMain())
                {
                    frmMain.Show();
                    popup = PageFieldsWindowOnTheCurrencyPage(frmMain, out SmartUserControl page);
                    foreach (string field in new[] { "edtSymbol", "edtText" })
                    {
                        ClickField(page.Controls.Find(field, true).Single());
                    }
                    DataGridView grid = FieldGrid(popup);
                    grid.Rows[1].Cells[0].Value = "edtSymbol";

                    popup.Controls.OfType<UcSaveCancelDelete>().Single().btnSave.PerformClick();
                    Assert.Equal(new Dictionary<string, int> { { "edtSymbol", (int)SscUserLevel.DEVELOPMENT } }, ObsaTraConfig.Instance.GetFormLevelVisibleFields(FormConnectorEnum.CURRENCY));
                }
            }
            finally
            {
                popup?.Close();
                ObsaTraConfig.Instance.SaveFieldLevelVisible(new Dictionary<string, int>(), FormConnectorEnum.CURRENCY);
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }

        [Fact]
        public void ExtrasInfoShowsTheVersionsAndACheckReportWithAFaultAndExportsIt()
        {
            Configurations.CreateAndOpen();
            Configurations.AddScaleDoorWithMissingValve();
            DataLoaderFactory.Instance.Reload();
            string report = Path.Combine(Configurations.NewFolder(), "report.txt");
            List<string> boxes = new List<string>();
            using (FrmMain frmMain = new FrmMain())
            {
                frmMain.Show();
                Ui.Click(frmMain, "mniInfo");
                UcInfo page = Assert.IsType<UcInfo>(Ui.Field<SmartUserControl>(frmMain, "actUserControl"));
                Assert.Contains(page, Ui.Field<Panel>(frmMain, "pnlPage").Controls.Cast<Control>());
                Assert.Equal(DataLoaderFactory.Instance.GetVersion(false), Ui.Field<Label>(page, "lblDBVersionData").Text);
                Assert.NotEmpty(Ui.Field<Label>(page, "lblDBVersionData").Text);
                Assert.NotEqual("1.1.1.1", Ui.Field<Label>(page, "lblPgmVersionData").Text);
                Assert.Contains("ScaleDoorCtl.SetValve", Ui.Field<TextBox>(page, "tbInfoText").Text);

                Ui.FileDialogWhenShown(report);
                Ui.Click(page.GetButtomControl(), "btnSave");
                Assert.Contains(File.ReadAllLines(report), l => l.Contains("ScaleDoorCtl.SetValve"));

                using (Ui.AnswerMessageBoxes(DialogResult.No, boxes))
                {
                    TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                    navigation.SelectedNode = AllNodes(navigation.Nodes).First(n => n.Nodes.Count == 0);
                }
                Assert.Equal(new[] { Ausgabetexte.DataChanged }, boxes);
                Assert.IsNotType<UcInfo>(Ui.Field<SmartUserControl>(frmMain, "actUserControl"));
            }
        }

        [Fact]
        public void ExtrasUserImportImportsUsersWithTheirCodesAndTheNavigationShowsThem()
        {
            Configurations.CreateAndOpen();
            DataLoader loader = DataLoaderFactory.Instance.GetDataLoader();
            string file = Path.Combine(Configurations.NewFolder(), "users.csv");
            File.WriteAllLines(file, new[] { loader.GetUserCtl().GetExportHeader(';'), "21;Anna;2;1;1;1000;4321", "22;Ben;2;1;1;1000;8765" });
            ObsaTraConfig.Instance.SetLoginLevel(SscUserLevel.DEVELOPMENT);
            List<string> boxes = new List<string>();
            using (FrmMain frmMain = new FrmMain())
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                frmMain.Show();
                TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                navigation.SelectedNode = navigation.Nodes.Find(FormConnectorEnum.USER.ToString(), true).Single();
                Ui.WhenShown<ImportUserAndKey>(form =>
                {
                    Ui.FileDialogWhenShown(file);
                    Ui.Click(form, "BtnFileOpen");
                    Ui.Field<CheckBox>(form, "chkbxAddCodes").Checked = true;
                    Ui.Click(form, "BtnImport");
                });
                Ui.Click(frmMain, "mniImportUsers");

                Assert.Equal(new[] { "" }, boxes);
                navigation.SelectedNode = navigation.Nodes.Find(FormConnectorEnum.USER.ToString(), true).Single();
                SscButtonMenue menue = Ui.Field<Panel>(frmMain, "pnlSscButton").Controls.OfType<SscButtonMenue>().Single();
                Assert.Subset(new HashSet<int>(menue.GetButtons().Select(b => b.SscButtonData.SmartProduct).OfType<User>().Select(u => u.Id)), new HashSet<int> { 21, 22 });
            }

            DataLoaderFactory.Instance.Reload();
            loader = DataLoaderFactory.Instance.GetDataLoader();
            Assert.Equal("Anna", loader.GetUserCtl().GetUser(21).CustomName);
            Assert.Equal("Ben", loader.GetUserCtl().GetUser(22).CustomName);
            Assert.Equal(new[] { "4321" }, loader.GetAccessCodeCtl().GetAccessCodes(21).Select(x => x.Code));
            Assert.Equal(new[] { "8765" }, loader.GetAccessCodeCtl().GetAccessCodes(22).Select(x => x.Code));
        }

        [Fact]
        public void ExtrasUserImportImportsEveryCodeOfAUser()
        {
            Configurations.CreateAndOpen();
            string file = Path.Combine(Configurations.NewFolder(), "users.csv");
            File.WriteAllLines(file, new[] { DataLoaderFactory.Instance.GetDataLoader().GetUserCtl().GetExportHeader(';'), "21;Anna;2;1;1;1000;4321;5678" });
            ImportUsers(file, new List<string>());

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(new[] { "4321", "5678" }, DataLoaderFactory.Instance.GetDataLoader().GetAccessCodeCtl().GetAccessCodes(21).Select(x => x.Code).OrderBy(x => x));
        }

        [Fact]
        public void ExtrasUserImportReportsARowWithAWordForANumberAndStoresNothing()
        {
            Configurations.CreateAndOpen();
            string file = Path.Combine(Configurations.NewFolder(), "users.csv");
            File.WriteAllLines(file, new[] { DataLoaderFactory.Instance.GetDataLoader().GetUserCtl().GetExportHeader(';'), "21;Anna;2;1;1;1000;4321", "22;Ben;2;eins;1;1000;8765" });
            List<string> boxes = new List<string>();
            ImportUsers(file, boxes);

            Assert.Equal(new[] { Ausgabetexte.Import }, boxes);
            DataLoaderFactory.Instance.Reload();
            Assert.Null(DataLoaderFactory.Instance.GetDataLoader().GetUserCtl().GetUser(21));
        }

        /// <summary>Imports the file through Extras -> user import, adding codes; fails on what the import button throws.</summary>
        private static void ImportUsers(string file, List<string> boxes)
        {
            ObsaTraConfig.Instance.SetLoginLevel(SscUserLevel.DEVELOPMENT);
            Exception failure = null;
            using (FrmMain frmMain = new FrmMain())
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                frmMain.Show();
                Ui.WhenShown<ImportUserAndKey>(form =>
                {
                    Ui.FileDialogWhenShown(file);
                    Ui.Click(form, "BtnFileOpen");
                    Ui.Field<CheckBox>(form, "chkbxAddCodes").Checked = true;
                    try { Ui.Click(form, "BtnImport"); }
                    catch (Exception ex) { failure = ex; }
                    form.Close();
                });
                Ui.Click(frmMain, "mniImportUsers");
            }
            Assert.Null(failure);
        }
    }
}
