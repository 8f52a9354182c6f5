using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class EmptyIndicatorCtl : SmartProductCtl
    {
        public EmptyIndicatorCtl(EmptyIndicatorFactory smartFactory, EmptyIndicatorReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public EmptyIndicatorReservoir GetReservoir()
        {
            return smartReservoir as EmptyIndicatorReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (EmptyIndicator emptyIndicator in GetReservoir().GetSmartProducts())
            {
                if (emptyIndicator.CanNode != null)
                {
                    emptyIndicator.SetCanNode(canNodeReservoir.GetSmartProduct(emptyIndicator.CanNode.DBKey, emptyIndicator.CanNode));
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "EmptyIndicatorCtl.SetCanNodes: CanNode konnte nicht geladen werden", emptyIndicator);
                }
            }
        }

        /// <summary>
        /// Number under which a barrel switcher keeps its barrel line, below its inputs 1..n.
        /// </summary>
        internal const int BarrelLineNumber = 0;

        /// <summary>
        /// Barrel lines the lead modules of the bus domain keep on the same board.
        /// </summary>
        internal List<EmptyIndicator> FindLeadModuleBarrelLineShareSources(CanNode canNode)
        {
            if (canNode == null)
            {
                return new List<EmptyIndicator>();
            }
            return GetDataLoader().GetDomainManager().GetDomainEmptyIndicators(canNode.ModuleNr, false, true)
                .FindAll(x => x.CanNode != null && !x.CanNode.DoNotTouch && x.BusId == canNode.BusId && x.Number == BarrelLineNumber);
        }

        internal List<EmptyIndicator> GetEmptyIndicators(CanNode canNode)
        {
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }

        internal EmptyIndicator GetEmptyIndicatorByBus(EmptyIndicatorReservoir emptyIndicatorReservoir, int busId, int number)
        {
            return emptyIndicatorReservoir.GetSmartProducts().Find(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }

        internal EmptyIndicator GetEmptyIndicatorByBus(int busId, int number)
        {
            return GetEmptyIndicatorByBus(GetReservoir(), busId, number);
        }

        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            if (!(smartProduct is EmptyIndicator emptyIndicator))
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.WrongSmartProductType.Replace("{0}", smartProduct == null ? "null" : smartProduct.GetTechnicalDescription()).Replace("{1}", "EmptyIndicator"));
                return;
            }
            if (emptyIndicator.CanNode == null)
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.CanNodeRemoved);
                return;
            }
            foreach (EmptyIndicator other in GetEmptyIndicators(emptyIndicator.CanNode))
            {
                if (other.Number == emptyIndicator.Number && !other.DBKey.Equals(emptyIndicator.DBKey))
                {
                    errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.ValueAlredyExistsFor.Replace("{0}", Ausgabetexte.Number + " " + emptyIndicator.Number).Replace("{1}", emptyIndicator.CanNode.DisplayMember));
                }
            }
        }

        /// <summary>
        /// Deleting an indicator also clears it from the tap layouts.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            EmptyIndicator emptyIndicator = smartProduct as EmptyIndicator;
            if (emptyIndicator == null)
            {
                return false;
            }
            if (preReporting == null)
            {
                TapLayoutCtl tapLayoutCtl = GetDataLoader().GetTapLayoutCtl();
                foreach (TapLayout tapLayout in tapLayoutCtl.GetReservoir().GetSmartProducts(emptyIndicator.ModuleNr).FindAll(x => x.EmptyIndicator != null && x.EmptyIndicator.DBKey.Equals(emptyIndicator.DBKey)))
                {
                    tapLayout.SetEmptyIndicator(null);
                    tapLayoutCtl.Update(tapLayout, tapLayout.DBKey);
                }
            }
            return base.Delete(emptyIndicator, preReporting);
        }
    }
}
