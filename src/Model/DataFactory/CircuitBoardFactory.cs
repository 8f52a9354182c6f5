using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Builds the circuit boards from the CAN nodes. A board has no table of its own: it is stored
    /// as its node (CanNodes) and, for display boards, its display settings (CanDisplays).
    /// </summary>
    public class CircuitBoardFactory : SmartFactory
    {
        /// <summary>
        /// What each kind of board offers: product code prefix, node type, bus addresses and the
        /// number of channels of each kind.
        /// </summary>
        private class BoardParam
        {
            internal string ProductCodePrefix;
            internal CanNodeTypeEnum CanNodeType = CanNodeTypeEnum.MULTI_MODULE;
            internal int[] AddressSpace = Enumerable.Range(1, 63).ToArray();
            internal bool HasLock;
            internal int FlowCounters;
            internal int Valves;
            internal int EmptyIndicators;
            internal int FailureInputs;
            internal int TempSensors;
            internal int Keys;
            internal int Scales;
            internal int ScaleDoorSensors;
        }

        private static readonly Dictionary<CircuitBoardEnum, BoardParam> boardParams = new Dictionary<CircuitBoardEnum, BoardParam>
        {
            { CircuitBoardEnum.UNKNOWN, new BoardParam { ProductCodePrefix = "0000", CanNodeType = CanNodeTypeEnum.UNKNOWN } },
            { CircuitBoardEnum.DISPLAY_MODULE, new BoardParam { ProductCodePrefix = "000A", CanNodeType = CanNodeTypeEnum.DISPLAY_MODULE, AddressSpace = Enumerable.Range(1, 31).ToArray(), HasLock = true, Keys = 12 } },
            { CircuitBoardEnum.LVV, new BoardParam { ProductCodePrefix = "0011", Valves = 8 } },
            { CircuitBoardEnum.MULTI_KOMBI_1212, new BoardParam { ProductCodePrefix = "0012", Valves = 12, FlowCounters = 12, EmptyIndicators = 12, TempSensors = 2, FailureInputs = 2 } },
            { CircuitBoardEnum.MULTI_KOMBI_3, new BoardParam { ProductCodePrefix = "0013", Valves = 3, FlowCounters = 3, EmptyIndicators = 3, TempSensors = 1, FailureInputs = 1 } },
            { CircuitBoardEnum.MULTI_KOMBI_12, new BoardParam { ProductCodePrefix = "0014", Valves = 12, FlowCounters = 12, EmptyIndicators = 12 } },
            { CircuitBoardEnum.MULTI_KOMBI_6, new BoardParam { ProductCodePrefix = "0015", Valves = 6, FlowCounters = 6, EmptyIndicators = 6, TempSensors = 1, FailureInputs = 1 } },
            { CircuitBoardEnum.HOLZFASS, new BoardParam { ProductCodePrefix = "0016", FlowCounters = 1, Valves = 1, EmptyIndicators = 1 } },
            { CircuitBoardEnum.WALLA, new BoardParam { ProductCodePrefix = "0017", CanNodeType = CanNodeTypeEnum.BARREL_SWITCHER, Valves = 2, EmptyIndicators = 2, FailureInputs = 1 } },
            { CircuitBoardEnum.WALLA_SIGNAL_KOMBI, new BoardParam { ProductCodePrefix = "0018", CanNodeType = CanNodeTypeEnum.BARREL_SWITCHER, Valves = 2, EmptyIndicators = 2, FailureInputs = 4 } },
            { CircuitBoardEnum.DEVICE_AP, new BoardParam { ProductCodePrefix = "0019", AddressSpace = Enumerable.Range(50, 14).ToArray(), HasLock = true } },
            { CircuitBoardEnum.SCALE_MODULE_6610, new BoardParam { ProductCodePrefix = "6610", Scales = 1, ScaleDoorSensors = 2, Valves = 2 } },
            { CircuitBoardEnum.SCALE_MODULE_6612, new BoardParam { ProductCodePrefix = "6612", Scales = 2, ScaleDoorSensors = 4, Valves = 4 } },
            { CircuitBoardEnum.SCALE_MODULE_FALBACK, new BoardParam { ProductCodePrefix = "6600", Scales = 1, ScaleDoorSensors = 2 } },
            { CircuitBoardEnum.MAX_CLEANER, new BoardParam { ProductCodePrefix = "001A", FlowCounters = 1, Valves = 6, FailureInputs = 2 } },
            { CircuitBoardEnum.BASE_LOAD_SWITCHER, new BoardParam { ProductCodePrefix = "001B", Valves = 4, FailureInputs = 4 } }
        };

        public CircuitBoardFactory()
        {
            sqlTableName = "CanNodes";
            sqlSelectText = "SELECT * FROM CanNodes";
        }

        internal static int GetCanNodeType(CircuitBoardEnum circuitBoardEnum)
        {
            return (int)GetParam(circuitBoardEnum).CanNodeType;
        }

        private static BoardParam GetParam(CircuitBoardEnum circuitBoardEnum)
        {
            BoardParam boardParam;
            if (!boardParams.TryGetValue(circuitBoardEnum, out boardParam))
            {
                boardParam = boardParams[CircuitBoardEnum.UNKNOWN];
            }
            return boardParam;
        }

        /// <summary>
        /// Kind of the board behind a stored node: by the product code prefix (first four of eight
        /// hex digits), else a display node is a display board, else UNKNOWN.
        /// </summary>
        internal static CircuitBoardEnum GetCircuitBoardEnum(CanNode canNode)
        {
            if (canNode.ProductCode > 0)
            {
                string prefix = canNode.ProductCode.ToString("X").PadLeft(8, '0').Substring(0, 4);
                foreach (KeyValuePair<CircuitBoardEnum, BoardParam> pair in boardParams)
                {
                    if (pair.Key != CircuitBoardEnum.UNKNOWN && pair.Value.ProductCodePrefix.Equals(prefix))
                    {
                        return pair.Key;
                    }
                }
            }
            if (canNode.IsDisplay())
            {
                return CircuitBoardEnum.DISPLAY_MODULE;
            }
            return CircuitBoardEnum.UNKNOWN;
        }

        /// <summary>
        /// Kinds of boards with flow counters that fit a tap line of this layout type (mix lines
        /// need a valve on the board as well); INVALD gives every board with flow counters.
        /// </summary>
        public List<CircuitBoardEnum> GetEnumsFlowCounterQuantity(TapLayoutTypeEnum tapLayoutTypeEnum)
        {
            List<CircuitBoardEnum> result = new List<CircuitBoardEnum>();
            foreach (KeyValuePair<CircuitBoardEnum, BoardParam> pair in boardParams)
            {
                if (pair.Value.FlowCounters == 0)
                {
                    continue;
                }
                if (tapLayoutTypeEnum != TapLayoutTypeEnum.INVALD && tapLayoutTypeEnum != TapLayoutTypeEnum.TAP_POOL && pair.Value.Valves == 0)
                {
                    continue;
                }
                result.Add(pair.Key);
            }
            return result;
        }

        /// <summary>
        /// A new board of the active module that carries scale door sensors.
        /// </summary>
        public CircuitBoard GetCircuitBoardAvailableScaleDoorSensors()
        {
            CanNode canNode = new CanNode(DataLoaderFactory.Instance.GetActiveModuleNr());
            return CreateCircuitBoard(CircuitBoardEnum.SCALE_MODULE_6610, canNode);
        }

        public CircuitBoard CreateCircuitBoard(CanNode canNode)
        {
            return CreateCircuitBoard(GetCircuitBoardEnum(canNode), canNode);
        }

        public CircuitBoard CreateCircuitBoard(CircuitBoardEnum circuitBoardEnum, CanNode canNode)
        {
            BoardParam boardParam = GetParam(circuitBoardEnum);
            CircuitBoard circuitBoard;
            switch (circuitBoardEnum)
            {
                case CircuitBoardEnum.SCALE_MODULE_6610:
                case CircuitBoardEnum.SCALE_MODULE_6612:
                case CircuitBoardEnum.SCALE_MODULE_FALBACK:
                    circuitBoard = new CircuitBoardScale(canNode, circuitBoardEnum);
                    break;
                default:
                    circuitBoard = new CircuitBoard(canNode, circuitBoardEnum);
                    break;
            }
            if (canNode.Id == Int32.MinValue)
            {
                canNode.Type = (int)boardParam.CanNodeType;
            }
            circuitBoard.ProductCodePrefix = boardParam.ProductCodePrefix;
            if ((canNode.ProductCode & 0xFFFF) == 0)
            {
                // A node without a device serial carries the kind of board it was set up as.
                canNode.ProductCode = circuitBoard.GetProductCodeFromPrefix();
            }
            circuitBoard.AddressSpace = boardParam.AddressSpace;
            circuitBoard.HasLock = boardParam.HasLock;
            circuitBoard.FlowCounterQuantity = boardParam.FlowCounters;
            circuitBoard.ValvesQuantity = boardParam.Valves;
            circuitBoard.EmptyIndicatorsQuantity = boardParam.EmptyIndicators;
            circuitBoard.FailureInputsQuantity = boardParam.FailureInputs;
            circuitBoard.TempSensorsQuantity = boardParam.TempSensors;
            circuitBoard.KeyQuantity = boardParam.Keys;
            circuitBoard.ScalesQuantity = boardParam.Scales;
            circuitBoard.ScaleDoorSensorsQuantity = boardParam.ScaleDoorSensors;

            if (circuitBoardEnum == CircuitBoardEnum.DISPLAY_MODULE)
            {
                CanDisplay canDisplay = null;
                if (canNode.Id != Int32.MinValue)
                {
                    canDisplay = DataLoaderFactory.Instance.GetDataLoader().GetCanDisplayCtl().GetCanDisplay(canNode);
                }
                circuitBoard.SetCanDisplay(canDisplay ?? new CanDisplay(canNode));
            }
            return circuitBoard;
        }

        private static EmptyIndicator GetBarrelSwitcherLine(CircuitBoard circuitBoard)
        {
            if (circuitBoard.CanNode == null)
            {
                return null;
            }
            return DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl().GetEmptyIndicators(circuitBoard.CanNode)
                .Find(x => x.Number == EmptyIndicatorCtl.BarrelLineNumber);
        }

        /// <summary>
        /// Text of the barrel line: the name of its empty indicator.
        /// </summary>
        public string GetBarrelSwitcherLineText(CircuitBoard circuitBoard)
        {
            EmptyIndicator line = GetBarrelSwitcherLine(circuitBoard);
            return line == null ? String.Empty : line.Name;
        }

        /// <summary>
        /// Count of the barrel line: the node's object NUMBER_OF_FEED_LINES.
        /// </summary>
        public int GetBarrelSwitcherLineCount(CircuitBoard circuitBoard)
        {
            if (circuitBoard.CanNode == null)
            {
                return 0;
            }
            CanNodeObject count = DataLoaderFactory.Instance.GetDataLoader().GetCanNodeObjectCtl().GetReservoir().GetSmartProduct(
                new CanNodeObject(circuitBoard.CanNode.ModuleNr, circuitBoard.CanNode.Id, (int)ObjectIndexEnum.NUMBER_OF_FEED_LINES, 0).DBKey, false);
            return count == null ? 0 : count.Value;
        }

        /// <summary>
        /// Stores the barrel line of a barrel switcher; an empty text with count 0 removes it.
        /// </summary>
        public SscMessage SetBarrelSwitcherLine(CircuitBoard circuitBoard, string text, int count)
        {
            SscMessage sscMessage = new SscMessage();
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            EmptyIndicatorCtl emptyIndicatorCtl = dataLoader.GetEmptyIndicatorCtl();
            EmptyIndicator line = GetBarrelSwitcherLine(circuitBoard);
            bool removeLine = String.IsNullOrEmpty(text) && count == 0;
            bool saved = true;
            if (removeLine)
            {
                if (line != null)
                {
                    saved = emptyIndicatorCtl.Delete(line);
                }
            }
            else if (line == null)
            {
                line = new EmptyIndicator(circuitBoard.CanNode.ModuleNr) { Number = EmptyIndicatorCtl.BarrelLineNumber, Name = text };
                line.SetCanNode(circuitBoard.CanNode);
                saved = emptyIndicatorCtl.Insert(line);
            }
            else if (line.Name != text)
            {
                EmptyIndicator changed = EmptyIndicator.Clone(line);
                changed.Name = text;
                saved = emptyIndicatorCtl.Update(changed, changed.DBKey);
            }
            CanNodeObject countObject = new CanNodeObject(circuitBoard.CanNode.ModuleNr, circuitBoard.CanNode.Id, (int)ObjectIndexEnum.NUMBER_OF_FEED_LINES, 0);
            saved &= dataLoader.GetCanNodeObjectCtl().AlterOrDeleteCanNodeObject(countObject, 0, removeLine ? CanNodeObjectCtl.NotSet : count);
            if (!saved)
            {
                sscMessage.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", circuitBoard.CanNode.DisplayMember));
            }
            return sscMessage;
        }

        /// <summary>
        /// A new WALLA board comes with its failure input number 1.
        /// </summary>
        public void CreateWallaCanFailureInput(CircuitBoard circuitBoard)
        {
            circuitBoard.CanFailureInputs.Add(new CanFailureInput(circuitBoard.CanNode, 1));
        }

        /// <summary>
        /// Stores the node of the board, then its display settings and the failure inputs made
        /// with it; the board takes the key of the new node.
        /// </summary>
        internal override int AddData(SmartProduct smartProduct)
        {
            CircuitBoard circuitBoard = (CircuitBoard)smartProduct;
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            if (!dataLoader.GetCanNodeCtl().Insert(circuitBoard.CanNode))
            {
                return 0;
            }
            circuitBoard.SetCanNode(circuitBoard.CanNode);
            SaveDependents(circuitBoard);
            return 1;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            CircuitBoard circuitBoard = (CircuitBoard)smartProduct;
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            if (!dataLoader.GetCanNodeCtl().Update(circuitBoard.CanNode, circuitBoard.CanNode.DBKey))
            {
                return 0;
            }
            circuitBoard.SetCanNode(dataLoader.GetCanNodeCtl().GetReservoir().GetSmartProduct(circuitBoard.CanNode.DBKey, circuitBoard.CanNode));
            SaveDependents(circuitBoard);
            return 1;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            CircuitBoard circuitBoard = (CircuitBoard)smartProduct;
            return DataLoaderFactory.Instance.GetDataLoader().GetCanNodeCtl().Delete(circuitBoard.CanNode) ? 1 : 0;
        }

        private void SaveDependents(CircuitBoard circuitBoard)
        {
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            if (circuitBoard.CanDisplay != null)
            {
                circuitBoard.CanDisplay.SetCanNode(circuitBoard.CanNode);
                circuitBoard.CanDisplay.ModuleNr = circuitBoard.CanNode.ModuleNr;
                dataLoader.GetCanDisplayCtl().Alter(circuitBoard.CanDisplay);
            }
            foreach (CanFailureInput canFailureInput in circuitBoard.CanFailureInputs.OfType<CanFailureInput>())
            {
                if (canFailureInput.DBKeyIsEmpty())
                {
                    canFailureInput.SetCanNode(circuitBoard.CanNode);
                    canFailureInput.ModuleNr = circuitBoard.CanNode.ModuleNr;
                    dataLoader.GetCanFailureInputCtl().Alter(canFailureInput);
                }
            }
        }
    }
}
