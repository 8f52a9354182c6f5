using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class TapStartVentingCtl : SmartProductCtl
    {
        public TapStartVentingCtl(TapStartVentingFactory smartFactory, TapStartVentingReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public TapStartVentingReservoir GetReservoir()
        {
            return smartReservoir as TapStartVentingReservoir;
        }

        internal void SetEmptyIndicators(EmptyIndicatorReservoir emptyIndicatorReservoir)
        {
            foreach (TapStartVenting item in GetReservoir().GetSmartProducts())
            {
                if (item.EmptyIndicator != null)
                {
                    item.SetEmptyIndicator(emptyIndicatorReservoir.GetSmartProduct(item.EmptyIndicator.DBKey, item.EmptyIndicator));
                }
            }
        }

        internal void SetValves(ValveReservoir valveReservoir)
        {
            foreach (TapStartVenting item in GetReservoir().GetSmartProducts())
            {
                if (item.Valve != null)
                {
                    item.SetValve(valveReservoir.GetSmartProduct(item.Valve.DBKey, item.Valve));
                }
            }
        }

        /// <summary>
        /// The venting of the module on the empty indicator with this bus address and number, or
        /// null.
        /// </summary>
        public TapStartVenting GetTapStartVenting(short moduleNr, int busId, int number)
        {
            return GetReservoir().GetSmartProducts(moduleNr).Find(x => x.EmptyIndicator != null && x.EmptyIndicator.BusId == busId && x.EmptyIndicator.Number == number);
        }
    }

    public class PressureControllerCtl : SmartProductCtl
    {
        public PressureControllerCtl(PressureControllerFactory smartFactory, PressureControllerReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public PressureControllerReservoir GetReservoir()
        {
            return smartReservoir as PressureControllerReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (PressureController item in GetReservoir().GetSmartProducts())
            {
                if (item.CanNode != null)
                {
                    item.SetCanNode(canNodeReservoir.GetSmartProduct(item.CanNode.DBKey, item.CanNode));
                }
            }
        }
    }
}
