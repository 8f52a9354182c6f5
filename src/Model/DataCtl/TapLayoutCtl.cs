using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class TapLayoutCtl : SmartProductCtl
    {
        public TapLayoutCtl(TapLayoutFactory smartFactory, TapLayoutReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public TapLayoutReservoir GetReservoir()
        {
            return smartReservoir as TapLayoutReservoir;
        }

        internal void SetValves(ValveReservoir valveReservoir)
        {
            foreach (TapLayout tapLayout in GetReservoir().GetSmartProducts())
            {
                if (tapLayout.Valve != null)
                {
                    tapLayout.SetValve(valveReservoir.GetSmartProduct(tapLayout.Valve.DBKey, tapLayout.Valve));
                }
            }
        }

        internal void SetFlowCounter(FlowCounterReservoir flowCounterReservoir)
        {
            foreach (TapLayout tapLayout in GetReservoir().GetSmartProducts())
            {
                if (tapLayout.FlowCounter != null)
                {
                    tapLayout.SetFlowCounter(flowCounterReservoir.GetSmartProduct(tapLayout.FlowCounter.DBKey, tapLayout.FlowCounter));
                }
            }
        }

        internal void SetEmptyIndicator(EmptyIndicatorReservoir emptyIndicatorReservoir)
        {
            foreach (TapLayout tapLayout in GetReservoir().GetSmartProducts())
            {
                if (tapLayout.EmptyIndicator != null)
                {
                    tapLayout.SetEmptyIndicator(emptyIndicatorReservoir.GetSmartProduct(tapLayout.EmptyIndicator.DBKey, tapLayout.EmptyIndicator));
                }
            }
        }

        internal void SetTapPool(TapPoolReservoir tapPoolReservoir)
        {
            foreach (TapLayout tapLayout in GetReservoir().GetSmartProducts())
            {
                if (tapLayout.TapPool != null)
                {
                    tapLayout.SetTapPool(tapPoolReservoir.GetSmartProduct(tapLayout.TapPool.DBKey, tapLayout.TapPool));
                }
            }
        }

        /// <summary>
        /// The tap line that uses this valve, or null.
        /// </summary>
        internal TapLayout GetTapLayout(Valve valve)
        {
            if (valve == null)
            {
                return null;
            }
            return GetReservoir().GetSmartProducts(valve.ModuleNr).Find(x => x.Valve != null && x.Valve.DBKey.Equals(valve.DBKey));
        }

        internal List<TapLayout> GetTapLayouts(FlowCounter flowCounter)
        {
            if (flowCounter == null)
            {
                return new List<TapLayout>();
            }
            return GetReservoir().GetSmartProducts(flowCounter.ModuleNr).FindAll(x => x.FlowCounter != null && x.FlowCounter.DBKey.Equals(flowCounter.DBKey));
        }

        /// <summary>
        /// How the counter is used: by a tap pool line, by a mix valve line or not at all.
        /// </summary>
        internal FlowCounterModeEnum GetFlowCounterMode(FlowCounter flowCounter)
        {
            FlowCounterModeEnum result = FlowCounterModeEnum.NOT_ASSIGNED;
            TapLayout tapLayout = GetTapLayouts(flowCounter).FirstOrDefault();
            if (tapLayout != null)
            {
                switch (tapLayout.Type)
                {
                    case TapLayoutTypeEnum.TAP_POOL:
                        result = FlowCounterModeEnum.TAPPOOL;
                        break;
                    case TapLayoutTypeEnum.MIX_MAIN_INGEDIENT:
                    case TapLayoutTypeEnum.MIX_MAIN_TAP_INGREDIENT:
                    case TapLayoutTypeEnum.MIX_ADDITION_DOSED:
                    case TapLayoutTypeEnum.MIX_ADDITION_MANUAL:
                        result = FlowCounterModeEnum.VALVE;
                        break;
                }
            }
            return result;
        }
    }
}
