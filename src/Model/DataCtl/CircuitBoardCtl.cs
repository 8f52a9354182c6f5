/*
 * Manages the circuit-board entries held in a CircuitBoardReservoir, and the CAN nodes they sit
 * on. Boards are built by the CircuitBoardFactory, either from loaded CAN nodes (SetCircuitBoards)
 * or newly for a chosen board type. Queries filter the reservoir by board type, by capability
 * counts such as valves, flow counters and empty indicators, or by bus address. Changes go through
 * Alter, which chooses between insert, delete and update. Delete removes the CAN node through the
 * CAN node controller before the board, and any linked slave board, leave the reservoir.
 */
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.DataCtl
{
    public partial class CircuitBoardCtl : SmartProductCtl
    {
        
        /// <summary>
        /// Stores the reservoir and factory in the base class; every later call to GetReservoir and
        /// GetFactory depends on them.
        /// </summary>
        public CircuitBoardCtl(CircuitBoardFactory smartFactory, CircuitBoardReservoir smartReservoir) 
        {
            base.SetReservoir(smartReservoir);
            base.SetFactory(smartFactory);            
        }
        
        public CircuitBoardReservoir GetReservoir()
        {
            // The 'as' cast yields null, not an exception, if the base holds a reservoir of
            // another type.
            return base.smartReservoir as CircuitBoardReservoir;
        }

        public CircuitBoard GetCircuitBoard(CanNode canNode)
        {
            // A null node or a node without a DBKey gives null, with no reservoir lookup.
            if (canNode != null && canNode.DBKey != null)
            {
                return GetReservoir().GetSmartProduct(canNode.DBKey, true);
            }
            return null;
        }

        public CircuitBoard GetCircuitBoardByBusID(int busId)
        {
            // Find returns the first board whose CanNode has this BusId, so if two boards share a
            // bus address, only the earlier one in the reservoir is found.
            CircuitBoard circuitBoard = GetReservoir().GetSmartProducts().Find(x => x.CanNode != null && x.CanNode.BusId == busId);

            if (circuitBoard == null)
            {
                // When nothing matches, every board in the reservoir is logged to help trace the
                // missing address, and null is returned.
                LogWriter.Instance.Log(MessageType.ERROR, "Für die BusId " + busId + " wurde kein CircuitBoard gefunden!");
                LogWriter.Instance.Log(MessageType.ERROR, "Folgende CircuitBoard sind vorhanden: ");
                foreach(CircuitBoard cb in GetReservoir().GetSmartProducts())
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "CircuitBoard: ", cb);
                }
            }
            return circuitBoard;
        }

        public CircuitBoard ChangeCircuitBoard(CircuitBoard oldCircuitBoard, CircuitBoardEnum circuitBoardEnum)
        {
            // The new board is always created. The old board's CanNode is carried over only when
            // the old board is still found in the reservoir under its DBKey; otherwise the new
            // board keeps its fresh node.
            CircuitBoard circuitBoard = NewCircuitBoard(circuitBoardEnum);

            if (oldCircuitBoard != null && GetReservoir().GetSmartProduct(oldCircuitBoard.DBKey, false) != null)
            {
                circuitBoard.SetCanNode(oldCircuitBoard.CanNode);
            }

            return circuitBoard;
        }

        public CircuitBoard NewCircuitBoard(CircuitBoardEnum circuitBoardEnum)
        {
            CircuitBoard circuitBoard = null;

            CanNode canNode = new CanNode();
            canNode.Description = "New CB Test TG";
            // Id and ModuleNr start at their MinValue.
            canNode.Id = int.MinValue;
            canNode.ModuleNr = short.MinValue;
            // Registers the node for the module that is currently active in the data loader.
            canNode.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());

            // If a board already exists for this key, an error is logged and that existing board
            // is returned instead of a new one.
            circuitBoard = GetReservoir().GetSmartProduct(canNode.DBKey, false);

            if (circuitBoard != null)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Für den canNode " + canNode.ToString() + " existiert bereits ein CircuitBoard!");
            }
            else
            {
                CircuitBoardFactory circuitBoardFactory = GetFactory() as CircuitBoardFactory;

                circuitBoard = circuitBoardFactory.CreateCircuitBoard(circuitBoardEnum, canNode);
                if (circuitBoardEnum == CircuitBoardEnum.WALLA) 
                {
                    // Only WALLA boards get the extra CAN failure input, and it is created after
                    // the board itself because it is attached to that board.
                    circuitBoardFactory.CreateWallaCanFailureInput(circuitBoard);
                }
            }
            return circuitBoard;
        }

        public List<CircuitBoard> GetFlowCounterCircuitBoards()
        {
            List<CircuitBoard> circuitboards = new List<CircuitBoard>();

            foreach (CircuitBoard circuitboard in GetReservoir().GetSmartProducts())
            {
                // Boards of UNKNOWN type are left out even when they report flow counters.
                if(circuitboard.FlowCounterQuantity!=0 && circuitboard.CircuitBoardEnum != CircuitBoardEnum.UNKNOWN)
                {
                    circuitboards.Add(circuitboard);
                }
            }
            return circuitboards;
        }

        public CircuitBoard GetFirstAvailableValveCircuitBoard()
        {
            // Passing null skips the LVV filter in GetValveCircuitBoards, so LVV boards are
            // candidates too. The first board that has at least one free valve wins, and null
            // means no board has one.
            foreach (CircuitBoard circuitboard in GetValveCircuitBoards(null))
            {
                if(circuitboard.GetValvesAvailable(int.MinValue).Count != 0)
                {
                    return circuitboard;
                }
            }
            return null;
        }

        public List<CircuitBoard> GetValveCircuitBoards(Valve valve)
        {
            List<CircuitBoard> circuitboards = new List<CircuitBoard>();

            foreach (CircuitBoard circuitboard in GetReservoir().GetSmartProducts())
            {
                if (circuitboard.ValvesQuantity != 0 && circuitboard.CircuitBoardEnum != CircuitBoardEnum.UNKNOWN)
                {
                    // With a valve given, LVV boards qualify only if the valve is none of PUMP,
                    // POWER_LOCKED, SWITCHING, STOP or CODE_CAP. Other board types qualify
                    // whatever the valve type.
                    if(valve != null && circuitboard.CircuitBoardEnum == CircuitBoardEnum.LVV)
                    {
                        if (valve.Type != ValveTypeEnum.PUMP && valve.Type != ValveTypeEnum.POWER_LOCKED && valve.Type != ValveTypeEnum.SWITCHING && valve.Type != ValveTypeEnum.STOP && valve.Type != ValveTypeEnum.CODE_CAP)
                        {
                            circuitboards.Add(circuitboard);
                        }
                    }
                    else
                    {
                        circuitboards.Add(circuitboard);
                    }
                }
            }
            return circuitboards;
        }

        internal List<CircuitBoard> GetCircuitBoards(CircuitBoardEnum circuitBoardEnum)
        {
            List<CircuitBoard> circuitboards = new List<CircuitBoard>();

            foreach (CircuitBoard circuitboard in GetReservoir().GetSmartProducts())
            {
                // Exact type match, with no exclusion of UNKNOWN, unlike the capability queries
                // above.
                if (circuitboard.CircuitBoardEnum == circuitBoardEnum)
                {
                    circuitboards.Add(circuitboard);
                }
            }
            return circuitboards;
        }

        public List<CircuitBoard> GetEmptyIndicatorsCircuitBoards()
        {
            List<CircuitBoard> circuitboards = new List<CircuitBoard>();

            foreach (CircuitBoard circuitboard in GetReservoir().GetSmartProducts())
            {
                if (circuitboard.EmptyIndicatorsQuantity != 0 && circuitboard.CircuitBoardEnum != CircuitBoardEnum.UNKNOWN)
                {
                    circuitboards.Add(circuitboard);
                }
            }
            return circuitboards;
        }

        public List<CircuitBoard> GetAvailableDeviceAddress()
        {
            List<CircuitBoard> circuitboards = new List<CircuitBoard>();

            // Below data major version 48 no DEVICE_AP boards are returned at all, and the list is
            // empty.
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 48)
            {
                foreach (CircuitBoard circuitboard in GetReservoir().GetSmartProducts())
                {
                    if (circuitboard.CircuitBoardEnum == CircuitBoardEnum.DEVICE_AP)
                    {
                        circuitboards.Add(circuitboard);
                    }
                }
            }
            return circuitboards;
        }

        public List<int> GetAddressArrayFreeToUse(CircuitBoard circuitBoard)
        {
            List<int> addressList = new List<int>();
            // Starts from the board's full address space and then strikes the bus addresses in
            // use. For example, AddressSpace {1,2,3,4} with other boards on 2 and 4 leaves {1,3}.
            for (int j = 0; j < circuitBoard.AddressSpace.Length; j++)
            {
                addressList.Add(circuitBoard.AddressSpace[j]);
            }

            foreach (CircuitBoard circuitboard in GetReservoir().GetSmartProducts())
            {
                // The board's own CanNode is matched by DBKey and skipped, so its current BusId
                // stays selectable.
                if (!circuitboard.CanNode.DBKey.Equals(circuitBoard.CanNode.DBKey))
                {
                    addressList.Remove(circuitboard.CanNode.BusId);
                }
            }

            // For DEVICE_AP the last remaining address is dropped as well, so in the example above
            // {1,3} becomes {1}. An empty list stays empty.
            if (circuitBoard.CircuitBoardEnum == CircuitBoardEnum.DEVICE_AP)
            {
                List<int> remove = new List<int>();
                for(int i = 0; i< addressList.Count; i++)
                {
                    if (i == addressList.Count - 1)
                    {
                        remove.Add(addressList[i]);
                    }
                }

                for(int i = 0; i< remove.Count; i++)
                {
                    addressList.Remove(remove[i]);
                }
            }
            return addressList;
        }

        public List<int> GetFlowCounterAvailable(FlowCounter flowCounter)
        {
            // A flow counter without a CanNode gets null from GetCircuitBoard and falls through to
            // the default.
            CircuitBoard circuitBoard = GetCircuitBoard(flowCounter.CanNode);
            if (circuitBoard != null) 
            {
                return circuitBoard.GetFlowCounterAvailable(flowCounter.Number);
            }
            //default wird 1 angezeigt, auch wenn keine Ventile vorhanden sind um einen Array Out Of Bound Exception zu vermeiden.
            return new List<int> { 1 };
        }
        
        internal bool CheckProductCode(long productCode)
        {
            // Zero and negative codes are rejected without looking at the reservoir.
            if(productCode < 1)
            {
                return false;
            }
            // The prefix is the first four hex digits of the code padded to eight. For example,
            // 0x1234ABCD gives "1234" and 0xABC gives "0000". ToString("X") uses capital letters,
            // and the comparison below is case-sensitive.
            string productCodePrefix = productCode.ToString("X").PadLeft(8, '0').Substring(0, 4);

            foreach (CircuitBoard circuitboard in GetReservoir().GetSmartProducts())
            {
                if (circuitboard.ProductCodePrefix.Equals(productCodePrefix))
                {
                    return true;
                }
            }
            return false;
        }

        internal void SetCircuitBoards(CanNodeReservoir canNodeReservoir)
        {
            CircuitBoard _boardMaster = null;
            CircuitBoard _boardSlave = null;

            CircuitBoardFactory circuitBoardFactory = GetFactory() as CircuitBoardFactory;

            // Nodes are handled in BusId order because the master/slave pairing below depends on
            // that order.
            foreach (CanNode canNode in canNodeReservoir.GetSmartProducts().OrderBy(x=>x.BusId))
            {
                _boardSlave = circuitBoardFactory.CreateCircuitBoard(canNode);

                // Nodes of type IPLC_DRV_MS_I are paired in turn: the first becomes master, the
                // next is linked to it as slave, and then the pairing starts over. For example,
                // such nodes on BusIds 3, 5 and 8 give the pair 3/5, while 8 is left as a master
                // without a slave.
                if (_boardSlave.CanNode.Type == (int)DeviceTypeEnum.IPLC_DRV_MS_I)
                {
                    if (_boardMaster == null)
                    {
                        _boardMaster = _boardSlave;
                    }
                    else
                    {
                        _boardSlave.MDB_CanNode_Master = _boardMaster.CanNode;
                        _boardMaster.MDB_CanNode_Slave = _boardSlave.CanNode;
                        _boardMaster = null;
                    }
                }
                // Every board is added, whether or not it takes part in a pairing.
                GetReservoir().Add(_boardSlave);
            }
        }

        internal void SetFlowCounters(FlowCounterReservoir flowCounterReservoir)
        {
            // Only logs flow counters that lack a CanNode; nothing is changed or removed.
            foreach (FlowCounter flowCounter in flowCounterReservoir.GetSmartProducts())
            {
                if (flowCounter.CanNode == null)
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "Im FlowCounterReservoir ist kein CanNode gesetzt! ", flowCounter);
                }
            }
        }

        internal override bool Alter(SmartProduct smartProduct)
        {
            if(smartProduct == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Es wurde versucht ein Alter in die DB zu schreiben, ohne ein Daten zu übergeben.");
                return false;
            }

            LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Alter wird durchgeführt für ", smartProduct);
            // An empty DBKey means the record has not been stored yet, so it is inserted, unless
            // it is already marked for deletion. In that case it is skipped and still reported as
            // success.
            if (smartProduct.DBKey.IsEmpty)
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Aufruf Insert, da DBKey == Empty");
                if (smartProduct.DeleteMeFlag)
                {
                    LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz wird nicht eingefügt, da er bereits als gelöscht markiert wurde.");
                    return true;
                }
                return Insert(smartProduct);
            }
            else if (smartProduct.DeleteMeFlag)
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz soll gelöscht werden.");
                return Delete(smartProduct);
            }
            else
            {
                // On update, a board whose type differs from the one stored under its CanNode's
                // key replaces that entry in the reservoir before the database update.
                CircuitBoard newCircuitboard = smartProduct as CircuitBoard;
                
                CircuitBoard oldCircuitBoard = GetCircuitBoard(newCircuitboard.CanNode);
                //Alten CircuitBoard entfernen und unter neuem Key einfügen.
                if (oldCircuitBoard != null && newCircuitboard.CircuitBoardEnum != oldCircuitBoard.CircuitBoardEnum)
                {
                    GetReservoir().Remove(oldCircuitBoard);
                    GetReservoir().Add(newCircuitboard);
                }
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz soll aktualisiert werden.");
                return Update(smartProduct, smartProduct.DBKey, false);
            }
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen CircuitBoard/CanNode ", smartProduct);
            // Only a null input reaches the false return here.
            CircuitBoard circuitBoard = (CircuitBoard)smartProduct;
            if (circuitBoard == null)
            {
                return false;
            }

            // The slave board is resolved before anything is deleted, so it can be removed from
            // the reservoir together with its master.
            CircuitBoard _circuitBoardSlave = null;
            if (circuitBoard.MDB_CanNode_Slave != null)
            {
                _circuitBoardSlave = GetCircuitBoard(circuitBoard.MDB_CanNode_Slave);
            }

            DataLoader dataLoader = GetDataLoader();
            // The CAN node controller performs the actual deletion. If it fails, an error is
            // logged, false is returned, and both boards stay in the reservoir.
            if (dataLoader.GetCanNodeCtl().Delete(circuitBoard, preReporting))
            {
                // When a preReporting queue is passed, only the CAN node deletion runs here, the
                // reservoir is left unchanged, and true is still returned.
                if(preReporting == null)        //muss im Post ausgeführt werden
                {
                    LogWriter.Instance.Log(MessageType.INFO, "CircuitBoardFactory hat wie gewünscht den CanNode löschen lassen.");

                    dataLoader.GetCircuitBoardCtl().GetReservoir().Remove(circuitBoard);

                    if (_circuitBoardSlave != null)
                    {
                        LogWriter.Instance.Log(MessageType.INFO, "CircuitBoardFactory hat wie gewünscht den Slave: CanNode löschen lassen.");
                        dataLoader.GetCircuitBoardCtl().GetReservoir().Remove(_circuitBoardSlave);
                    }
                }
            }
            else
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "CircuitBoardFactory konnte den CanNode nicht löschen lassen.", circuitBoard);
                return false;
            }
            return true;
        }

        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            // A wrong product type is reported once and ends the validation, because none of the
            // later checks apply.
            if (!(smartProduct is CircuitBoard circuitBoard))
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.WrongSmartProductType.Replace("{0}", smartProduct.GetTechnicalDescription()).Replace("{1}", "CircuitBoard"));
                return;
            }

            if(circuitBoard.CanNode == null) 
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.CanNodeRemoved);
            }

            // An invalid product code is only a warning, while a missing CanNode is an error.
            if (circuitBoard.CanNode != null && !CheckProductCode(circuitBoard.CanNode.ProductCode))
            {
                errors.Add(MessageType.WARNING, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.InvalidProductcode);
            }

            if (circuitBoard.CanDisplay != null && circuitBoard.CanNode != null)
            {
                CanDisplay canDisplay = GetDataLoader().GetCanDisplayCtl().GetCanDisplay(circuitBoard.CanNode);
                if (canDisplay != null)
                {
                    // The check applies when the display found for this board's node sits on
                    // another bus address. It reports an error if keys are already assigned on the
                    // display's address: more than one key, or a single key whose sequence number
                    // differs from the configured start sequence.
                    if (canDisplay.CanNode.BusId != circuitBoard.CanNode.BusId)
                    {
                        List<Key> keys = GetDataLoader().GetKeyCtl().GetKeys(canDisplay.CanNode.BusId);
                        if (keys.Count != 0)
                        {
                            if (keys.Count > 1 || keys[0].SequenceNumber != GetDataLoader().SscBasicSettings.StartKeySequnce)
                            {
                                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + " Die CAN Adresse kann nicht geändert werden, da dem Display bereits Tasten zugeordnet sind.");
                            }
                        }
                    }
                }
            }

            // A HOLZFASS board needs a flow counter template of that kind to exist.
            if (circuitBoard.CircuitBoardEnum == CircuitBoardEnum.HOLZFASS)
            {
                if (GetDataLoader().GetFlowCounterTemplateCtl().GetHolzfassTemplate() == null)
                {
                    errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.NoValidThingForThing.Replace("{0}", Util.EnumTranslate(CircuitBoardEnum.HOLZFASS)).Replace("{1}", "FlowCounterTemplate"));
                }
            }
            if(circuitBoard.CanNode != null) 
            {
                // Checks on the CanNode add their results to the same errors collection.
                GetDataLoader().GetCanNodeCtl().Validate(circuitBoard.CanNode, ref errors, printKey);
            }
        }
    }
}
