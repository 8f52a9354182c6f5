/*
 * Models a CAN bus board that wraps a CanNode, copies that node's module number and three key
 * parts into its own DBKey, and records how many devices of each kind it can hold, plus lists of
 * child devices that are looked up by Number. The "available" methods walk numbers 1 to the
 * matching quantity and ask the data loader's reservoirs which devices are already bound to this
 * board's node key. Equality compares the settings, the node, an optional display and the four
 * child lists. The constructor and SetCanNode both need a non-null CanNode, because SetDBKey reads
 * from it.
 */
using ObsaTra.DataManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public partial class CircuitBoard : SmartProduct, IEquatable<CircuitBoard>
    {
        /// <summary>
        /// Has a private setter, so it changes only through the constructor and Update.
        /// </summary>
        public CircuitBoardEnum CircuitBoardEnum { get; private set; }

        /**
         * Prefixo da placa.
         */
        public string ProductCodePrefix { get; set; }

        /**
         * Espaço de endereços na qual a placa pode receber.
         */
        public int[] AddressSpace { get; set; }

        public bool HasLock { get; set; }

        public int FlowCounterQuantity { get; set; }

        public int ValvesQuantity { get; set; }

        public int EmptyIndicatorsQuantity { get; set; }

        public int FailureInputsQuantity { get; set; }

        public int TempSensorsQuantity { get; set; }

        public int KeyQuantity { get; set; }

        public int ScalesQuantity { get; set; }

        public int ScaleDoorSensorsQuantity { get; set; }

        public CanDisplay CanDisplay { get; private set; }

        public CanNode CanNode { get; private set; }

        public CanNode MDB_CanNode_Master { get; set; }

        public CanNode MDB_CanNode_Slave { get; set; }

        public List<SmartProduct> ScaleDoorSensors { get; set; }

        public List<SmartProduct> Scales { get; set; }

        public List<SmartProduct> CanFailureInputs { get; set; }

        public List<SmartProduct> CanTempSensors { get; set; }

        /// <summary>
        /// Scans the list in order and returns the first ScaleDoorSensor whose Number matches.
        /// Entries of any other SmartProduct type are skipped, and a null list, an empty list or no
        /// match all give null.
        /// </summary>
        public ScaleDoorSensor GetScaleDoorSensor(int Number)
        {
            // The list has a public setter and may have been replaced with null, so this check
            // comes before the loop.
            if (ScaleDoorSensors == null || ScaleDoorSensors.Count == 0)
            {
                return null;
            }
            foreach (SmartProduct ctl in ScaleDoorSensors)
            {
                if (ctl is ScaleDoorSensor _property && _property.Number == Number)
                {
                    return (ScaleDoorSensor)_property;
                }
            }
            return null;
        }

        /// <summary>
        /// CanNode is assigned before SetDBKey runs, so a null argument leaves CanNode null and
        /// then throws when SetDBKey reads ModuleNr.
        /// </summary>
        public void SetCanNode(CanNode canNode)
        {
            CanNode = canNode;
            SetDBKey(canNode);
        }

        public bool IsDisplay()
        {
            if (CanNode == null)
            {
                return false;
            }
            else
            {
                // Gives true only when a node exists and its Type is exactly 10. SetCanNodeType
                // can change that Type in place.
                return CanNode.Type == 10 ? true : false;
            }
        }

        public Scale GetScale(int Number)
        {
            if (Scales == null || Scales.Count == 0)
            {
                return null;
            }
            // Uses the same first-match scan as GetScaleDoorSensor, so duplicate Numbers resolve
            // to the earlier entry.
            foreach (SmartProduct ctl in Scales)
            {
                if (ctl is Scale _property && _property.Number == Number)
                    return (Scale)_property;
            }
            return null;
        }

        public CanFailureInput GetCanFailureInput(int Number)
        {
            if (CanFailureInputs == null || CanFailureInputs.Count == 0)
            {
                return null;
            }
            foreach (SmartProduct ctl in CanFailureInputs)
            {
                if (ctl is CanFailureInput _property && _property.Number == Number)
                {
                    return (CanFailureInput)_property;
                }
            }
            return null;
        }

        public CanTempSensor GetCanTempSensor(int Number)
        {
            if (CanTempSensors == null || CanTempSensors.Count == 0)
            {
                return null;
            }
            foreach (SmartProduct ctl in CanTempSensors)
            {
                if (ctl is CanTempSensor _property && _property.Number == Number)
                {
                    return (CanTempSensor)_property;
                }
            }
            return null;
        }

        public string DisplayMember
        {
            get
            {
                if (CanNode != null)
                {
                    // For example, BusId 3 and Description "Main" give "(3) Main".
                    return "(" + CanNode.BusId + ") " + CanNode.Description;
                }
                // This fallback text also flows into GetTopInfo and, when there is no node, into
                // the sort key.
                return "() Error: No CanNode";
            }
        }

        public string DisplayMemberType
        {
            get
            {
                return Util.EnumTranslate(CircuitBoardEnum);
            }
        }

        /// <summary>
        /// With a node, boards sort by the node's own key. Without one, the key is built from the
        /// error text that DisplayMember returns.
        /// </summary>
        internal override DBKey GetSortKey()
        {
            if (CanNode != null)
            {
                return CanNode.GetSortKey();
            }
            return new DBKey(GetTopInfo());
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        internal override string GetMiddleInfo()
        {
            return "";
        }

        internal override string GetButtonInfo()
        {
            return DisplayMemberType;
        }

        /// <summary>
        /// Sets the node and its key, then fills neutral defaults. AddressSpace starts as an empty
        /// array and the lists start empty, so Equals and GetHashCode can use them straight after
        /// construction.
        /// </summary>
        public CircuitBoard(CanNode canNode, CircuitBoardEnum circuitBoardEnum)
        {
            CanNode = canNode;
            SetDBKey(canNode);
            CircuitBoardEnum = circuitBoardEnum;
            // With this prefix, GetProductCodeFromPrefix parses "00000000" and returns 0.
            ProductCodePrefix = "0000";
            AddressSpace = new int[0];
            HasLock = false;
            FlowCounterQuantity = 0;
            ValvesQuantity = 0;
            EmptyIndicatorsQuantity = 0;
            FailureInputsQuantity = 0;
            TempSensorsQuantity = 0;
            KeyQuantity = 0;
            ScalesQuantity = 0;
            ScaleDoorSensorsQuantity = 0;
            CanDisplay = null;
            ScaleDoorSensors = new List<SmartProduct>();
            Scales = new List<SmartProduct>();
            CanFailureInputs = new List<SmartProduct>();
            CanTempSensors = new List<SmartProduct>();
        }

        /// <summary>
        /// Copies ModuleNr and the three key parts one by one into this product's existing DBKey,
        /// so the board's key mirrors the node's key at the moment of the call.
        /// </summary>
        private void SetDBKey(CanNode canNode)
        {
            ModuleNr = canNode.ModuleNr;
            DBKey.SetKey1(canNode.DBKey.Key1);
            DBKey.SetKey2(canNode.DBKey.Key2);
            DBKey.SetKey3(canNode.DBKey.Key3);
        }

        /// <summary>
        /// Only refreshes an input that already has the same Number, through that input's own
        /// Update. A null argument or an unknown Number does nothing and nothing is added.
        /// </summary>
        public void UpdateCanFailureInput(CanFailureInput newCanFailureInput)
        {
            if (newCanFailureInput == null)
            {
                return;
            }
            CanFailureInput oldCanFailureInput = GetCanFailureInput(newCanFailureInput.Number);
            if (oldCanFailureInput != null)
            {
                oldCanFailureInput.Update(newCanFailureInput);
            }
        }

        public void UpdateCanTempSensors(CanTempSensor newCanTempSensors)
        {
            if (newCanTempSensors == null)
            {
                return;
            }
            CanTempSensor oldCanTempSensors = GetCanTempSensor(newCanTempSensors.Number);
            if (oldCanTempSensors != null)
            {
                oldCanTempSensors.Update(newCanTempSensors);
            }
        }

        /// <summary>
        /// Rebuilds the list on every call by filtering the global reservoir for items whose
        /// CanNode key equals this board's node key. CanNode must be non-null here.
        /// </summary>
        internal List<FlowCounter> GetFlowCounters()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterCtl().GetReservoir().GetSmartProducts().Where(x => x.CanNode.DBKey.Equals(CanNode.DBKey)).ToList();
        }

        internal List<Valve> GetValves()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetValveCtl().GetReservoir().GetSmartProducts().Where(x => x.CanNode.DBKey.Equals(CanNode.DBKey)).ToList();
        }

        internal List<EmptyIndicator> GetEmptyIndicators()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts().Where(x => x.CanNode.DBKey.Equals(CanNode.DBKey)).ToList();
        }

        internal List<CanTempSensor> GetCanTempSensors()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetCanTempSensorCtl().GetReservoir().GetSmartProducts().Where(x => x.CanNode.DBKey.Equals(CanNode.DBKey)).ToList();
        }

        internal List<CanFailureInput> GetCanFailureInputs()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetCanFailureInputCtl().GetReservoir().GetSmartProducts().Where(x => x.CanNode.DBKey.Equals(CanNode.DBKey)).ToList();
        }

        /// <summary>
        /// Copies only the scalar settings shown below. CanNode, CanDisplay, the child lists and
        /// the two scale quantities keep their current values.
        /// </summary>
        public void Update(CircuitBoard circuitBoard)
        {
            CircuitBoardEnum = circuitBoard.CircuitBoardEnum;
            ProductCodePrefix = circuitBoard.ProductCodePrefix;
            AddressSpace = circuitBoard.AddressSpace;
            HasLock = circuitBoard.HasLock;
            FlowCounterQuantity = circuitBoard.FlowCounterQuantity;
            ValvesQuantity = circuitBoard.ValvesQuantity;
            EmptyIndicatorsQuantity = circuitBoard.EmptyIndicatorsQuantity;
            FailureInputsQuantity = circuitBoard.FailureInputsQuantity;
            TempSensorsQuantity = circuitBoard.TempSensorsQuantity;
            KeyQuantity = circuitBoard.KeyQuantity;
        }

        public void SetCanNodeType(int type)
        {
            // Changes the shared CanNode object directly, which also changes what IsDisplay
            // returns.
            this.CanNode.Type = type;
        }

        public void SetCanDisplay(CanDisplay canDisplay)
        {
            CanDisplay = canDisplay;
        }

        public long GetProductCodeFromPrefix()
        {
            // Treats the prefix as hex and appends four zero digits. For example, "1A2B" becomes
            // 0x1A2B0000, which is 439025664. A prefix that is not hex throws during parsing.
            return Convert.ToInt64(ProductCodePrefix + "0000", 16);
        }

        /// <summary>
        /// Offers each number from 1 to FlowCounterQuantity that no counter on this board uses,
        /// plus oldFlowNumber, so an edited counter can keep its own number. For example, with
        /// quantity 3, counters 1 and 3 present and old number 3, it returns [2, 3].
        /// </summary>
        public virtual List<int> GetFlowCounterAvailable(int oldFlowNumber)
        {
            CanNode canNode = CanNode;

            // Logs the node as JSON before the search, and throws if CanNode is null.
            LogWriter.Instance.Log(MessageType.INFO, canNode.ToJson());

            List<int> flowCounterNumbers = new List<int>();
            // The bound Quantity + 1 makes the range 1 to Quantity inclusive, and a quantity of 0
            // gives an empty list.
            for (int i = 1; i < FlowCounterQuantity + 1; i++)
            {
                // GetFlowCounters queries the reservoir again on every pass of the loop.
                FlowCounter f = GetFlowCounters().Find(x => x.Number == i);
                if (f == null || f.Number == oldFlowNumber)
                {
                    flowCounterNumbers.Add(i);
                }
            }
            return flowCounterNumbers;
        }

        /// <summary>
        /// Follows the same scheme as GetFlowCounterAvailable, but for valves and ValvesQuantity.
        /// </summary>
        public List<int> GetValvesAvailable(int oldValveNumber)
        {
            CanNode canNode = CanNode;

            LogWriter.Instance.Log(MessageType.INFO, canNode.ToJson());

            List<int> valveNumbers = new List<int>();
            for (int i = 1; i < ValvesQuantity + 1; i++)
            {
                Valve f = GetValves().Find(x => x.Number == i);
                if (f == null || f.Number == oldValveNumber)
                {
                    valveNumbers.Add(i);
                }
            }
            return valveNumbers;
        }

        /// <summary>
        /// Follows the same scheme for temperature sensors, without logging the node.
        /// </summary>
        public List<int> GetCanTempSensorAvailable(int oldTempSensorNumber)
        {
            List<int> canTempSensorNumbers = new List<int>();
            for (int i = 1; i < TempSensorsQuantity + 1; i++)
            {
                CanTempSensor f = GetCanTempSensors().Find(x => x.Number == i);
                if (f == null || f.Number == oldTempSensorNumber)
                {
                    canTempSensorNumbers.Add(i);
                }
            }
            return canTempSensorNumbers;
        }

        /// <summary>
        /// Follows the same scheme for failure inputs, limited by FailureInputsQuantity.
        /// </summary>
        public List<int> GetCanFailureInputAvailable(int oldFailureInputsNumber)
        {
            List<int> canFailureInputNumbers = new List<int>();
            for (int i = 1; i < FailureInputsQuantity + 1; i++)
            {
                CanFailureInput f = GetCanFailureInputs().Find(x => x.Number == i);
                if (f == null || f.Number == oldFailureInputsNumber)
                {
                    canFailureInputNumbers.Add(i);
                }
            }
            return canFailureInputNumbers;
        }

        public bool ValveNumberValid(int valveNumber)
        {
            // Accepts 1 to ValvesQuantity. With quantity 4, the value 0 gives false, 4 gives true
            // and 5 gives false.
            return valveNumber > 0 && valveNumber <= ValvesQuantity;
        }

        /// <summary>
        /// Unlike the other availability methods, this one lists every number and pairs it with a
        /// flag, where true means another indicator already holds it. The indicator being edited is
        /// never flagged, and a null argument exempts nothing. For example, with quantity 3,
        /// indicators 1 and 2 present and 2 being edited, it returns (1,true), (2,false),
        /// (3,false).
        /// </summary>
        public virtual List<Tuple<int, bool>> GetEmptyIndicatorsAvailable(EmptyIndicator emptyIndicator)
        {
            List<Tuple<int, bool>> emptyIndicatorNumbers = new List<Tuple<int, bool>>();
            for (int i = 1; i < EmptyIndicatorsQuantity + 1; i++)
            {
                Tuple<int, bool> tuple;
                EmptyIndicator f = GetEmptyIndicators().Find(x => x.Number == i);
                if (f == null || (emptyIndicator != null && f.Number == emptyIndicator.Number))
                {
                    tuple = new Tuple<int, bool>(i, false);
                }
                else
                {
                    tuple = new Tuple<int, bool>(i, true);
                }
                emptyIndicatorNumbers.Add(tuple);
            }
            return emptyIndicatorNumbers;
        }

        #region Methods Equals
        public override int GetHashCode()
        {
            // Folds the scalar settings with a fixed multiplier, reduces AddressSpace through a
            // 17/31 fold, and adds the node through DBUtilities.GetHashCodeDBKey. CanDisplay and
            // the child lists are not included.
            return ((((((((((unchecked(1878209142 * -1521134295) + this.CircuitBoardEnum.GetHashCode()) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ProductCodePrefix)) * -1521134295 + unchecked(AddressSpace.Aggregate(17, (h, a) => h * 31 + a))) * -1521134295 + HasLock.GetHashCode()) * -1521134295 + FlowCounterQuantity.GetHashCode()) * -1521134295 + ValvesQuantity.GetHashCode()) * -1521134295 + EmptyIndicatorsQuantity.GetHashCode()) * -1521134295 + FailureInputsQuantity.GetHashCode()) * -1521134295 + TempSensorsQuantity.GetHashCode()) * -1521134295 + KeyQuantity.GetHashCode()) * -1521134295 + DBUtilities.GetHashCodeDBKey(this.CanNode);
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a CircuitBoard turns into null here and so compares false.
            return Equals(obj as CircuitBoard);
        }

        public bool Equals(CircuitBoard other)
        {
            bool retorno = true;
            // The clauses short-circuit, so a null other stops before any member is read. Both
            // boards must have a CanNode for the key comparison to work.
            retorno = other != null &&
                CircuitBoardEnum == other.CircuitBoardEnum &&
                ProductCodePrefix == other.ProductCodePrefix &&
                AddressSpace.SequenceEqual(other.AddressSpace) &&
                HasLock == other.HasLock &&
                FlowCounterQuantity == other.FlowCounterQuantity &&
                ValvesQuantity == other.ValvesQuantity &&
                EmptyIndicatorsQuantity == other.EmptyIndicatorsQuantity &&
                FailureInputsQuantity == other.FailureInputsQuantity &&
                TempSensorsQuantity == other.TempSensorsQuantity &&
                KeyQuantity == other.KeyQuantity &&
                CanNode.DBKey.Equals(other.CanNode.DBKey);
            if (retorno)
            {
                // Runs only after the key matched, so CanNode.Equals adds whatever other node
                // fields it checks.
                retorno = CanNode.Equals(other.CanNode);
            }
            // Displays are compared only when this board has one, so a board with no display
            // matches another board whatever display that one has.
            if (retorno && CanDisplay != null)
            {
                retorno = CanDisplay.Equals(other.CanDisplay);
            }
            if (retorno)
            {
                // The four lists are compared through Util.EqualList in a fixed order, and the
                // comparison stops at the first mismatch.
                retorno = Util.EqualList(ScaleDoorSensors, other.ScaleDoorSensors);
            }
            if (retorno)
            {
                retorno = Util.EqualList(Scales, other.Scales);
            }
            if (retorno)
            {
                retorno = Util.EqualList(CanFailureInputs, other.CanFailureInputs);
            }
            if (retorno)
            {
                retorno = Util.EqualList(CanTempSensors, other.CanTempSensors);
            }
            return retorno;
        }
        #endregion
    }
}
