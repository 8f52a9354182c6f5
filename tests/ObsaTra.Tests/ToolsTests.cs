using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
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
        public void TransactionJournalFormShowsTheRowsDownloadedFromTheDevice()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Configurations.CreateAndOpen();
                DataLoaderFactory.Instance.IpAddress = device.Ip;
                string file = Path.Combine(device.Root, "TransactionJournal.sqlite");
                File.Delete(file);
                Execute(file, "CREATE TABLE TransactionTable (TimeCreated INTEGER, CreditID TEXT, CashPLU TEXT, KeyUsed TEXT, ProductID TEXT, ArticleName TEXT, WorkingMode TEXT)");
                long time = DBUtilities.ToUnixTimeUTC(DateTime.Now.AddDays(-2));
                string insert = "INSERT INTO TransactionTable VALUES (:p0, '5', '21', 'K1', '21', :p1, '0')";
                Execute(file, insert, time, "Zwickl");
                Execute(file, insert, time + 60, "Helles");

                int rows = 0;
                string article = null;
                using (TransactionTableForm form = new TransactionTableForm())
                {
                    DataGridView dgvLog = Ui.Field<DataGridView>(form, "dgvLog");
                    WhenTrue(() => dgvLog.Rows.Count > 0, () =>
                    {
                        rows = dgvLog.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                        article = dgvLog.Rows[1].Cells[6].Value.ToString();
                        form.Close();
                    });
                    form.ShowDialog();
                }
                Assert.Equal(2, rows);
                Assert.Equal("Helles", article);
            }
        }
    }
}
