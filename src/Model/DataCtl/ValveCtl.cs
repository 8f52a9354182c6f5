using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class ValveCtl : SmartProductCtl
    {
        public ValveCtl(ValveFactory smartFactory, ValveReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public ValveReservoir GetReservoir()
        {
            return smartReservoir as ValveReservoir;
        }

        /// <summary>
        /// Swaps the loaded placeholder nodes for the nodes of canNodeReservoir.
        /// </summary>
        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (Valve valve in GetReservoir().GetSmartProducts())
            {
                if (valve.CanNode != null)
                {
                    valve.SetCanNode(canNodeReservoir.GetSmartProduct(valve.CanNode.DBKey, valve.CanNode));
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "ValveCtl.SetCanNodes: CanNode konnte nicht geladen werden", valve);
                }
            }
        }

        /// <summary>
        /// Swaps the loaded placeholder mix partners for the valves of this reservoir.
        /// </summary>
        internal void SetMixPartners()
        {
            foreach (Valve valve in GetReservoir().GetSmartProducts())
            {
                if (valve.MixPartner != null)
                {
                    valve.SetMixPartner(GetReservoir().GetSmartProduct(valve.MixPartner.DBKey, valve.MixPartner));
                }
            }
        }

        internal List<Valve> GetValves(CanNode canNode)
        {
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }

        internal Valve GetValveByBus(ValveReservoir valveReservoir, int busId, int number)
        {
            return valveReservoir.GetSmartProducts().Find(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }

        public List<ValveTypeEnum> GetAllValveTypes()
        {
            return Enum.GetValues(typeof(ValveTypeEnum)).Cast<ValveTypeEnum>().Where(x => x != ValveTypeEnum.UNKNOWN).ToList();
        }

        /// <summary>
        /// A valve number may be used only once per board.
        /// </summary>
        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            if (!(smartProduct is Valve valve))
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.WrongSmartProductType.Replace("{0}", smartProduct == null ? "null" : smartProduct.GetTechnicalDescription()).Replace("{1}", "Valve"));
                return;
            }
            if (valve.CanNode == null)
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.CanNodeRemoved);
                return;
            }
            foreach (Valve other in GetValves(valve.CanNode))
            {
                if (other.Number == valve.Number && !other.DBKey.Equals(valve.DBKey))
                {
                    errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.ValueAlredyExistsFor.Replace("{0}", Ausgabetexte.Number + " " + valve.Number).Replace("{1}", valve.CanNode.DisplayMember));
                }
            }
        }

        /// <summary>
        /// Deleting a valve also clears it as mix partner of other valves and from tap layouts.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            Valve valve = smartProduct as Valve;
            if (valve == null)
            {
                return false;
            }
            if (preReporting == null)
            {
                foreach (Valve other in GetReservoir().GetSmartProducts(valve.ModuleNr).FindAll(x => x.MixPartner != null && x.MixPartner.DBKey.Equals(valve.DBKey)))
                {
                    other.SetMixPartner(null);
                    Update(other, other.DBKey);
                }
                TapLayoutCtl tapLayoutCtl = GetDataLoader().GetTapLayoutCtl();
                foreach (TapLayout tapLayout in tapLayoutCtl.GetReservoir().GetSmartProducts(valve.ModuleNr).FindAll(x => x.Valve != null && x.Valve.DBKey.Equals(valve.DBKey)))
                {
                    tapLayout.SetValve(null);
                    tapLayoutCtl.Update(tapLayout, tapLayout.DBKey);
                }
            }
            return base.Delete(valve, preReporting);
        }
    }
}
