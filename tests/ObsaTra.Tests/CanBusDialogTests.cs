using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.Templates;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using Xunit;

namespace ObsaTra.Tests
{
    /// <summary>
    /// The CAN node object dialogs and the template dialogs open from the
    /// technician menu of FrmMain, and the pages that make a new board, empty indicator or tap
    /// start venting offer what another module of the bus domain provides (FrmAskNewDomainElement).
    /// </summary>
    public class CanBusDialogTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        private static short Module => DataLoaderFactory.Instance.GetActiveModuleNr();

        private static short AddSecondModule()
        {
            short first = Module;
            Ui.WhenShown<NewModuleForm>(f =>
            {
                Ui.Field<ComboBox>(f, "drpNewModulNr").SelectedIndex = 0;
                f.BtnCreateModule.PerformClick();
            });
            Ui.SaveFirstSetUpWhenShown();
            Assert.True(DialogHelper.NewModule(null));
            return DataLoaderFactory.Instance.GetModuls().Select(x => x.Number).Single(x => x != first);
        }

        private static CanNode AddBoard(CircuitBoardEnum kind, int busId, short? moduleNr = null)
        {
            CircuitBoard board = Loader.GetCircuitBoardCtl().NewCircuitBoard(kind);
            board.CanNode.ModuleNr = moduleNr ?? Module;
            board.CanNode.BusId = busId;
            Assert.True(Loader.GetCircuitBoardCtl().Alter(board));
            return Loader.GetCanNodeCtl().GetCanNodeByBus(board.CanNode.ModuleNr, busId);
        }

        /// <summary>Answers the windows other than message boxes in the order they open.</summary>
        private static Timer Answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f) && f.GetType().Name != "MessageBoxForm");
                if (form == null || queue.Count == 0) return;
                seen.Add(form);
                Action<Form> step = queue.Dequeue();
                form.BeginInvoke((Action)(() => step(form)));
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers message boxes with the given answers in turn (then OK) and notes their titles (the text of one without title).</summary>
        private static Timer AnswerMessageBoxes(List<string> titles, params DialogResult[] answers)
        {
            Queue<DialogResult> queue = new Queue<DialogResult>(answers);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
                {
                    titles.Add(box.Text != "" ? box.Text : Ui.Field<string>(box, "msgbox_text"));
                    box.DialogResult = queue.Count != 0 ? queue.Dequeue() : DialogResult.OK;
                }
            };
            timer.Start();
            return timer;
        }

        private static void Input(Form inputBox, string text)
        {
            inputBox.Controls.OfType<TextBox>().Single().Text = text;
            ((Button)inputBox.AcceptButton).PerformClick();
        }

        private static T Find<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);
        }

        private static void Select(FrmMain frmMain, FormConnectorEnum entry)
        {
            TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
            navigation.SelectedNode = navigation.Nodes.Find(entry.ToString(), true).Single();
            Application.DoEvents();
        }

        private static void SwitchModule(FrmMain frmMain, short moduleNr)
        {
            Ui.Field<ToolStripMenuItem>(frmMain, "mniModule").DropDownItems.OfType<ToolStripMenuItem>().Single(i => ((ObsaTraModule)i.Tag).Number == moduleNr).PerformClick();
        }

        private static void Technician(FrmMain frmMain, string entry)
        {
            Ui.Field<ToolStripMenuItem>(frmMain, "mniTechnician").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
            Application.DoEvents();
        }

        private static SmartUserControl Page(FrmMain frmMain) => Ui.Field<SmartUserControl>(frmMain, "actUserControl");

        private static void NewEntry(FrmMain frmMain)
        {
            Ui.Click(Page(frmMain).GetButtomControl(), "btnNewEntry");
            Application.DoEvents();
        }

        private static List<SmartProduct> Buttons(FrmMain frmMain)
        {
            SscButtonMenue menue = Ui.Field<Panel>(frmMain, "pnlSscButton").Controls.OfType<SscButtonMenue>().Single();
            return menue.GetButtons().Select(b => b.SscButtonData.SmartProduct).ToList();
        }

        /// <summary>Picks an entry of FrmAskNewDomainElement the way a user's choice commits it.</summary>
        private static void Pick(Form frmAskNewDomainElement, int index)
        {
            ComboBox drpElement = Ui.Field<ComboBox>(frmAskNewDomainElement, "drpElement");
            drpElement.SelectedIndex = index;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(drpElement, new object[] { EventArgs.Empty });
        }

        /// <summary>Puts every module in bus domain 1 on the page of the domain relations.</summary>
        private static void JoinOneDomain(FrmMain frmMain)
        {
            Select(frmMain, FormConnectorEnum.MODULE_DOMAIN_RELATION);
            foreach (CanDomain canDomain in (BindingList<CanDomain>)Ui.Field<DataGridView>(Page(frmMain), "dtgrdDomains").DataSource)
            {
                canDomain.BusDomain = 1;
            }
            Ui.Click(Page(frmMain).GetButtomControl(), "btnSave");
        }

        /// <summary>A tap layout of the module with valve 1 and a flow counter on the given board.</summary>
        private static void AddTap(short moduleNr, CanNode canNode, int impulsesPerLiter)
        {
            Valve valve = new Valve(moduleNr) { Name = "V1", Number = 1, Type = ValveTypeEnum.MIX };
            valve.SetCanNode(canNode);
            Assert.True(Loader.GetValveCtl().Insert(valve));
            FlowCounter flowCounter = InitDataManager.Instance.InitFlowCounter(moduleNr, null);
            flowCounter.ImpulsesPerLiter = impulsesPerLiter;
            Assert.True(Loader.GetFlowCounterCtl().Insert(flowCounter));
            TapLayout tapLayout = new TapLayout(moduleNr);
            tapLayout.SetValve(valve);
            tapLayout.SetFlowCounter(flowCounter);
            Assert.True(Loader.GetTapLayoutCtl().Insert(tapLayout));
        }

        /// <summary>Makes a template of the flow counter shown on the flow-counter page.</summary>
        private static void MakeTemplate(FrmMain frmMain, string name)
        {
            Select(frmMain, FormConnectorEnum.FLOW_COUNTER);
            using (Answer(form =>
            {
                UcTemplateEdit ucTemplateEdit = Find<UcTemplateEdit>(form);
                Ui.Field<TextBox>(ucTemplateEdit, "edtDescription").Text = name;
                Ui.Click(ucTemplateEdit, "btnSaveNew");
            }))
            {
                Ui.Click(Page(frmMain), "btnCrtTemplate");
                for (int i = 0; i < 20 && !ObsaTraConfig.Instance.SscTemplateCtl.GetReservoir().GetSmartProducts().Any(x => x.Description == name); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>Answers the window of the technician menu's template play with the given template.</summary>
        private static Action<Form> Play(string name) => popup =>
        {
            UcTemplatePlay ucTemplatePlay = Find<UcTemplatePlay>(popup);
            ComboBox templates = Ui.Field<ComboBox>(ucTemplatePlay, "cmbxTemplates");
            templates.SelectedItem = templates.Items.Cast<SscTemplate>().Single(x => x.Description == name);
            Ui.Click(ucTemplatePlay, "btnExecuteTemplate");
        };

        [Fact]
        public void CanNodeObjectsAreAddedOnTheBoardOfThePageAndDeletedPerModule()
        {
            Configurations.CreateAndOpen();
            List<string> boxes = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnOpenConfiguration())
                {
                    Select(frmMain, FormConnectorEnum.CAN_NODE_NO_DISPLAY);
                    NewEntry(frmMain);
                    ComboBox kind = Ui.Field<ComboBox>(Page(frmMain), "drpCircuitBoard");
                    kind.SelectedItem = kind.Items.Cast<SelectorItem>().Single(x => x.Id == (int)CircuitBoardEnum.WALLA);
                    Ui.Click(Page(frmMain).GetButtomControl(), "btnSave");
                    CanNode canNode = (CanNode)Page(frmMain).SmartProductCompare;

                    using (AnswerMessageBoxes(boxes))
                    using (Answer(
                        f => { Ui.Click(f, "btnAdd"); Ui.Click(f, "btnAdd"); Ui.Click(f, "btnSave"); },
                        f => Input(f, "2G00"), f => Input(f, "2A00"), f => Input(f, ""), f => Input(f, "1"), f => Input(f, "eins"), f => Input(f, "5"),
                        f => Input(f, "2A01"), f => Input(f, "3"), f => Input(f, "2"), f => Input(f, "zwei"), f => Input(f, "300")))
                    {
                        Technician(frmMain, Ausgabetexte.CanNode + ": " + Ausgabetexte.DeviceParams);
                    }
                    Assert.Equal(new[] { Ausgabetexte.Error }, boxes);

                    boxes.Clear();
                    using (AnswerMessageBoxes(boxes, DialogResult.Yes, DialogResult.No))
                    using (Answer(f =>
                    {
                        DataGridView grid = Ui.Field<DataGridView>(f, "dtgCanNodeObjects");
                        Assert.Equal(2, grid.Rows.Count);
                        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(8, 0) });
                        Ui.Click(f, "btnClose");
                    }))
                    {
                        Technician(frmMain, Ausgabetexte.CanNodeObjects);
                    }
                    Assert.Contains("Löschen bestätigen", boxes);

                    DataLoaderFactory.Instance.Reload();
                    CanNodeObject kept = Assert.Single(Loader.GetCanNodeObjectCtl().GetReservoir().GetSmartProducts(Module));
                    Assert.Equal(new object[] { canNode.Id, 0x2A01, 3, 300, 2 }, new object[] { kept.CanNodeId, kept.ObjectIndex, kept.SubIndex, kept.Value, kept.Length });
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }

        [Fact]
        public void CanNodeObjectEditsOfAModuleAreSavedAfterAnotherModuleIsSelected()
        {
            Configurations.CreateAndOpen();
            short first = Module;
            short second = AddSecondModule();
            foreach (short moduleNr in new[] { first, second })
            {
                CanNode canNode = AddBoard(CircuitBoardEnum.WALLA, 30, moduleNr);
                Assert.True(Loader.GetCanNodeObjectCtl().Insert(new CanNodeObject(moduleNr, canNode.Id, 0x2A01, 3) { Value = 300, Length = 2 }));
            }

            List<string> boxes = new List<string>();
            using (AnswerMessageBoxes(boxes, DialogResult.Yes))
            using (FrmCanNodeObjects form = new FrmCanNodeObjects())
            {
                Ui.WhenShown<FrmCanNodeObjects>(f =>
                {
                    ComboBox modules = Ui.Field<ComboBox>(f, "drpModule");
                    modules.SelectedIndex = modules.Items.IndexOf(Ausgabetexte.Modul + " " + first.ToString("D2"));
                    Ui.Field<DataGridView>(f, "dtgCanNodeObjects").Rows[0].Cells[5].Value = 400;
                    modules.SelectedIndex = modules.Items.IndexOf(Ausgabetexte.Modul + " " + second.ToString("D2"));
                    Ui.Click(f, "btnClose");
                });
                form.ShowDialog();
            }

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(400, Assert.Single(Loader.GetCanNodeObjectCtl().GetReservoir().GetSmartProducts(first)).Value);
            Assert.Equal(300, Assert.Single(Loader.GetCanNodeObjectCtl().GetReservoir().GetSmartProducts(second)).Value);
        }

        [Fact]
        public void DispenserTemplatesAreMadeAndDeletedFromTheTechnicianMenu()
        {
            Configurations.CreateAndOpen();
            string kept = "Theke " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string deleted = "Bar " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Action<Form> header(string name) => popup =>
            {
                UcTemplateDispencerHeader ucHeader = Find<UcTemplateDispencerHeader>(popup);
                Ui.Field<TextBox>(ucHeader, "edtType").Text = "Tresen";
                Ui.Field<TextBox>(ucHeader, "edtlDescription").Text = name;
                ucHeader.SaveData();
            };
            List<string> boxes = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnOpenConfiguration())
                using (AnswerMessageBoxes(boxes, DialogResult.No, DialogResult.Yes))
                using (Answer(
                    f =>
                    {
                        UcTemplateDispencer page = Find<UcTemplateDispencer>(f);
                        Ui.Click(page, "btnNewTemplate");
                        Ui.Click(page, "btnAddTemplateEntry");
                        Ui.Click(page, "btnNewTemplate");
                        Ui.Click(page, "btnDeleteTemplate");
                        Ui.Click(page, "btnDeleteTemplate");
                        Ui.Click(page, "btnClose");
                    },
                    header(kept),
                    popup =>
                    {
                        UcTemplateDispencerData data = Find<UcTemplateDispencerData>(popup);
                        Ui.Field<TextBox>(data, "edtlDescription").Text = "Linie 1";
                        Ui.Field<CheckBox>(data, "chkUseFlowCounter").Checked = true;
                        data.SaveData();
                    },
                    header(deleted)))
                {
                    Technician(frmMain, Ausgabetexte.TemplateDispencer);
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
            Assert.Equal(new[] { Ausgabetexte.Delete, Ausgabetexte.Delete }, boxes);
            List<ObsaTra.Model.Template.TemplateDispencer> templates = ObsaTraConfig.Instance.TemplateDispencerCtl.GetReservoir().GetSmartProducts();
            Assert.DoesNotContain(templates, x => x.Description == deleted);
            int id = templates.Single(x => x.Description == kept).Id;
            Assert.Single(ObsaTraConfig.Instance.TemplateDispencerDataCtl.GetReservoir().GetSmartProducts(), x => x.TemplateDispencerId == id && x.FlowCounterId == x.Id);
        }

        [Fact]
        public void ATemplateMadeOnTheFlowCounterPageIsPlayedOnThatPageOfAnotherModule()
        {
            Configurations.CreateAndOpen();
            short first = Module;
            short second = AddSecondModule();
            AddTap(first, AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 30), 4321);
            string name = "Hopf " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Action<Form> play = Play(name);
            List<string> boxes = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnOpenConfiguration())
                using (AnswerMessageBoxes(boxes))
                {
                    MakeTemplate(frmMain, name);
                    SwitchModule(frmMain, second);
                    Select(frmMain, FormConnectorEnum.FLOW_COUNTER);
                    using (Answer(play))
                    {
                        Technician(frmMain, Ausgabetexte.PlayTemplate);
                    }
                    Assert.Equal(new[] { Ausgabetexte.Error }, boxes);
                    Assert.Empty(Buttons(frmMain));

                    AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 31);
                    using (Answer(play, play))
                    {
                        Technician(frmMain, Ausgabetexte.PlayTemplate);
                        Technician(frmMain, Ausgabetexte.PlayTemplate);
                    }
                    Assert.Equal(2, Buttons(frmMain).Count);
                    Assert.Equal(Buttons(frmMain).Last().DBKey, Page(frmMain).FormConnector.DBKey);
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
            DataLoaderFactory.Instance.Reload();
            List<FlowCounter> played = Loader.GetFlowCounterCtl().GetReservoir().GetSmartProducts(second);
            Assert.Equal(new[] { 31, 31 }, played.Select(x => x.CanNode.BusId));
            Assert.All(played, x => Assert.Equal(new object[] { name, 4321 }, new object[] { x.Name, x.ImpulsesPerLiter }));
        }

        /// <summary>
        /// Reading the other module of the domain shows no database error: each module's main node
        /// stays its own, a board only the first module has is led by it, and a board both made is
        /// taken over by the module read first (one box tells so).
        /// </summary>
        [Fact]
        public void TwoModulesPutInOneDomainReadEachOtherWithoutADatabaseErrorAndKeepOneOwnerPerBoard()
        {
            Configurations.CreateAndOpen();
            short first = Module;
            short second = AddSecondModule();
            AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 21);
            AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 22);
            AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 22, second);
            List<string> boxes = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnOpenConfiguration())
                {
                    JoinOneDomain(frmMain);
                    using (AnswerMessageBoxes(boxes))
                    {
                        foreach (short moduleNr in new[] { second, first })
                        {
                            SwitchModule(frmMain, moduleNr);
                            Select(frmMain, FormConnectorEnum.CAN_DOMAIN_ENTITYS);
                            ComboBox kind = Ui.Field<ComboBox>(Page(frmMain), "drpSelectType");
                            kind.SelectedItem = kind.Items.Cast<SelectorItem>().Single(x => x.Id == (int)FormConnectorEnum.CAN_NODE_NO_DISPLAY);
                            Assert.Equal(6, Ui.Field<List<SscButtonMenue>>(Page(frmMain), "SscButtonMenues").Sum(x => x.GetButtons().Count));
                        }
                    }
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
            Assert.Equal(new[] { Ausgabetexte.CanNodeDoNotTouchFixed }, boxes);
            DataLoaderFactory.Instance.Reload();
            Func<short, bool[]> doNotTouch = moduleNr => new[] { 0, 21, 22 }.Select(busId => Loader.GetCanNodeCtl().GetCanNodeByBus(moduleNr, busId).DoNotTouch).ToArray();
            Assert.Equal(new[] { false, false, true }, doNotTouch(first));
            Assert.Equal(new[] { false, true, false }, doNotTouch(second));
        }

        [Fact]
        public void ANewBoardEmptyIndicatorOrVentingTakesOverWhatAnotherModuleOfTheDomainProvides()
        {
            Configurations.CreateAndOpen();
            short first = Module;
            short second = AddSecondModule();
            AddBoard(CircuitBoardEnum.DISPLAY_MODULE, 20);
            CanNode canNode = AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 21);
            foreach (int number in new[] { 1, 2 })
            {
                EmptyIndicator emptyIndicator = new EmptyIndicator(first) { Name = "Leer " + number, Number = number };
                emptyIndicator.SetCanNode(canNode);
                Assert.True(Loader.GetEmptyIndicatorCtl().Insert(emptyIndicator));
            }
            TapStartVenting tapStartVenting = new TapStartVenting(first) { VentingTimeMs = 1234 };
            tapStartVenting.SetEmptyIndicator(Loader.GetEmptyIndicatorCtl().GetEmptyIndicatorByBus(21, 1));
            Assert.True(Loader.GetTapStartVentingCtl().Insert(tapStartVenting));
            List<string> boxes = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnOpenConfiguration())
                using (AnswerMessageBoxes(boxes))
                {
                    JoinOneDomain(frmMain);
                    SwitchModule(frmMain, second);

                    Select(frmMain, FormConnectorEnum.CAN_NODE_ONLY_DISPLAY);
                    using (Answer(f => Pick(f, 0)))
                    {
                        NewEntry(frmMain);
                    }
                    Assert.Equal(20, ((CanNode)Page(frmMain).SmartProductCompare).BusId);

                    Select(frmMain, FormConnectorEnum.EMPTY_INDICATOR);
                    using (Answer(f => Ui.Click(f, "btnCancel"), f => Pick(f, 1), f => Pick(f, 0)))
                    {
                        NewEntry(frmMain);
                        Assert.Empty(Buttons(frmMain));
                        NewEntry(frmMain);
                        NewEntry(frmMain);
                    }
                    Assert.Equal(2, Buttons(frmMain).Count);

                    Select(frmMain, FormConnectorEnum.TAP_START_VENTING);
                    using (Answer(f => Pick(f, 0)))
                    {
                        NewEntry(frmMain);
                    }
                    Assert.Single(Buttons(frmMain));
                    Assert.DoesNotContain(Ausgabetexte.DataChanged, boxes);
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
            DataLoaderFactory.Instance.Reload();
            CanNode display = Loader.GetCanNodeCtl().GetCanNodeByBus(second, 20);
            Assert.True(display.DoNotTouch);
            Assert.Equal(new[] { "Leer 1", "Leer 2" }, Loader.GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(second).OrderBy(x => x.Number).Select(x => x.Name));
            TapStartVenting takenOver = Assert.Single(Loader.GetTapStartVentingCtl().GetReservoir().GetSmartProducts(second));
            Assert.Equal(new object[] { second, 21, 1, 1234 }, new object[] { takenOver.EmptyIndicator.ModuleNr, takenOver.EmptyIndicator.BusId, takenOver.EmptyIndicator.Number, takenOver.VentingTimeMs });
        }

        /// <summary>
        /// In a bus domain a new and a played flow counter of the second module
        /// land on its own board, not on its copy (DoNotTouch) of the first module's board.
        /// </summary>
        [Fact]
        public void ANewAndAPlayedFlowCounterOfTheSecondModuleOfADomainLandOnItsOwnBoard()
        {
            Configurations.CreateAndOpen();
            short first = Module;
            short second = AddSecondModule();
            AddTap(first, AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 3), 4321);
            AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 31, second);
            string name = "Hopf " + Guid.NewGuid().ToString("N").Substring(0, 6);
            List<string> boxes = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnOpenConfiguration())
                using (AnswerMessageBoxes(boxes))
                {
                    MakeTemplate(frmMain, name);
                    JoinOneDomain(frmMain);
                    SwitchModule(frmMain, second);
                    // The domain's boards are looked at first, which reads module 1's board 3 into module 2.
                    Select(frmMain, FormConnectorEnum.CAN_DOMAIN_ENTITYS);
                    Select(frmMain, FormConnectorEnum.FLOW_COUNTER);
                    NewEntry(frmMain);
                    Ui.Click(Page(frmMain).GetButtomControl(), "btnSave");
                    using (Answer(Play(name)))
                    {
                        Technician(frmMain, Ausgabetexte.PlayTemplate);
                    }
                    Assert.Equal(2, Buttons(frmMain).Count);
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
            DataLoaderFactory.Instance.Reload();
            Assert.Equal(new[] { 31, 31 }, Loader.GetFlowCounterCtl().GetReservoir().GetSmartProducts(second).Select(x => x.CanNode.BusId));
        }

        /// <summary>
        /// A new valve of the second module of a domain, which has no valve board of
        /// its own, isn't preselected on its copy (DoNotTouch) of the first module's board.
        /// </summary>
        [Fact]
        public void ANewValveOfTheSecondModuleOfADomainIsNotPlacedOnTheFirstModulesBoard()
        {
            Configurations.CreateAndOpen();
            short first = Module;
            short second = AddSecondModule();
            AddTap(first, AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 3), 4321);
            List<string> boxes = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnOpenConfiguration())
                using (AnswerMessageBoxes(boxes))
                {
                    JoinOneDomain(frmMain);
                    SwitchModule(frmMain, second);
                    Select(frmMain, FormConnectorEnum.CAN_DOMAIN_ENTITYS);
                    Select(frmMain, FormConnectorEnum.VALVES_AND_TAPS);
                    NewEntry(frmMain);
                    Ui.Field<TextBox>(Page(frmMain), "edtName").Text = "V M2";
                    Assert.Null(Ui.Field<ComboBox>(Page(frmMain), "drpCircuitBoard").SelectedItem);
                    Ui.Click(Page(frmMain).GetButtomControl(), "btnSave");
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
            DataLoaderFactory.Instance.Reload();
            Assert.Empty(Loader.GetValveCtl().GetReservoir().GetSmartProducts(second));
        }
    }
}
