using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Copies the settings of one page (display settings or key behaviour) from the module of the
    /// page to the modules chosen in the list.
    /// </summary>
    public class FrmDuplicate : Form
    {
        private readonly FormConnector formConnector;
        private readonly ModuleCtl moduleCtl;
        private readonly CheckedListBox lstModules;
        private readonly Button btnApply;
        private readonly Button btnCancel;

        public FrmDuplicate(FormConnector formConnector)
        {
            this.formConnector = formConnector;
            this.moduleCtl = DataLoaderFactory.Instance.GetDataLoader().GetModuleCtl();

            this.Text = Ausgabetexte.ApplyToModuls;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new Size(300, 320);

            lstModules = new CheckedListBox { Location = new Point(10, 10), Size = new Size(280, 260), CheckOnClick = true };
            btnApply = new Button { Text = Ausgabetexte.ApplyData, Location = new Point(110, 280), Size = new Size(85, 28) };
            btnCancel = new Button { Text = Ausgabetexte.Cancel, Location = new Point(205, 280), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
            btnApply.Click += BtnApply_Click;
            this.Controls.Add(lstModules);
            this.Controls.Add(btnApply);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnApply;
            this.CancelButton = btnCancel;

            short sourceModuleNr = GetSourceModule()?.ModuleNr ?? DataLoaderFactory.Instance.GetActiveModuleNr();
            foreach (ObsaTraModule obsaTraModule in DataLoaderFactory.Instance.GetModuls())
            {
                if (obsaTraModule.Number != sourceModuleNr)
                {
                    lstModules.Items.Add(new ModuleEntry(obsaTraModule));
                }
            }
        }

        private Module GetSourceModule()
        {
            return moduleCtl.GetReservoir().GetSmartProduct(formConnector.DBKey, false);
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            Module source = GetSourceModule();
            if (source == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "FrmDuplicate: Quellmodul nicht gefunden.");
                return;
            }

            List<string> failed = new List<string>();
            foreach (ModuleEntry moduleEntry in lstModules.CheckedItems)
            {
                Module target = Module.Clone(moduleCtl.GetReservoir().GetModule(moduleEntry.Module.Number));
                if (target == null || !CopySettings(source, target) || !moduleCtl.Update(target, target.DBKey))
                {
                    failed.Add(moduleEntry.ToString());
                }
            }

            if (failed.Count > 0)
            {
                MessageBox.Show(Ausgabetexte.Error + ": " + string.Join(", ", failed), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Copies the values edited on the page of the connector; false for pages without copy.
        /// </summary>
        private bool CopySettings(Module source, Module target)
        {
            switch (formConnector.FormConnectorEnum)
            {
                case FormConnectorEnum.DISPLAY_SETTINGS:
                    target.ConfirmationWindowTimeoutSeconds = source.ConfirmationWindowTimeoutSeconds;
                    target.ScreenSaverTimeoutMinutes = source.ScreenSaverTimeoutMinutes;
                    target.ScreenOffTimeoutMinutes = source.ScreenOffTimeoutMinutes;
                    target.EmptyMessageTimeoutSeconds = source.EmptyMessageTimeoutSeconds;
                    target.EmptyMessageRepeatIntervalSeconds = source.EmptyMessageRepeatIntervalSeconds;
                    target.SelfServiceTimeoutSeconds = source.SelfServiceTimeoutSeconds;
                    target.SelfServiceConfirmationTimeoutSeconds = source.SelfServiceConfirmationTimeoutSeconds;
                    target.SelfServiceLoginTimeoutSeconds = source.SelfServiceLoginTimeoutSeconds;
                    target.SelfServiceLogoutTimeoutSeconds = source.SelfServiceLogoutTimeoutSeconds;
                    target.PostingExternalKeysDisabled = source.PostingExternalKeysDisabled;
                    return true;
                case FormConnectorEnum.KEY_BEHAVIOR:
                    target.PreDraw = source.PreDraw;
                    target.MdbAdvancePayment = source.MdbAdvancePayment;
                    target.PourButtonMode = source.PourButtonMode;
                    target.TapStartMode = source.TapStartMode;
                    return true;
                default:
                    return false;
            }
        }

        private class ModuleEntry
        {
            internal ObsaTraModule Module { get; }

            internal ModuleEntry(ObsaTraModule module)
            {
                Module = module;
            }

            public override string ToString()
            {
                return Module.Number + " " + Module.Description;
            }
        }
    }
}
