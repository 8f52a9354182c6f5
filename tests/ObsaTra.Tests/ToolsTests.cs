using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Mux;
using ObsaTra.Formulare.Templates;
using Newtonsoft.Json;
using Xunit;

namespace ObsaTra.Tests
{
    public class ToolsTests
    {
        /// <summary>
        /// Waits (pumping messages) until condition holds or timeoutMs passed, then runs then.
        /// </summary>
        private static void WhenTrue(Func<bool> condition, Action then, int timeoutMs = 20000)
        {
            DateTime limit = DateTime.Now.AddMilliseconds(timeoutMs);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                bool ok;
                try { ok = condition(); } catch { ok = false; }
                if (!ok && DateTime.Now < limit) return;
                timer.Stop();
                timer.Dispose();
                then();
            };
            timer.Start();
        }

        private static void Execute(string file, string sql, params object[] values)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + file + ";Version=3"))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                    command.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void SystemJournalFormShowsTheRowsOfTheJournalFile()
        {
            Configurations.CreateAndOpen();
            string file = Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "SystemJournal.sqlite");
            Execute(file, "CREATE TABLE SystemJournal (EventId INTEGER, EventGroupId INTEGER, EventTime INTEGER, EventValue1 TEXT, EventValue2 TEXT, EventValue3 TEXT, ModuleId INTEGER, EventActive INTEGER)");
            long now = DBUtilities.ToUnixTimeUTC(DateTime.Now.AddHours(-1));
            string insert = "INSERT INTO SystemJournal VALUES (:p0, :p1, :p2, :p3, '', '', 1, :p4)";
            Execute(file, insert, (int)SystemJournalLogEnum.IdCanNodeRemoved, (int)SystemJournalEventGroup.ERROR, now, "node 7", 1);
            Execute(file, insert, (int)SystemJournalLogEnum.IdCanNodeRemoved, (int)SystemJournalEventGroup.ERROR, now + 10, "node 8", 0);
            Execute(file, insert, (int)SystemJournalLogEnum.IdSystemStart, (int)SystemJournalEventGroup.INFO, now + 20, "", 2);

            int groups = 0, events = 0, logRows = 0;
            string activeErrors = null, text = null;
            using (SystemJournalLogForm form = new SystemJournalLogForm())
            {
                ListView lstvEventGroup = Ui.Field<ListView>(form, "lstvEventGroup");
                ListView lstvEvent = Ui.Field<ListView>(form, "lstvEvent");
                DataGridView dgvLog = Ui.Field<DataGridView>(form, "dgvLog");
                WhenTrue(() => lstvEventGroup.Items.Count > 0, () =>
                {
                    groups = lstvEventGroup.Items.Count;
                    activeErrors = lstvEventGroup.Items[0].SubItems[1].Text;
                    events = lstvEvent.Items.Count;
                    lstvEvent.Items[0].Selected = true;
                    logRows = dgvLog.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                    text = dgvLog.Rows[0].Cells[3].Value.ToString();
                    form.Close();
                });
                form.ShowDialog();
            }
            Assert.Equal(2, groups);
            Assert.Equal("1", activeErrors);
            Assert.Equal(1, events);
            Assert.Equal(2, logRows);
            Assert.Contains("node 8", text);
        }

        [Fact]
        public void TransactionsNarrowedToOneDayShowEveryRowOfThatDay()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Configurations.CreateAndOpen();
                DataLoaderFactory.Instance.IpAddress = device.Ip;
                string file = Path.Combine(device.Root, "TransactionJournal.sqlite");
                File.Delete(file);
                Execute(file, "CREATE TABLE TransactionTable (TimeCreated INTEGER, CreditID TEXT, CashPLU TEXT, KeyUsed TEXT, ProductID TEXT, ArticleName TEXT, WorkingMode TEXT)");
                DateTime day = DateTime.Today.AddDays(-2);
                string insert = "INSERT INTO TransactionTable VALUES (:p0, '5', '21', 'K1', '21', :p1, '0')";
                Execute(file, insert, DBUtilities.ToUnixTimeUTC(day.AddHours(11)), "Zwickl");
                Execute(file, insert, DBUtilities.ToUnixTimeUTC(day.AddHours(12)), "Helles");
                Execute(file, insert, DBUtilities.ToUnixTimeUTC(day.AddDays(1).AddHours(12)), "Pils");

                using (FrmMain frmMain = new FrmMain())
                {
                    frmMain.Show();
                    Ui.Click(frmMain, "mniTransaktionen");
                    TransactionTableForm form = Application.OpenForms.OfType<TransactionTableForm>().Single();
                    DataGridView dgvLog = Ui.Field<DataGridView>(form, "dgvLog");
                    for (DateTime limit = DateTime.Now.AddSeconds(20); dgvLog.Rows.Count == 0 && DateTime.Now < limit;)
                    {
                        Application.DoEvents();
                    }
                    Assert.Equal(new[] { "Zwickl", "Helles", "Pils" }, dgvLog.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[6].Value?.ToString()));

                    Ui.Field<DateTimePicker>(form, "dtpckStartDate").Value = day;
                    Ui.Field<DateTimePicker>(form, "dtpckEndDate").Value = day;
                    Assert.Equal(new[] { "Zwickl", "Helles" }, dgvLog.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[6].Value?.ToString()));
                    form.Close();
                }
            }
        }

        private static bool TreeHas(TreeNodeCollection nodes, FormConnectorEnum page)
        {
            foreach (TreeNode node in nodes)
            {
                if ((node.Tag as FormConnector)?.FormConnectorEnum == page || TreeHas(node.Nodes, page)) return true;
            }
            return false;
        }

        private static TreeView Navigation(SscUserLevel level)
        {
            TreeView treeView = new TreeView();
            MenueTreeHelper helper = new MenueTreeHelper(DataLoaderFactory.Instance.GetActiveModuleNr());
            helper.CrtFormConnectorTree(level);
            helper.FormConnectorToTreeNode(treeView, ShowTreeNodeState.ALL);
            return treeView;
        }

        [Fact]
        public void APageHiddenInTheAdminTreeIsHiddenInTheNavigation()
        {
            Configurations.CreateAndOpen();
            ObsaTraConfig.Instance.SaveFormLevelVisible(new System.Collections.Generic.Dictionary<int, SscMenueTreeEntryState>());
            FormConnectorEnum page = FormConnectorEnum.NONE;
            using (FrmAdminTree form = new FrmAdminTree())
            {
                System.Collections.IList list = (System.Collections.IList)Ui.Field<DataGridView>(form, "dtgrdTreeLevel").DataSource;
                object entry = list.Cast<object>().Last(x => (int)x.GetType().GetProperty("TreeLevel").GetValue(x) > 0);
                page = (FormConnectorEnum)entry.GetType().GetProperty("FormConnectorEnum").GetValue(entry);
                Assert.True(TreeHas(Navigation(SscUserLevel.CUSTOMER).Nodes, page));
                entry.GetType().GetProperty("UserLevel").SetValue(entry, (int)SscUserLevel.EXPERT_PLUS);
                entry.GetType().GetProperty("ShowAnyway")?.SetValue(entry, false);
                form.Show();
                Ui.Click(form, "btnSave");
            }
            Assert.False(TreeHas(Navigation(SscUserLevel.CUSTOMER).Nodes, page));
            Assert.True(TreeHas(Navigation(SscUserLevel.EXPERT_PLUS).Nodes, page));
            ObsaTraConfig.Instance.SaveFormLevelVisible(new System.Collections.Generic.Dictionary<int, SscMenueTreeEntryState>());
        }

        [Fact]
        public void ATemplateMadeFromATapLayoutIsPlayedIntoTheConfiguration()
        {
            Configurations.CreateAndOpen();
            DataLoader loader = DataLoaderFactory.Instance.GetDataLoader();
            short module = DataLoaderFactory.Instance.GetActiveModuleNr();
            CircuitBoard board = loader.GetCircuitBoardCtl().NewCircuitBoard(CircuitBoardEnum.MULTI_KOMBI_12);
            board.CanNode.ModuleNr = module;
            board.CanNode.BusId = 30;
            Assert.True(loader.GetCircuitBoardCtl().Alter(board));
            CanNode canNode = loader.GetCanNodeCtl().GetCanNodeByBus(module, 30);
            Valve valve = new Valve(module) { Name = "V1", Number = 1, Type = ValveTypeEnum.MIX };
            valve.SetCanNode(canNode);
            Assert.True(loader.GetValveCtl().Insert(valve));
            FlowCounter flowCounter = InitDataManager.Instance.InitFlowCounter(module, null);
            flowCounter.Name = "FC1";
            flowCounter.ImpulsesPerLiter = 4321;
            Assert.True(loader.GetFlowCounterCtl().Insert(flowCounter));
            TapLayout tapLayout = new TapLayout(module);
            tapLayout.SetValve(valve);
            tapLayout.SetFlowCounter(flowCounter);
            Assert.True(loader.GetTapLayoutCtl().Insert(tapLayout));
            string name = "Hopf " + Guid.NewGuid().ToString("N").Substring(0, 6);

            using (Form form = new Form())
            {
                UcTemplateEdit edit = new UcTemplateEdit(form, new FormConnector(FormConnectorEnum.FLOW_COUNTER), null);
                edit.SetJSon(JsonConvert.SerializeObject(loader.GetTapLayoutCtl().GetTapLayouts(flowCounter)[0]));
                edit.SetDataType(TemplateDataType.TAPLAYOUT_FLOWCOUNTER);
                Ui.Field<TextBox>(edit, "edtDescription").Text = name;
                form.Show();
                Ui.Click(edit, "btnSaveNew");
            }
            SscTemplate template = ObsaTraConfig.Instance.SscTemplateCtl.GetReservoir().GetSmartProducts().Single(x => x.Description == name);
            Assert.Equal(TemplateType.FLOWCOUNTER, template.Type);
            Assert.True(MuxTemplate.AllowedForFormPlay(template, FormConnectorEnum.BEVERAGE_LINES));
            Assert.False(MuxTemplate.AllowedForFormPlay(template, FormConnectorEnum.VALVES_AND_TAPS));

            UcTemplatePlay play;
            using (Form form = new Form())
            {
                play = new UcTemplatePlay(form, new FormConnector(FormConnectorEnum.FLOW_COUNTER));
                ComboBox templates = Ui.Field<ComboBox>(play, "cmbxTemplates");
                templates.SelectedItem = templates.Items.Cast<SscTemplate>().Single(x => x.Description == name);
                form.Show();
                Ui.Click(play, "btnExecuteTemplate");
            }
            FlowCounter played = Assert.IsType<FlowCounter>(Assert.Single(play.NewSmartProducts));
            Assert.NotEqual(flowCounter.Number, played.Number);

            DataLoaderFactory.Instance.Reload();
            FlowCounter stored = DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterCtl().GetFlowCounters(canNode).Single(x => x.Name == name);
            Assert.Equal(4321, stored.ImpulsesPerLiter);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T found) return found;
                T inner = Find<T>(control);
                if (inner != null) return inner;
            }
            return null;
        }

        private static void NewTemplate(UcTemplateDispencer page, string name)
        {
            Ui.WhenShown<ObsaTra.Formulare.Auswahllisten_und_Forms.SscPopupForm>(popup =>
            {
                UcTemplateDispencerHeader header = Find<UcTemplateDispencerHeader>(popup);
                Ui.Field<TextBox>(header, "edtType").Text = "Tresen";
                Ui.Field<TextBox>(header, "edtlDescription").Text = name;
                header.SaveData();
            });
            Ui.Click(page, "btnNewTemplate");
        }

        private static void AddTemplateRow(UcTemplateDispencer page, bool useFlowCounter)
        {
            Ui.WhenShown<ObsaTra.Formulare.Auswahllisten_und_Forms.SscPopupForm>(popup =>
            {
                UcTemplateDispencerData data = Find<UcTemplateDispencerData>(popup);
                Ui.Field<TextBox>(data, "edtlDescription").Text = "Linie 1";
                Ui.Field<CheckBox>(data, "chkUseFlowCounter").Checked = useFlowCounter;
                data.SaveData();
            });
            Ui.Click(page, "btnAddTemplateEntry");
        }

        [Fact]
        public void ADispenserTemplateGetsARowWithAFlowCounter()
        {
            Configurations.CreateAndOpen();
            string name = "Theke " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (Form form = new Form())
            {
                UcTemplateDispencer page = new UcTemplateDispencer(form);
                form.Show();
                NewTemplate(page, name);
                Assert.Equal(name, Ui.Field<ComboBox>(page, "cmbxTemplateDispencerDescription").Text);

                AddTemplateRow(page, true);
                DataGridView rows = Ui.Field<DataGridView>(page, "dgvTemplateDispencerData");
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal(true, rows.Rows[0].Cells["colHasFC"].Value);
                Assert.Equal(false, rows.Rows[0].Cells["colHasValve"].Value);
            }
            ObsaTra.Model.Template.TemplateDispencer stored = ObsaTraConfig.Instance.TemplateDispencerCtl.GetReservoir().GetSmartProducts().Single(x => x.Description == name);
            Assert.Single(ObsaTraConfig.Instance.TemplateDispencerDataCtl.GetReservoir().GetSmartProducts(), x => x.TemplateDispencerId == stored.Id && x.FlowCounterId == x.Id);
        }

        [Fact]
        public void ARowForATemplateDeletedInItsEditDialogIsNotClosedAsSaved()
        {
            Configurations.CreateAndOpen();
            DialogResult afterSave = DialogResult.Abort;
            DialogResult afterStaleSave = DialogResult.Abort;
            using (Form form = new Form())
            {
                UcTemplateDispencer page = new UcTemplateDispencer(form);
                form.Show();
                NewTemplate(page, "Theke " + Guid.NewGuid().ToString("N").Substring(0, 6));
                AddTemplateRow(page, false);

                // Ctrl+D in the template's edit dialog deletes it; Escape leaves the dialog, so the page still offers the template.
                Ui.WhenShown<ObsaTra.Formulare.Auswahllisten_und_Forms.SscPopupForm>(popup =>
                {
                    using (Ui.AnswerMessageBoxes(DialogResult.Yes)) Find<UcTemplateDispencerHeader>(popup).DeleteData(null, null);
                    popup.Close();
                });
                Ui.Click(page, "btnEditTemplate");

                // The page still lists the deleted template's row; editing and saving it stores nothing.
                Ui.WhenShown<ObsaTra.Formulare.Auswahllisten_und_Forms.SscPopupForm>(popup =>
                {
                    Find<UcTemplateDispencerData>(popup).SaveData();
                    afterStaleSave = popup.DialogResult;
                    popup.Close();
                });
                DataGridView rows = Ui.Field<DataGridView>(page, "dgvTemplateDispencerData");
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { new DataGridViewCellEventArgs(rows.Columns["Edit"].Index, 0) });

                Ui.WhenShown<ObsaTra.Formulare.Auswahllisten_und_Forms.SscPopupForm>(popup =>
                {
                    UcTemplateDispencerData data = Find<UcTemplateDispencerData>(popup);
                    Ui.Field<TextBox>(data, "edtlDescription").Text = "Linie 2";
                    data.SaveData();
                    afterSave = popup.DialogResult;
                    popup.Close();
                });
                Ui.Click(page, "btnAddTemplateEntry");
            }
            Assert.Equal(DialogResult.None, afterStaleSave);
            Assert.Equal(DialogResult.None, afterSave);
        }
    }
}
