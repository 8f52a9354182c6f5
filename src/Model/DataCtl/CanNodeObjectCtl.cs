using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class CanNodeObjectCtl : SmartProductCtl
    {
        internal const int NotSet = -1;

        public CanNodeObjectCtl(CanNodeObjectFactory smartFactory, CanNodeObjectReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public CanNodeObjectReservoir GetReservoir()
        {
            return smartReservoir as CanNodeObjectReservoir;
        }

        private List<CanNodeObject> GetCanNodeObjects(CanNode canNode)
        {
            if (canNode == null)
            {
                return new List<CanNodeObject>();
            }
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNodeId == canNode.Id);
        }

        private static bool SameObject(CanNodeObject a, CanNodeObject b)
        {
            return a.ObjectIndex == b.ObjectIndex && a.SubIndex == b.SubIndex;
        }

        /// <summary>
        /// The device objects of the board's kind with their stored values (-1 where none is
        /// stored).
        /// </summary>
        public List<CanNodeObject> InitCanNodeObjects(CircuitBoard circuitBoard)
        {
            List<CanNodeObject> stored = GetCanNodeObjects(circuitBoard.CanNode);
            List<CanNodeObject> result = new CanNodeObjectInitHelper().CrtCanNodeObjects(circuitBoard);
            foreach (CanNodeObject canNodeObject in result)
            {
                CanNodeObject storedObject = stored.Find(x => SameObject(x, canNodeObject));
                if (storedObject != null)
                {
                    canNodeObject.Value = storedObject.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Stored objects of the board's node besides its device objects, entered by hand.
        /// </summary>
        public List<CanNodeObject> GetAdditionalCanNodeObjects(CircuitBoard circuitBoard)
        {
            List<CanNodeObject> deviceObjects = new CanNodeObjectInitHelper().CrtCanNodeObjects(circuitBoard);
            return GetCanNodeObjects(circuitBoard.CanNode).FindAll(x => string.IsNullOrEmpty(x.Command) && !deviceObjects.Exists(y => SameObject(x, y)))
                .OrderBy(x => x.ObjectIndex).ThenBy(x => x.SubIndex).Select(CanNodeObject.Clone).ToList();
        }

        /// <summary>
        /// Stored objects of the board's node that carry a command.
        /// </summary>
        public List<CanNodeObject> GetManualCanNodeObjects(CircuitBoard circuitBoard)
        {
            return GetCanNodeObjects(circuitBoard.CanNode).FindAll(x => !string.IsNullOrEmpty(x.Command)).Select(CanNodeObject.Clone).ToList();
        }

        /// <summary>
        /// Of the given choices the one that is stored, or null.
        /// </summary>
        public CanNodeObject GetAktuellEingestellterWert(List<CanNodeObject> canNodeObjects)
        {
            foreach (CanNodeObject canNodeObject in canNodeObjects)
            {
                CanNodeObject stored = GetReservoir().GetSmartProduct(canNodeObject.DBKey, false);
                if (stored != null && stored.Value == canNodeObject.Value)
                {
                    return canNodeObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the value of the object under the subindex; the value -1 removes the object.
        /// </summary>
        public bool AlterOrDeleteCanNodeObject(CanNodeObject canNodeObject, int subIndex, int value)
        {
            CanNodeObject item = CanNodeObject.Clone(canNodeObject);
            item.SubIndex = subIndex;
            item.Value = value;
            CanNodeObject stored = GetReservoir().GetSmartProduct(item.DBKey, false);
            if (value == NotSet)
            {
                return stored == null || Delete(stored);
            }
            if (stored == null)
            {
                return Insert(item);
            }
            return Update(item, stored.DBKey);
        }
    }
}
