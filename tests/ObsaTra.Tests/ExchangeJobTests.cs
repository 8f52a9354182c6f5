using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.Templates;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.PWA;
using ObsaTra.Model.Update;
using Xunit;
using SscModule = ObsaTra.Model.Components.SscModule;

namespace ObsaTra.Tests
{
    /// <summary>
    /// A helper program (python3 stand-in, Xvfb, x11vnc) run for one test and ended with it.
    /// </summary>
    internal sealed class HelperProcess : IDisposable
    {
        private readonly Process process;

        public HelperProcess(string file, string arguments, string host = null, int port = 0)
        {
            process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            new Thread(() => process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
            new Thread(() => process.StandardError.ReadToEnd()) { IsBackground = true }.Start();
            for (int i = 0; port != 0 && i < 100; i++)
            {
                try
                {
                    using (new TcpClient(host, port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        internal static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }

    internal static class ExchangeUi
    {
        /// <summary>
        /// Clicks the button with the given text in the first shown window that matches (message
        /// boxes and common dialogs included).
        /// </summary>
        internal static void AnswerWith(Func<Form, bool> which, string buttonText)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
                Button button = form == null ? null : AllControls(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
                if (button == null) return;
                timer.Stop();
                timer.Dispose();
                button.PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Answers every message box with OK while the returned timer runs, noting its text.
        /// </summary>
        internal static System.Windows.Forms.Timer AnswerMessageBoxes(List<string> shown)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && IsMessageBox(f)).ToList())
                {
                    shown.Add(Ui.Field<string>(box, "msgbox_text"));
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            return timer;
        }

        internal static bool IsMessageBox(Form form)
        {
            return form.GetType().Name.Contains("MessageBox");
        }

        internal static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control)) yield return child;
            }
        }

        /// <summary>
        /// Waits (pumping the UI) until the wait dialog shows its result, then leaves it by its
        /// button; returns the result text.
        /// </summary>
        internal static void WhenPleaseWaitDone(Action<string> result)
        {
            Ui.WhenShown<PleaseWaitForm>(form =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    if (!Ui.Field<Panel>(form, "pnlInfo").Visible) return;
                    timer.Stop();
                    timer.Dispose();
                    result(Ui.Field<Label>(form, "lblInfo").Text);
                    Ui.Click(form, "btnDone");
                };
                timer.Start();
            });
        }

        internal static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    public class ExchangeJobTests
    {
        /// <summary>
        /// Writes one value into ObsaTraConfig.txt and lets the program read the file again.
        /// </summary>
        private static void WriteSetting(string name, string value)
        {
            string file = ObsaTraConfig.Instance.IniPath + "\\ObsaTraConfig.txt";
            ObsaTraConfig.Instance.SaveConfig();
            Newtonsoft.Json.Linq.JObject settings = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(file));
            settings[name] = value;
            File.WriteAllText(file, settings.ToString());
            Assert.True(ObsaTraConfig.Instance.LoadConfig());
        }

        /// <summary>
        /// The main window on a new configuration.
        /// </summary>
        internal static FrmMain OpenMainWindow()
        {
            Configurations.CreateAndOpen();
            FrmMain frmMain = new FrmMain();
            frmMain.Show();
            Application.DoEvents();
            return frmMain;
        }

        /// <summary>
        /// Clicks the entry of the obsatra menu reached by the captions (an entry, then its sub-entries).
        /// </summary>
        internal static void ClickObsatraEntry(FrmMain frmMain, params string[] captions)
        {
            ToolStripMenuItem item = Ui.Field<ToolStripMenuItem>(frmMain, "mniObsatra");
            foreach (string caption in captions)
            {
                item = item.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == caption);
            }
            item.PerformClick();
        }

        private static void OpenConfigurationFor(DeviceStandIn device)
        {
            Configurations.CreateAndOpen();
            DataLoaderFactory.Instance.IpAddress = device.Ip;
        }

        [Fact]
        public void SynchronisationFormUploadsTheChangedConfigurationAndRestartsTheDevice()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                string settingsIp = ObsaTraConfig.Instance.ObsaTraIP;
                ObsaTraConfig.Instance.ObsaTraIP = device.Ip;
                Configurations.CreateAndOpen();
                ObsaTraConfig.Instance.ObsaTraIP = settingsIp;
                Assert.Equal(device.Ip, DataLoaderFactory.Instance.IpAddress);
                Assert.True(DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().Insert(new DrinkArticle { Plu = 31, Name = "Helles" }));
                DataLoaderFactory.Instance.SscComposite.SetConfigChanged(true, DateTime.Now);
                string result = null;
                ExchangeUi.WhenPleaseWaitDone(text => result = text);
                using (SynchronisationForm form = new SynchronisationForm())
                {
                    Ui.WhenShown<SynchronisationForm>(f => Ui.Click(f, "btnSendToSSA"));
                    Assert.Equal(DialogResult.Yes, form.ShowDialog());
                }

                Assert.Equal(Ausgabetexte.ConfigDataSendToObsatra.Replace("{0}", device.Ip), result);
                Assert.True(File.Exists(Path.Combine(device.Root, "ConfigGlobal.sqlite")));
                Assert.True(ExchangeUi.WaitFor(() => device.Events.Contains("restart") || device.Events.Contains("reboot")));
                Assert.False(DataLoaderFactory.Instance.SscComposite.ConfigChanged);
                DataLoaderFactory.Instance.Close();
            }
        }

        [Fact]
        public void ASerialMismatchIsAskedAndARefusalSendsNothing()
        {
            using (DeviceStandIn device = new DeviceStandIn(serial: "SN-OTHER"))
            {
                OpenConfigurationFor(device);
                string askedSerial = null;
                bool? success = null;
                ManualResetEvent done = new ManualResetEvent(false);

                new Thread(new Thread_UPLOAD_DATA(device.Ip, ok => { success = ok; done.Set(); },
                    (ip, deviceSerial, configSerial) => { askedSerial = deviceSerial; return false; }, null).RunUploadObsaTra).Start();

                Assert.True(done.WaitOne(15000));
                Assert.Equal("SN-OTHER", askedSerial?.Trim());
                Assert.False(success);
                Assert.False(File.Exists(Path.Combine(device.Root, "ConfigGlobal.sqlite")));
                DataLoaderFactory.Instance.Close();
            }
        }

        [Fact]
        public void ErrorsOfTheConfigurationAreFoundBeforeUpload()
        {
            Configurations.CreateAndOpen();
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            Assert.False(dataLoader.CheckErrorBevoreUpload().HasError());
            DrinkArticle article = new DrinkArticle { Plu = 41, Name = "Radler" };
            Assert.True(dataLoader.GetDrinkArticleCtl().Insert(article));
            article = dataLoader.GetDrinkArticleCtl().GetArticleByPlu(41);
            article.SscMessageContainer = new SscMessageContainer();
            article.SscMessageContainer.Add(MessageType.ERROR_SERIOUS, "Radler", "broken");

            SscMessageContainer messages = dataLoader.CheckErrorBevoreUpload();

            Assert.True(messages.HasErrorSerious());
            DataLoaderFactory.Instance.Close();
        }

        [Fact]
        public void TheSearchNetworksFindTheDeviceAndItCanBePicked()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                string last = device.Ip.Split('.')[3];
                using (FrmSearchNetworks form = new FrmSearchNetworks(""))
                {
                    Ui.WhenShown<FrmSearchNetworks>(f =>
                    {
                        Ui.Field<TextBox>(f, "edtSubnet1").Text = "127.0.0";
                        Ui.Field<NumericUpDown>(f, "nmFrom1").Value = int.Parse(last) - 1;
                        Ui.Field<NumericUpDown>(f, "nmTo1").Value = int.Parse(last) + 1;
                        Ui.Click(f, "btnOk");
                    });
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    ObsaTraConfig.Instance.SearchNetworks = form.SearchNetworks;
                }
                Assert.Null(SearchTargets.Validate(ObsaTraConfig.Instance.SearchNetworks));
                Assert.NotNull(SearchTargets.Validate("127.0.0.9-3"));

                var found = Task.Run(() => SearchTargets.SearchAsync(ObsaTraConfig.Instance.SearchNetworks)).Result;

                SscModule module = Assert.Single(found);
                Assert.Equal(device.Ip, module.GetIpAddress());
                Assert.Equal(1, module.ModuleId);
                DataLoaderFactory.Instance.NetworkSSAs.AddOrReplace(module);
                SscModule picked = null;
                using (FrmSelectObsatra select = new FrmSelectObsatra())
                {
                    select.ModuleDownloadRequested += (s, m) => picked = m;
                    Ui.WhenShown<FrmSelectObsatra>(f => Ui.Field<MenuStrip>(f, "mnstrpDownload").Items.OfType<ToolStripMenuItem>()
                        .First(i => i.Tag == module).PerformClick());
                    select.ShowDialog();
                }
                Assert.Same(module, picked);
                ObsaTraConfig.Instance.SearchNetworks = "";
            }
        }

        [Fact]
        public void SystemFilesAreVacuumedAndUploadedAndTheDeviceRebooted()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                OpenConfigurationFor(device);
                using (Form form = new Form())
                {
                    UcSscSystemFiles page = new UcSscSystemFiles(form);
                    form.Show();
                    string journal = Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "SystemJournal.sqlite");
                    Assert.True(ExchangeUi.WaitFor(() => File.Exists(journal) && Ui.Field<Button>(page, "btnVacuum").Enabled), "journals loaded");
                    File.Delete(Path.Combine(device.Root, "SystemJournal.sqlite"));
                    Ui.Field<CheckBox>(page, "chkSystemjournal").Checked = true;
                    ExchangeUi.AnswerWith(ExchangeUi.IsMessageBox, "OK");
                    Ui.Click(page, "btnVacuum");
                    Assert.True(ExchangeUi.WaitFor(() => device.Events.Contains("reboot")), "reboot");
                    Assert.True(File.Exists(Path.Combine(device.Root, "SystemJournal.sqlite")));
                }
                DataLoaderFactory.Instance.Close();
            }
        }

        [Fact]
        public void AJournalIsResetToTheDevicesEmptyDefault()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                OpenConfigurationFor(device);
                File.WriteAllText(Path.Combine(device.Root, "TapJournal.sqlite"), "full journal");
                using (Form form = new Form())
                {
                    UcSscSystemFiles page = new UcSscSystemFiles(form);
                    form.Show();
                    Assert.True(ExchangeUi.WaitFor(() => Ui.Field<Button>(page, "btnReset").Enabled), "journals loaded");
                    Ui.Field<CheckBox>(page, "chkTapJournal").Checked = true;
                    ExchangeUi.AnswerWith(ExchangeUi.IsMessageBox, "Yes");
                    System.Windows.Forms.Timer folder = new System.Windows.Forms.Timer { Interval = 300 };
                    folder.Tick += (s, e) => { if (Application.OpenForms.Cast<Form>().Any(f => f.Visible && ExchangeUi.IsMessageBox(f))) return; folder.Stop(); ExchangeUi.AnswerWith(f => f.Visible && f != form && !ExchangeUi.IsMessageBox(f), "OK"); ExchangeUi.AnswerWith(ExchangeUi.IsMessageBox, "OK"); };
                    folder.Start();
                    Ui.Click(page, "btnReset");
                    // The restart box can open while WaitFor pumps, so its answer waits from the folder's answer on.
                    Assert.True(ExchangeUi.WaitFor(() => File.ReadAllBytes(Path.Combine(device.Root, "TapJournal.sqlite")).SequenceEqual(File.ReadAllBytes(Path.Combine(device.Root, "default", "TapJournal.sqlite")))), "journal reset");
                    Assert.True(ExchangeUi.WaitFor(() => device.Events.Contains("reboot")));
                }
                DataLoaderFactory.Instance.Close();
            }
        }

        [Fact]
        public void AnUpdateAndAFirmwareFileReachTheDevice()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                OpenConfigurationFor(device);
                string folder = Configurations.NewFolder();
                string update = Path.Combine(folder, "ssa-66.2.0.tar");
                File.WriteAllText(update, "update image");
                File.WriteAllText(update + ".md5", "d41d8cd98f00b204e9800998ecf8427e");
                string firmware = Path.Combine(folder, "board-7.bin");
                File.WriteAllText(firmware, "firmware image");

                bool? success = null;
                ManualResetEvent done = new ManualResetEvent(false);
                new Thread(new Thread_UPLOAD_OBSATRA_UPDATE(false, update, update + ".md5", ok => { success = ok; done.Set(); }, device.Ip, 1, true).RunObsatraUpdateAsync).Start();
                Assert.True(done.WaitOne(15000));
                Assert.True(success);
                Assert.Equal("update image", File.ReadAllText(Path.Combine(device.Root, "update", "ssa-66.2.0.tar")));

                string result = null;
                ExchangeUi.WhenPleaseWaitDone(text => result = text);
                using (PleaseWaitForm form = new PleaseWaitForm(PleaseWaitJob.UPLOAD_OBSATRA_FIRMWARE_UPDATE))
                {
                    form.SetAutoUpdateParm(true, firmware, null, device.Ip, 1, true);
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
                Assert.Equal(Ausgabetexte.UploadDone, result);
                Assert.Equal("firmware image", File.ReadAllText(Path.Combine(device.Root, "firmware", "board-7.bin")));
                DataLoaderFactory.Instance.Close();
            }
        }

        [Fact]
        public void ADevicePackageListedByTheUpdateServerReachesTheDevice()
        {
            string root = Configurations.NewFolder();
            Directory.CreateDirectory(Path.Combine(root, "updatefiles"));
            File.WriteAllText(Path.Combine(root, "index.html"), "{\"updatefiles\":[\"ssa-66.2.0.tar\"],\"updatecontainer\":[\"../evil.tar\"]}");
            File.WriteAllText(Path.Combine(root, "updatefiles", "ssa-66.2.0.tar"), "package");
            File.WriteAllText(Path.Combine(root, "updatefiles", "ssa-66.2.0.tar.md5"), "d41d8cd98f00b204e9800998ecf8427e");
            int port = HelperProcess.FreePort();
            string old = ObsaTraConfig.Instance.SsaUpdateServer, settingsIp = ObsaTraConfig.Instance.ObsaTraIP;
            using (DeviceStandIn device = new DeviceStandIn())
            using (new HelperProcess("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory \"" + root + "\"", "127.0.0.1", port))
            {
                ObsaTraConfig.Instance.SsaUpdateServer = "http://127.0.0.1:" + port;
                ObsaTraConfig.Instance.ObsaTraIP = device.Ip;
                try
                {
                    using (FrmMain frmMain = OpenMainWindow())
                    {
                        string[] offered = null;
                        string result = null;
                        Ui.WhenShown<Form>(f =>
                        {
                            ListBox list = ExchangeUi.AllControls(f).OfType<ListBox>().Single();
                            offered = list.Items.Cast<string>().ToArray();
                            list.SelectedItem = "ssa-66.2.0.tar";
                            ((Button)f.AcceptButton).PerformClick();
                        }, f => ExchangeUi.AllControls(f).OfType<ListBox>().Any());
                        ExchangeUi.WhenPleaseWaitDone(text => result = text);
                        Assert.DoesNotContain(Ui.Field<ToolStripMenuItem>(frmMain, "mniObsatra").DropDownItems.Cast<ToolStripItem>(), i => i.Text.Contains("{0}") || i.Text.TrimEnd().EndsWith(":"));
                        ClickObsatraEntry(frmMain, Ausgabetexte.AutoUpdate, Ausgabetexte.Online);

                        Assert.True(ExchangeUi.WaitFor(() => result != null), "update sent");
                        Assert.Contains("ssa-66.2.0.tar", offered);
                        Assert.Equal(Ausgabetexte.UploadDone, result);
                        Assert.Equal("package", File.ReadAllText(Path.Combine(device.Root, "update", "ssa-66.2.0.tar")));
                        Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", File.ReadAllText(Path.Combine(device.Root, "update", "ssa-66.2.0.tar.md5")));
                    }
                }
                finally
                {
                    ObsaTraConfig.Instance.SsaUpdateServer = old;
                    ObsaTraConfig.Instance.ObsaTraIP = settingsIp;
                }
            }
        }

        [Fact]
        public void AWrongProgramUpdateAddressIsReportedAndTheOfferedPackageLoaded()
        {
            string root = Configurations.NewFolder();
            int port = HelperProcess.FreePort();
            string old = ObsaTraConfig.Instance.AutoUpdaterRootSource;
            using (FrmMain frmMain = OpenMainWindow())
            {
                ObsaTraConfig.Instance.AutoUpdaterRootSource = "http://127.0.0.1:" + port + "/ssc/update.xml";
                try
                {
                    List<string> shown = new List<string>();
                    using (ExchangeUi.AnswerMessageBoxes(shown))
                    {
                        ClickObsatraEntry(frmMain, Ausgabetexte.UpdateFound);
                        Assert.True(ExchangeUi.WaitFor(() => shown.Count > 0), "error shown");
                    }
                    Assert.StartsWith(Ausgabetexte.NoConnectionTo.Replace("{0}", ObsaTraConfig.Instance.GetAutoUpdaterSource()), shown.Single());

                    string feed = Path.Combine(root, new Uri(ObsaTraConfig.Instance.GetAutoUpdaterSource()).AbsolutePath.TrimStart('/'));
                    Directory.CreateDirectory(Path.GetDirectoryName(feed));
                    File.WriteAllText(feed, "<item><version>999.0.0.0</version><url>program-999.zip</url><changelog>x</changelog><mandatory>false</mandatory></item>");
                    File.WriteAllText(Path.Combine(Path.GetDirectoryName(feed), "program-999.zip"), "program package");
                    string package = Path.Combine(ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.TEMP_DIRECTORY, null, true), "program-999.zip");
                    File.Delete(package);
                    using (new HelperProcess("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory \"" + root + "\"", "127.0.0.1", port))
                    {
                        ClickObsatraEntry(frmMain, Ausgabetexte.UpdateFound);
                        Assert.True(ExchangeUi.WaitFor(() => File.Exists(package) && !Application.OpenForms.OfType<FrmUpdateDownload>().Any()), "package loaded");
                        Assert.Equal("program package", File.ReadAllText(package));
                    }
                }
                finally
                {
                    ObsaTraConfig.Instance.AutoUpdaterRootSource = old;
                }
            }
        }

        [Fact]
        public void TheLogReachesTheFtpServerOfTheSettingsFile()
        {
            string root = Configurations.NewFolder();
            int port = HelperProcess.FreePort();
            string old = ObsaTraConfig.Instance.DalretiaFtp;
            using (new HelperProcess("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d \"" + root + "\" -u sscftp -P \"<FTP_PASSWORD>\"", "127.0.0.1", port))
            using (FrmMain frmMain = OpenMainWindow())
            {
                WriteSetting("DalretiaFtp", "ftp://127.0.0.1:" + port);
                try
                {
                    Assert.Equal("ftp://127.0.0.1:" + port, ObsaTraConfig.Instance.DalretiaFtp);
                    string result = null;
                    List<string> shown = new List<string>();
                    ExchangeUi.WhenPleaseWaitDone(text => result = text);
                    using (ExchangeUi.AnswerMessageBoxes(shown))
                    {
                        ClickObsatraEntry(frmMain, Ausgabetexte.UploadLog);
                        Assert.True(ExchangeUi.WaitFor(() => result != null), "log sent");
                    }
                    Assert.Empty(shown);
                    Assert.Equal(Ausgabetexte.Upload + " via FTP " + Ausgabetexte.Ok, result);
                    string log = LogWriter.Instance.GetLogFileName();
                    Assert.Contains(Directory.GetFiles(root), f => Path.GetFileName(f) == log);
                    Assert.Contains(Directory.GetFiles(root), f => Path.GetFileName(f).EndsWith("_" + log));
                }
                finally
                {
                    WriteSetting("DalretiaFtp", old);
                }
            }
        }

        [Fact]
        public void AWebAppDeviceIsPickedAndATunnelTaskMade()
        {
            string root = Configurations.NewFolder();
            int port = HelperProcess.FreePort();
            string script = DeviceStandIn.FindRepoFile(Path.Combine("stubs", "pwa", "pwa.py"));
            using (new HelperProcess("python3", "\"" + script + "\" --root \"" + root + "\" --port " + port + " --user tech --password secret", "127.0.0.1", port))
            {
                ObsaTraConfig.Instance.PwaBaseUrl = "http://127.0.0.1:" + port;
                ObsaTraConfig.Instance.PwaUser = "tech";
                ObsaTraConfig.Instance.PwaPassword = "secret";
                PwaConnection connection = new PwaConnection();
                Assert.Equal(Ausgabetexte.Ok, Task.Run(() => connection.LoadDataAsync()).Result);

                using (FrmPwaSelectObsatra select = new FrmPwaSelectObsatra(connection))
                {
                    Ui.WhenShown<FrmPwaSelectObsatra>(f =>
                    {
                        Ui.Field<RadioButton>(f, "rdbtnDevice").Checked = true;
                        DataGridView grid = Ui.Field<DataGridView>(f, "dtgrdDevices");
                        grid.Rows[0].Selected = true;
                        Ui.Click(f, "btnSelect");
                    });
                    Assert.Equal(DialogResult.OK, select.ShowDialog());
                    connection.PwaDevice = select.GetReturnValue();
                }
                Assert.Equal(1, connection.PwaDevice.DeviceId);

                PwaTask task = connection.NewTask("tunnel");
                using (FrmPwaCrtTask form = new FrmPwaCrtTask(connection, task, PwaTaskMode.ASK_PORT))
                {
                    Ui.WhenShown<FrmPwaCrtTask>(f => Ui.Click(f, "btnOpenVNC"));
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
                PwaTask made = Task.Run(() => connection.CreateTaskAsync(task)).Result;

                Assert.Equal(5900, made.TunnelPortIntern);
                Assert.Equal(5900, made.TunnelPort);
                Assert.Single(Task.Run(() => connection.GetTasksAsync()).Result);
                Assert.Contains("\"tunnel\"", File.ReadAllText(Path.Combine(root, "tasks.json")));
                ObsaTraConfig.Instance.PwaBaseUrl = "";
            }
        }

        [Fact]
        public void TheVncWindowShowsTheScreenOfAVncServer()
        {
            int display = Enumerable.Range(90, 200).First(d => !File.Exists("/tmp/.X" + d + "-lock"));
            int port = HelperProcess.FreePort();
            using (new HelperProcess("Xvfb", ":" + display + " -screen 0 320x200x24 -nolisten tcp"))
            {
                Assert.True(ExchangeUi.WaitFor(() => File.Exists("/tmp/.X11-unix/X" + display)));
                using (new HelperProcess("x11vnc", "-display :" + display + " -rfbport " + port + " -localhost -nopw -forever -shared -quiet", "127.0.0.1", port))
                using (FrmVnc form = new FrmVnc { ZielIp = "127.0.0.1", Port = port.ToString() })
                {
                    form.Show();
                    Assert.True(form.RunVnc());
                    var control = Ui.Field<RemoteViewing.Windows.Forms.VncControl>(form, "vncControl");
                    Assert.Equal(320, control.Client.Framebuffer.Width);
                    Assert.Equal(200, control.Client.Framebuffer.Height);
                    Assert.Equal(new Version(3, 8), control.Client.ServerVersion);
                    form.Close();
                }
            }
        }

        [Fact]
        public void TheWebInterfaceShowsTheDevicesPage()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                FrmWebInterface form = new FrmWebInterface { Url = "http://" + device.Ip + "/config/1.0/version" };
                Assert.True(form.RunWebInterface().Result);
                var view = Ui.Field<Microsoft.Web.WebView2.WinForms.WebView2>(form, "webView");
                Assert.True(ExchangeUi.WaitFor(() => view.PageText.Length > 0));
                Assert.Equal(Task.Run(() => ObsaTraClientProzessor.GetVersionShort(device.Ip)).Result.Trim(), view.PageText.Trim());
                form.Close();
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }

    /// <summary>
    /// Discovery by UDP broadcast, only inside two network namespaces joined by a veth pair that the
    /// test makes (never on this machine's own interfaces): the device stand-in answers in one, the
    /// search runs in the other (a second run of this test assembly, see FindsTheDeviceInThisNamespace).
    /// </summary>
    public class ExchangeDiscoveryTests
    {
        private const string PeerVariable = "OBSATRA_TEST_DISCOVERY_PEER";

        private static void Run(string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("ip", arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, "ip " + arguments + ": " + error);
            }
        }

        [Fact]
        public void TheDeviceIsFoundByBroadcastInANamespacePair()
        {
            string id = (Process.GetCurrentProcess().Id % 10000).ToString();
            string nsSearch = "obsS" + id, nsDevice = "obsD" + id;
            string subnet = "10.222." + (Process.GetCurrentProcess().Id % 250 + 1);
            try
            {
                Run("netns add " + nsSearch);
                Run("netns add " + nsDevice);
                Run("link add vS" + id + " netns " + nsSearch + " type veth peer name vD" + id + " netns " + nsDevice);
                Run("-n " + nsSearch + " addr add " + subnet + ".1/24 dev vS" + id);
                Run("-n " + nsDevice + " addr add " + subnet + ".2/24 dev vD" + id);
                Run("-n " + nsSearch + " link set vS" + id + " up");
                Run("-n " + nsDevice + " link set vD" + id + " up");
                Run("-n " + nsSearch + " link set lo up");
                Run("-n " + nsDevice + " link set lo up");
                string script = DeviceStandIn.FindRepoFile(Path.Combine("stubs", "device", "device.py"));
                using (new HelperProcess("ip", "netns exec " + nsDevice + " python3 \"" + script + "\" --root \"" + Configurations.NewFolder() + "\" --host " + subnet + ".2 --port 80 --udp"))
                {
                    System.Threading.Thread.Sleep(1000);
                    ProcessStartInfo inner = new ProcessStartInfo("ip", "netns exec " + nsSearch + " mono \"" + Environment.GetCommandLineArgs()[0] + "\" \""
                        + typeof(ExchangeDiscoveryTests).Assembly.Location + "\" -noshadow -method " + typeof(ExchangeDiscoveryTests).FullName + "." + nameof(FindsTheDeviceInThisNamespace))
                    { UseShellExecute = false, RedirectStandardOutput = true };
                    inner.EnvironmentVariables[PeerVariable] = subnet + ".2";
                    using (Process process = Process.Start(inner))
                    {
                        string output = process.StandardOutput.ReadToEnd();
                        process.WaitForExit();
                        Assert.True(process.ExitCode == 0 && output.Contains("Failed: 0") && output.Contains("Total: 1"), output);
                    }
                }
            }
            finally
            {
                Process.Start("ip", "netns del " + nsSearch).WaitForExit();
                Process.Start("ip", "netns del " + nsDevice).WaitForExit();
            }
        }

        /// <summary>
        /// Does its work only in the run started by the test above, inside the search namespace.
        /// </summary>
        [Fact]
        public void FindsTheDeviceInThisNamespace()
        {
            string peer = Environment.GetEnvironmentVariable(PeerVariable);
            if (string.IsNullOrEmpty(peer)) return;

            var modules = Task.Run(() => new UDPHelper(ObsaTraConfig.Instance.UdpTimeout).SearchObsaTrasAsync()).Result;
            SscModule module = Assert.Single(modules);
            Assert.Equal(peer, module.IpAddress);

            Task.Run(() => DataLoaderFactory.Instance.SearchSSAAsync()).Wait();
            SscModule found = DataLoaderFactory.Instance.NetworkSSAs.GetModules().Single(m => m.IpAddress == peer);
            Assert.True(found.AnswerUDP);
            Assert.True(found.AnswerTCP);
        }
    }
}
