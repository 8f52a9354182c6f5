using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.SystemComponents
{
    /// <summary>
    /// Page of the beverage lines (tap layouts): type and the valve, flow counter, empty indicator
    /// and tap pool of the line.
    /// </summary>
    public class UcBeverageLines : SmartUserControl
    {
        private TapLayout cloneTapLayout;
        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly TableLayoutPanel tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
        private readonly ComboBox drpEmptyIndicator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayMember", Width = 250 };
        private readonly ComboBox drpValve = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayMember", Width = 250 };
        private readonly ComboBox drpType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Text", Width = 250 };
        private readonly ComboBox drpFlowCounter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayMember", Width = 250 };
        private readonly ComboBox drpTapPool = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayMember", Width = 250 };
        private readonly NumericUpDown nmEmptyCorrectionMl = new NumericUpDown { Maximum = 100000, Minimum = -100000 };

        public UcBeverageLines(FormConnector formConnector)
        {
            foreach (TapLayoutTypeEnum type in Enum.GetValues(typeof(TapLayoutTypeEnum)))
            {
                drpType.Items.Add(new SelectorItem(Util.EnumTranslate(type), (int)type));
            }
            tlpGlobal.Controls.Add(new Label { Text = Ausgabetexte.Typ, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(drpType);
            tlpGlobal.Controls.Add(new Label { Text = Ausgabetexte.FlowCounter, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(drpFlowCounter);
            tlpGlobal.Controls.Add(new Label { Text = Ausgabetexte.TapPool, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(drpTapPool);
            tlpGlobal.Controls.Add(new Label { Text = Ausgabetexte.EmptyIndicator, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(drpEmptyIndicator);
            tlpGlobal.Controls.Add(new Label { Text = Ausgabetexte.Valve, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(drpValve);
            tlpGlobal.Controls.Add(new Label { Text = "EmptyCorrectionMl", AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(nmEmptyCorrectionMl);
            Controls.Add(tlpGlobal);

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.Text);
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            SetNewEditMode(false);
            SetFormConnector(formConnector);
            ResetData();
        }

        private TapLayoutCtl Ctl { get { return GetDataLoader().GetTapLayoutCtl(); } }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
        }

        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            ucSaveCancelDelete.SetButtonFooter(cloneTapLayout != null, NewEntryMode);
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            tlpGlobal.Visible = true;
            SetEditable(LoadData());
            DisplayData();
            ucSaveCancelDelete.SetButtonFooter(true, true);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneTapLayout = new TapLayout(GetActModuleNr());
                SmartProductCompare = null;
            }
            else if (FormConnector.DBKeyIsEmpty())
            {
                tlpGlobal.Visible = false;
                cloneTapLayout = null;
            }
            else
            {
                SmartProductCompare = Ctl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneTapLayout = TapLayout.Clone(SmartProductCompare as TapLayout);
            }
            return cloneTapLayout;
        }

        protected override void DisplayData()
        {
            if (cloneTapLayout == null)
            {
                return;
            }
            drpEmptyIndicator.Items.Clear();
            drpEmptyIndicator.Items.AddRange(GetDataLoader().GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(cloneTapLayout.ModuleNr).ToArray());
            drpEmptyIndicator.SelectedItem = drpEmptyIndicator.Items.Cast<EmptyIndicator>().FirstOrDefault(x => DBUtilities.DBKeyEquals(x, cloneTapLayout.EmptyIndicator));
            drpValve.Items.Clear();
            drpValve.Items.AddRange(GetDataLoader().GetValveCtl().GetReservoir().GetSmartProducts(cloneTapLayout.ModuleNr).ToArray());
            drpValve.SelectedItem = drpValve.Items.Cast<Valve>().FirstOrDefault(x => DBUtilities.DBKeyEquals(x, cloneTapLayout.Valve));
            drpType.SelectedItem = drpType.Items.Cast<SelectorItem>().FirstOrDefault(x => x.Id == (int)cloneTapLayout.Type);
            drpFlowCounter.Items.Clear();
            drpFlowCounter.Items.AddRange(GetDataLoader().GetFlowCounterCtl().GetReservoir().GetSmartProducts(cloneTapLayout.ModuleNr).ToArray());
            drpFlowCounter.SelectedItem = drpFlowCounter.Items.Cast<FlowCounter>().FirstOrDefault(x => DBUtilities.DBKeyEquals(x, cloneTapLayout.FlowCounter));
            drpTapPool.Items.Clear();
            drpTapPool.Items.AddRange(GetDataLoader().GetTapPoolCtl().GetReservoir().GetSmartProducts(cloneTapLayout.ModuleNr).ToArray());
            drpTapPool.SelectedItem = drpTapPool.Items.Cast<TapPool>().FirstOrDefault(x => DBUtilities.DBKeyEquals(x, cloneTapLayout.TapPool));
            nmEmptyCorrectionMl.Value = Math.Max(nmEmptyCorrectionMl.Minimum, Math.Min(nmEmptyCorrectionMl.Maximum, cloneTapLayout.EmptyCorrectionMl == Int32.MinValue ? 0 : cloneTapLayout.EmptyCorrectionMl));
            if (!NewEntryMode)
            {
                SscMessageContainer messageContainer = new SscMessageContainer("TapLayout");
                FormConnector.Validate(cloneTapLayout, messageContainer);
                ucHeader.SetHeaderInfo(messageContainer, cloneTapLayout);
            }
        }

        protected override void UpdateData()
        {
            if (cloneTapLayout == null)
            {
                return;
            }
            cloneTapLayout.SetEmptyIndicator(drpEmptyIndicator.SelectedItem as EmptyIndicator);
            cloneTapLayout.SetValve(drpValve.SelectedItem as Valve);
            if (drpType.SelectedItem is SelectorItem type)
            {
                cloneTapLayout.Type = (TapLayoutTypeEnum)type.Id;
            }
            cloneTapLayout.SetFlowCounter(drpFlowCounter.SelectedItem as FlowCounter);
            cloneTapLayout.SetTapPool(drpTapPool.SelectedItem as TapPool);
            cloneTapLayout.EmptyCorrectionMl = (int)nmEmptyCorrectionMl.Value;
        }

        protected override bool DataValid()
        {
            if (cloneTapLayout == null)
            {
                return true;
            }
            SscMessageContainer = new SscMessageContainer("TapLayout");
            if (cloneTapLayout.Type == TapLayoutTypeEnum.TAP_POOL && cloneTapLayout.TapPool == null)
            {
                SscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.TapPool));
            }
            return DataValid(cloneTapLayout, ucHeader, true, false, true);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (cloneTapLayout == null || !DataValid())
            {
                return false;
            }
            bool saved = NewEntryMode ? Ctl.Insert(cloneTapLayout) : Ctl.Update(cloneTapLayout, cloneTapLayout.DBKey);
            if (!saved)
            {
                return false;
            }
            TapLayout stored = Ctl.GetReservoir().GetSmartProduct(cloneTapLayout.DBKey, true);
            if (NewEntryMode)
            {
                FormConnector.DBKey = stored.DBKey;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), stored);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
            }
            else
            {
                FormConnector.Update(stored);
            }
            ResetData();
            return true;
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneTapLayout == null || NewEntryMode)
            {
                return;
            }
            TapLayout stored = Ctl.GetReservoir().GetSmartProduct(cloneTapLayout.DBKey, false);
            if (stored != null && FormUtils.AskDelete(FormConnector.Text, Ctl, stored) && Ctl.Delete(stored))
            {
                cloneTapLayout = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tlpGlobal.Visible = false;
                }
            }
        }

        internal override bool DataChanged()
        {
            if (cloneTapLayout == null)
            {
                return false;
            }
            if (NewEntryMode)
            {
                return true;
            }
            UpdateData();
            return !cloneTapLayout.Equals(SmartProductCompare);
        }
    }
}
