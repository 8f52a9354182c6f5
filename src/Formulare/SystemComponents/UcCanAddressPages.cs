using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.SystemComponents
{
    /// <summary>
    /// Page of the valves (type, power, times); also a popup for one valve.
    /// </summary>
    public class UcValves : UcCanAddressPage
    {
        private readonly ComboBox drpType = new ComboBox();
        private readonly NumericUpDown nmDefaultPowerPercent = new NumericUpDown { Maximum = 100 };
        private readonly NumericUpDown nmOpenTimeMs = new NumericUpDown { Maximum = 100000 };
        private readonly NumericUpDown nmFlowTimePerLiterMs = new NumericUpDown { Maximum = 1000000 };

        public UcValves(FormConnector formConnector)
        {
            InitDocked(formConnector);
        }

        public UcValves(Valve valve, bool newEntry)
        {
            InitPopup(valve, newEntry, FormConnectorEnum.VALVES_AND_TAPS);
        }

        private ValveCtl ValveCtl { get { return GetDataLoader().GetValveCtl(); } }

        protected override SmartProductCtl GetCtl() { return ValveCtl; }

        protected override SmartCanAddress GetStored(DBKey dBKey) { return ValveCtl.GetReservoir().GetSmartProduct(dBKey, false); }

        protected override SmartCanAddress CloneRecord(SmartCanAddress smartCanAddress) { return Valve.Clone(smartCanAddress as Valve); }

        protected override SmartCanAddress CreateRecord(short moduleNr) { return Model.InitData.InitDataManager.Instance.InitNextValve(moduleNr, ValveTypeEnum.MIX, ""); }

        protected override IEnumerable<CircuitBoard> GetCircuitBoards(short moduleNr)
        {
            return GetDataLoader().GetCircuitBoardCtl().GetValveCircuitBoards(cloneSmartCanAddress as Valve).Where(x => x.ModuleNr == moduleNr);
        }

        protected override List<int> GetNumbersAvailable(CircuitBoard circuitBoard, SmartCanAddress smartCanAddress)
        {
            return circuitBoard.GetValvesAvailable(smartCanAddress == null ? Int32.MinValue : smartCanAddress.Number);
        }

        protected override void AddSpecialControls()
        {
            drpType.DropDownStyle = ComboBoxStyle.DropDownList;
            drpType.DisplayMember = "Text";
            foreach (ValveTypeEnum valveTypeEnum in ValveCtl.GetAllValveTypes())
            {
                drpType.Items.Add(new SelectorItem(Util.EnumTranslate(valveTypeEnum), (int)valveTypeEnum));
            }
            AddRow(Ausgabetexte.Typ, drpType);
            AddRow("DefaultPowerPercent", nmDefaultPowerPercent);
            AddRow("OpenTimeMs", nmOpenTimeMs);
            AddRow("FlowTimePerLiterMs", nmFlowTimePerLiterMs);
        }

        protected override void DisplaySpecialData()
        {
            Valve valve = (Valve)cloneSmartCanAddress;
            drpType.SelectedItem = drpType.Items.Cast<SelectorItem>().FirstOrDefault(x => x.Id == (int)valve.Type);
            nmDefaultPowerPercent.Value = Math.Max(0, Math.Min(100, valve.DefaultPowerPercent));
            nmOpenTimeMs.Value = Math.Max(0, Math.Min(100000, valve.OpenTimeMs));
            nmFlowTimePerLiterMs.Value = Math.Max(0, Math.Min(1000000, valve.FlowTimePerLiterMs));
        }

        protected override void UpdateSpecialData()
        {
            Valve valve = (Valve)cloneSmartCanAddress;
            if (drpType.SelectedItem is SelectorItem item)
            {
                valve.Type = (ValveTypeEnum)item.Id;
            }
            valve.DefaultPowerPercent = (int)nmDefaultPowerPercent.Value;
            valve.OpenTimeMs = (int)nmOpenTimeMs.Value;
            valve.FlowTimePerLiterMs = (int)nmFlowTimePerLiterMs.Value;
        }
    }

    /// <summary>
    /// Page of the empty indicators.
    /// </summary>
    public class UcEmptyIndicator : UcCanAddressPage
    {
        public UcEmptyIndicator(FormConnector formConnector)
        {
            InitDocked(formConnector);
        }

        private EmptyIndicatorCtl Ctl { get { return GetDataLoader().GetEmptyIndicatorCtl(); } }

        protected override SmartProductCtl GetCtl() { return Ctl; }

        protected override SmartCanAddress GetStored(DBKey dBKey) { return Ctl.GetReservoir().GetSmartProduct(dBKey, false); }

        protected override SmartCanAddress CloneRecord(SmartCanAddress smartCanAddress) { return EmptyIndicator.Clone(smartCanAddress as EmptyIndicator); }

        protected override SmartCanAddress CreateRecord(short moduleNr) { return new EmptyIndicator(moduleNr) { Name = "New" }; }

        /// <summary>
        /// An empty indicator another module of the bus domain provides is taken over on the same
        /// board and number when the user picks it.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            DialogResult dialogResult = FormUtils.AskNewDomainEmptyIndicator(this, out EmptyIndicator provided);
            if (dialogResult != DialogResult.OK && dialogResult != DialogResult.Yes)
            {
                return;
            }
            base.AddNewEntry(sender, e);
            if (provided != null)
            {
                ((EmptyIndicator)cloneSmartCanAddress).Update(provided);
                cloneSmartCanAddress.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(GetActModuleNr(), provided.BusId));
                DisplayData();
                SaveData();
            }
        }

        protected override IEnumerable<CircuitBoard> GetCircuitBoards(short moduleNr)
        {
            return GetDataLoader().GetCircuitBoardCtl().GetEmptyIndicatorsCircuitBoards().Where(x => x.ModuleNr == moduleNr);
        }

        protected override List<int> GetNumbersAvailable(CircuitBoard circuitBoard, SmartCanAddress smartCanAddress)
        {
            return circuitBoard.GetEmptyIndicatorsAvailable(smartCanAddress as EmptyIndicator).Where(x => !x.Item2).Select(x => x.Item1).ToList();
        }
    }

    /// <summary>
    /// Page of the sensors (temperature, pressure, CO2, current).
    /// </summary>
    public class UcCanSensor : UcCanAddressPage
    {
        private readonly ComboBox drpType = new ComboBox();

        public UcCanSensor(FormConnector formConnector)
        {
            InitDocked(formConnector);
        }

        private CanSensorCtl Ctl { get { return GetDataLoader().GetCanSensorCtl(); } }

        protected override SmartProductCtl GetCtl() { return Ctl; }

        protected override SmartCanAddress GetStored(DBKey dBKey) { return Ctl.GetReservoir().GetSmartProduct(dBKey, false); }

        protected override SmartCanAddress CloneRecord(SmartCanAddress smartCanAddress) { return CanSensor.Clone(smartCanAddress as CanSensor); }

        protected override SmartCanAddress CreateRecord(short moduleNr) { return new CanSensor(moduleNr) { Name = "New" }; }

        protected override IEnumerable<CircuitBoard> GetCircuitBoards(short moduleNr)
        {
            return GetDataLoader().GetCircuitBoardCtl().GetReservoir().GetSmartProducts(moduleNr).Where(x => x.CircuitBoardEnum != CircuitBoardEnum.UNKNOWN && !x.IsDisplay());
        }

        /// <summary>
        /// Sensor inputs are numbered from 1 like the temperature inputs of the board; numbers in
        /// use by other sensors on the node are left out.
        /// </summary>
        protected override List<int> GetNumbersAvailable(CircuitBoard circuitBoard, SmartCanAddress smartCanAddress)
        {
            List<CanSensor> used = Ctl.GetCanSensor(circuitBoard.CanNode);
            int count = Math.Max(circuitBoard.TempSensorsQuantity, 4);
            return Enumerable.Range(1, count).Where(n => !used.Any(x => x.Number == n) || (smartCanAddress != null && smartCanAddress.Number == n)).ToList();
        }

        protected override void AddSpecialControls()
        {
            drpType.DropDownStyle = ComboBoxStyle.DropDownList;
            drpType.DisplayMember = "Text";
            foreach (CanSensorTypeEnum sensorType in Enum.GetValues(typeof(CanSensorTypeEnum)))
            {
                drpType.Items.Add(new SelectorItem(Util.EnumTranslate(sensorType), (int)sensorType));
            }
            AddRow(Ausgabetexte.Typ, drpType);
        }

        protected override void DisplaySpecialData()
        {
            drpType.SelectedItem = drpType.Items.Cast<SelectorItem>().FirstOrDefault(x => x.Id == (int)((CanSensor)cloneSmartCanAddress).SensorTypeEnum);
        }

        protected override void UpdateSpecialData()
        {
            if (drpType.SelectedItem is SelectorItem item)
            {
                ((CanSensor)cloneSmartCanAddress).SensorTypeEnum = (CanSensorTypeEnum)item.Id;
            }
        }
    }

    /// <summary>
    /// Page of the temperature sensors of the nodes.
    /// </summary>
    public class UcCanNodeTempSensor : UcCanAddressPage
    {
        public UcCanNodeTempSensor(FormConnector formConnector)
        {
            InitDocked(formConnector);
        }

        private CanTempSensorCtl Ctl { get { return GetDataLoader().GetCanTempSensorCtl(); } }

        protected override SmartProductCtl GetCtl() { return Ctl; }

        protected override SmartCanAddress GetStored(DBKey dBKey) { return Ctl.GetReservoir().GetSmartProduct(dBKey, false); }

        protected override SmartCanAddress CloneRecord(SmartCanAddress smartCanAddress) { return CanTempSensor.Clone(smartCanAddress as CanTempSensor); }

        protected override SmartCanAddress CreateRecord(short moduleNr) { return new CanTempSensor(moduleNr) { Name = "New" }; }

        protected override IEnumerable<CircuitBoard> GetCircuitBoards(short moduleNr)
        {
            return GetDataLoader().GetCircuitBoardCtl().GetReservoir().GetSmartProducts(moduleNr).Where(x => x.TempSensorsQuantity != 0);
        }

        protected override List<int> GetNumbersAvailable(CircuitBoard circuitBoard, SmartCanAddress smartCanAddress)
        {
            return circuitBoard.GetCanTempSensorAvailable(smartCanAddress == null ? Int32.MinValue : smartCanAddress.Number);
        }
    }

    /// <summary>
    /// Page of the pressure controllers.
    /// </summary>
    public class UcPressureController : UcCanAddressPage
    {
        private readonly ComboBox drpType = new ComboBox();
        private readonly NumericUpDown nmSetPressureMbar = new NumericUpDown { Maximum = 10000 };

        public UcPressureController(FormConnector formConnector)
        {
            InitDocked(formConnector);
        }

        private PressureControllerCtl Ctl { get { return GetDataLoader().GetPressureControllerCtl(); } }

        protected override SmartProductCtl GetCtl() { return Ctl; }

        protected override SmartCanAddress GetStored(DBKey dBKey) { return Ctl.GetReservoir().GetSmartProduct(dBKey, false); }

        protected override SmartCanAddress CloneRecord(SmartCanAddress smartCanAddress) { return PressureController.Clone(smartCanAddress as PressureController); }

        protected override SmartCanAddress CreateRecord(short moduleNr) { return new PressureController(moduleNr) { Name = "New", Type = PressureControllerTypeEnum.CO2 }; }

        protected override IEnumerable<CircuitBoard> GetCircuitBoards(short moduleNr)
        {
            return GetDataLoader().GetCircuitBoardCtl().GetReservoir().GetSmartProducts(moduleNr).Where(x => x.ValvesQuantity != 0);
        }

        protected override List<int> GetNumbersAvailable(CircuitBoard circuitBoard, SmartCanAddress smartCanAddress)
        {
            List<PressureController> used = Ctl.GetReservoir().GetSmartProducts(circuitBoard.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(circuitBoard.CanNode.DBKey));
            return Enumerable.Range(1, Math.Max(1, circuitBoard.ValvesQuantity)).Where(n => !used.Any(x => x.Number == n) || (smartCanAddress != null && smartCanAddress.Number == n)).ToList();
        }

        protected override void AddSpecialControls()
        {
            drpType.DropDownStyle = ComboBoxStyle.DropDownList;
            drpType.DisplayMember = "Text";
            foreach (PressureControllerTypeEnum type in Enum.GetValues(typeof(PressureControllerTypeEnum)))
            {
                drpType.Items.Add(new SelectorItem(Util.EnumTranslate(type), (int)type));
            }
            AddRow(Ausgabetexte.Typ, drpType);
            AddRow("SetPressureMbar", nmSetPressureMbar);
        }

        protected override void DisplaySpecialData()
        {
            PressureController item = (PressureController)cloneSmartCanAddress;
            drpType.SelectedItem = drpType.Items.Cast<SelectorItem>().FirstOrDefault(x => x.Id == (int)item.Type);
            nmSetPressureMbar.Value = Math.Max(0, Math.Min(10000, item.SetPressureMbar));
        }

        protected override void UpdateSpecialData()
        {
            PressureController item = (PressureController)cloneSmartCanAddress;
            if (drpType.SelectedItem is SelectorItem selected)
            {
                item.Type = (PressureControllerTypeEnum)selected.Id;
            }
            item.SetPressureMbar = (int)nmSetPressureMbar.Value;
        }
    }
}
