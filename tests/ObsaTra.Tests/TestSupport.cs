using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Stammdaten;
using ObsaTra.Formulare.Stammdaten.ProductKey;
using ObsaTra.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObsaTra.Tests
{
    /// <summary>
    /// Drives the program's own windows: answers a dialog when it is shown (modal ones included)
    /// and reaches the controls a window keeps in private fields.
    /// </summary>
    internal static class Ui
    {
        internal static void WhenShown<T>(Action<T> handle, Func<T, bool> which = null) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                handle(form);
            };
            timer.Start();
        }

        internal static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static void Click(object owner, string menuItemOrButton)
        {
            object control = Field<object>(owner, menuItemOrButton);
            if (control is ToolStripItem item) item.PerformClick();
            else ((Button)control).PerformClick();
        }

        /// <summary>Saves the first set-up of a new module (UcBasicSettingsInit) with a PIN of its own when it is shown.</summary>
        internal static void SaveFirstSetUpWhenShown()
        {
            WhenShown<Form>(f =>
            {
                Field<TextBox>(f.Controls.OfType<UcBasicSettingsInit>().Single(), "edtPinSystemAdmin").Text = "4711";
                f.Controls.OfType<UcSaveCancel>().Single().btnSave.PerformClick();
            }, f => f.DialogResult == DialogResult.None && f.Controls.OfType<UcBasicSettingsInit>().Any());
        }

        /// <summary>Answers every message box shown until the returned timer is disposed (their titles go to shown).</summary>
        internal static Timer AnswerMessageBoxes(DialogResult answer, List<string> shown = null)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown?.Add(box.Text);
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the next open/save file dialog (Mono's own dialog form) with a file name.</summary>
        internal static void FileDialogWhenShown(string fileName)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                object dialog = Field<object>(form, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Click(dialog, "openSaveButton");
            };
            timer.Start();
        }
    }

    /// <summary>
    /// The main window (FrmMain) on a new or the open configuration, logged in as the developer; Open shows
    /// the page of a navigation entry the way a click in the tree does.
    /// </summary>
    internal static class MainWindow
    {
        internal static FrmMain OpenOnNewConfiguration()
        {
            Configurations.CreateAndOpen();
            return OpenOnOpenConfiguration();
        }

        internal static FrmMain OpenOnOpenConfiguration()
        {
            ObsaTraConfig.Instance.LoadConfig();
            ObsaTraConfig.Instance.SetLoginLevel(SscUserLevel.DEVELOPMENT);
            FrmMain frmMain = new FrmMain();
            frmMain.Show();
            Application.DoEvents();
            return frmMain;
        }

        internal static void Run(Action<FrmMain> job)
        {
            try
            {
                using (FrmMain frmMain = OpenOnNewConfiguration())
                {
                    job(frmMain);
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }

        internal static SmartUserControl Open(FrmMain frmMain, FormConnectorEnum entry)
        {
            TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
            navigation.SelectedNode = navigation.Nodes.Find(entry.ToString(), true).Single();
            Application.DoEvents();
            return Ui.Field<SmartUserControl>(frmMain, "actUserControl");
        }
    }

    /// <summary>
    /// A new configuration made the way File -> new configuration makes it (NewConfigurationForm),
    /// in a folder of its own, and opened in the DataLoaderFactory.
    /// </summary>
    internal static class Configurations
    {
        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "obsatra-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static void FillNewConfigurationForm(NewConfigurationForm form, string folder, string name)
        {
            Ui.Field<Label>(form, "lblFilePathValue").Text = folder;
            Ui.Field<TextBox>(form, "edtSscFileName").Text = name;
            form.BtnCreateConfig.PerformClick();
        }

        /// <summary>A fault the program's pages can't make: a scale door of module 1 whose valve doesn't exist (in the returned file).</summary>
        internal static string AddScaleDoorWithMissingValve()
        {
            string moduleDb = Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "ConfigModule.1.sqlite");
            DataLoaderFactory.Instance.CloseKonfigConnections();
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + moduleDb + ";Version=3"))
            using (SQLiteCommand command = new SQLiteCommand("INSERT INTO ScaleDoors (id, description, lockType, lockIndex, valveId, doorSensorId, mode) VALUES (7, 'Tür', 0, 0, 999, NULL, 0)", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            return moduleDb;
        }

        internal static string CreateAndOpen()
        {
            string folder = NewFolder();
            using (NewConfigurationForm form = new NewConfigurationForm("66"))
            {
                Ui.WhenShown<NewConfigurationForm>(f => FillNewConfigurationForm(f, folder, Path.GetFileName(folder)));
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                DataLoaderFactory.Instance.Open(form.FileName);
                return form.FileName;
            }
        }
    }

    /// <summary>The key editor (UcProductKey) in the popup that the key layout page opens.</summary>
    internal static class KeyEditor
    {
        /// <summary>What the last handler given to WhenShown threw, if anything.</summary>
        internal static Exception Failure;

        internal static UcProductKeyList LayoutPage()
        {
            return new UcProductKeyList(new FormConnector(FormConnectorEnum.PRODUCT_KEY_LIST), new FrmMain(), ShowTreeNodeState.ALL, new KeyFilter());
        }

        /// <summary>Runs the handler on the key editor once its popup is shown, then closes it.</summary>
        internal static void WhenShown(Action<Form, UcProductKey> handle)
        {
            Failure = null;
            Ui.WhenShown<Form>(popup =>
            {
                try
                {
                    handle(popup, popup.Controls.OfType<UcProductKey>().Single());
                }
                catch (Exception ex)
                {
                    Failure = ex;
                }
                finally
                {
                    popup.Close();
                }
            }, f => f.Controls.OfType<UcProductKey>().Any());
        }

        internal static void SelectKeyType(UcProductKey editor, KeyTypeEnum type)
        {
            ComboBox drpKeyType = Ui.Field<ComboBox>(editor, "drpKeyType");
            drpKeyType.SelectedItem = drpKeyType.Items.Cast<SelectorItem>().Single(x => x.Id == (int)type);
        }
    }
}
