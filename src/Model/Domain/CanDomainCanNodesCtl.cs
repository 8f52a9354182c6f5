/*
 * Manages the CAN node records held in a CanNodeReservoir. The generic Insert, Update and Delete
 * are blocked, so nodes enter only through AddCanNodes and are written back only through
 * UpdateDoNotToutch. AddCanNodes tags each node with its module number before listing it.
 * UpdateDoNotToutch hands the node to a CanNodeFactory_52 and turns a row count of -1 or 0 into a
 * logged error and a message box. The other methods only read the reservoir: lookup by module and
 * bus, the module that may edit a bus, and the sorted distinct bus IDs.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Domain;
using ObsaTra.Model.Reservoir;
using ObsaTra.DataManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Model.Domain
{
    public class CanDomainCanNodesCtl : SmartProductCtl
    {
        public CanDomainCanNodesCtl(SmartFactory smartFactory, CanNodeReservoir smartReservoir)
        {
            // The reservoir is set before the factory. GetReservoir depends on it being a
            // CanNodeReservoir, since its as-cast gives null otherwise.
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal CanNodeReservoir GetReservoir()
        {
            return smartReservoir as CanNodeReservoir;
        }

        /// <summary>
        /// Diese Methode darf nicht aufgerufen werden...  die werden nur über die Can gewonnen...
        /// </summary>
        /// <returns></returns>
        internal override bool Insert(SmartProduct smartProduct)
        {
            // Throws instead of returning false, so any caller that goes through the generic
            // controller path fails at once.
            throw new NotSupportedException("No Insert in CanDomainCanNodesCtl");
        }

        /// <summary>
        /// Diese Methode darf nicht aufgerufen werden...  die Updates erfolgen nur über UpdateCanNode(...)
        /// 
        ///  Update InModuleState kommt vom Modul 
        ///  Update Editflag gibt der Operator vor..   darf aber keine Konsequenzen für die Anzeige Modul haben!! deswegen auch eigene Update Methode
        /// </summary>
        internal override bool Update(SmartProduct smartProduct, DBKey dbKey)
        {
            throw new NotSupportedException("No Update in CanDomainCanNodesCtl. Call UpdateCanNode");
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            throw new NotSupportedException("No Delete in CanDomainCanNodesCtl");
        }

        internal bool UpdateDoNotToutch(SmartProduct smartProduct, DBKey dbKey, CanNodeFactory_52 smartFactory)
        {
            // A null node is logged and rejected before the factory is reached.
            if (smartProduct == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Es wurde versucht ein Update in die DB zu schreiben, ohne ein Daten zu übergeben.");
                return false;
            }

            LogWriter.Instance.Log(MessageType.BASIC, " Start Update ", smartProduct);
            int result = smartFactory.UpdateDoNotToutch(dbKey, smartProduct as ObsaTra.Model.Data.CanNode);
            // Result -1 and result 0 both end in log entries, a modal error box and false. Any
            // other count, for example 1, returns true.
            if (result == -1)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Update mit -1 beendet!");
                LogWriter.Instance.Log(MessageType.ERROR, "Für " + smartProduct.ToJson() + " und dem Key " + dbKey.ToString() + "wurde kein Update durchgeführt!");
                LogWriter.Instance.Log(MessageType.ERROR, "Warscheinlich existiert der Datensatz nicht in der DB!");
                MessageBox.Show(Ausgabetexte.DbError + " Update = -1", Ausgabetexte.DbError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (result == 0)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Für " + smartProduct.ToJson() + " und dem Key " + dbKey.ToString() + "wurde kein Update durchgeführt!");
                LogWriter.Instance.Log(MessageType.ERROR, "Warscheinlich existiert der Datensatz nicht in der DB!");
                MessageBox.Show(Ausgabetexte.DbError + smartProduct.GetTechnicalDescription() + " Update = 0", Ausgabetexte.DbError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        internal CanNode GetCanNodeByBus(int modulNr, int busId)
        {
            // Returns the first node whose ModuleNr and BusId both match, or null when none does.
            return GetReservoir().GetSmartProducts().Find(x => x.ModuleNr == modulNr && x.BusId == busId);

        }

        internal void AddCanNodes(List<CanNode> list, int modulNr, bool usedInModule)
        {
            foreach (CanNode canNode in list)
            {
                // modulNr must fit in a short. Each node is also registered with its module domain
                // state before it joins the list.
                canNode.ModuleNr = (short)modulNr;
                canNode.GetModuleDomainState().AddModule(modulNr);
                AddSmartProductToListe(canNode);
            }
        }

        public int GetEditByModulNr(CanNode canNode)
        {
            // Walks all nodes on the same bus in reservoir order and returns the ModuleNr of the
            // first one with DoNotTouch false. For example, module 4 (DoNotTouch) and module 7 on
            // bus 2 give 7, and the result is -1 when every node on that bus is DoNotTouch.
            foreach (CanNode canNodeForgeinKey in GetReservoir().GetSmartProducts().Where(x => x.BusId.Equals(canNode.BusId)))
            {
                if (canNodeForgeinKey.DoNotTouch == false)
                    return canNodeForgeinKey.ModuleNr;

            }
            return -1;
        }

        /// <summary>
        /// Gibt eine geordnete reihenfolge der Bus-Ids zurück
        /// </summary>
        /// <returns></returns>
        public List<int> GetSupportetdBusIds()
        {
            List<int> list = new List<int>();

            // Sorting first lets a plain Contains check keep the list ascending and free of
            // duplicates: bus IDs 3, 1, 3, 2 give [1, 2, 3], and an empty reservoir gives an empty
            // list.
            foreach (CanNode canNode in GetReservoir().GetSmartProducts().OrderBy(x => x.BusId))
            {
                if (!list.Contains(canNode.BusId))
                    list.Add(canNode.BusId);
            }

            return list;
        }
    }
}
