using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class CanDisplayCtl : SmartProductCtl
    {
        public CanDisplayCtl(CanDisplayFactory smartFactory, CanDisplayReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public CanDisplayReservoir GetReservoir()
        {
            return smartReservoir as CanDisplayReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (CanDisplay canDisplay in GetReservoir().GetSmartProducts())
            {
                if (canDisplay.CanNode != null)
                {
                    canDisplay.SetCanNode(canNodeReservoir.GetSmartProduct(canDisplay.CanNode.DBKey, canDisplay.CanNode));
                }
            }
        }

        public CanDisplay GetCanDisplay(CanNode canNode)
        {
            if (canNode == null)
            {
                return null;
            }
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).Find(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }

        /// <summary>
        /// Display of the module whose node has this bus id (display locks name their display by the
        /// bus id of its node).
        /// </summary>
        public CanDisplay GetCanDisplay(short moduleNr, int displayIndex)
        {
            return GetReservoir().GetSmartProducts(moduleNr).Find(x => x.CanNode != null && x.CanNode.BusId == displayIndex);
        }

        public List<CanDisplay> GetCanDisplays(short moduleNr)
        {
            return GetReservoir().GetSmartProducts(moduleNr);
        }
    }
}
