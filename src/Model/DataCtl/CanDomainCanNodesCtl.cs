using System.Collections.Generic;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// This class manages the loaded CanNodes for the domain module configuration.
    /// </summary>
    public class CanDomainCanNodesCtl : SmartProductCtl
    {
        public CanDomainCanNodesCtl(SmartFactory smartFactory, CanNodeReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal CanNodeReservoir GetReservoir()
        {
            return smartReservoir as CanNodeReservoir;
        }

        internal override bool Insert(SmartProduct smartProduct)
        {
            throw new System.NotSupportedException("No Insert in CanDomainCanNodesCtl");
        }

        internal override bool Update(SmartProduct smartProduct, DBKey dbKey, bool ignoreConfigChange = false)
        {
            throw new System.NotSupportedException("No Update in CanDomainCanNodesCtl. Call UpdateCanNode");
        }


        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            throw new System.NotSupportedException("No Delete in CanDomainCanNodesCtl");
        }

        /// <summary>
        /// This method updates a can node.
        /// Displays and main modules are not changed. For all other nodes, every
        /// connected domain module that holds a node with the same bus id gets
        /// the new node data.
        /// </summary>
        /// <param name="oldCanNode"></param>
        /// <param name="newCanNode"></param>
        /// <returns></returns>
        internal bool UpdateCanNode(CanNode oldCanNode, CanNode newCanNode)
        {
            if (newCanNode == null)
            {
                return false;
            }

            // Displays and main modules belong to one module only, so they are reported as updated
            // without touching any database.
            if (oldCanNode.IsDisplay() || oldCanNode.IsMainModule())
            {
                return true;
            }
            // Get a list of all modules which may change

            GetDataLoader().dataLoaderDomainModule.Open();

            // Each module connection gets its own factory and a fresh reservoir, so the lookup by
            // bus id sees only that module's nodes. A module without a node on the old bus id is
            // left unchanged.
            foreach(var item in GetDataLoader().dataLoaderDomainModule.ModuleConnections)
            {
                CanNodeFactory_52 canNodeFactory = new CanNodeFactory_52(GetDataLoader(), item.Value, item.Key);
                CanNodeCtl ctl = new CanNodeCtl(canNodeFactory, new CanNodeReservoir());
                canNodeFactory.LoadData(ctl);
                CanNode foundNode = ctl.GetCanNodeByBus(oldCanNode.BusId);
                if (foundNode != null)
                {
                    canNodeFactory.UpdateData(newCanNode, foundNode.DBKey);
                }
            }
            
            // Close is not reached if a factory call throws, so the domain module loader stays
            // open in that case.
            GetDataLoader().dataLoaderDomainModule.Close();
            return true;
        }

        /// <summary>
        /// Every node is stamped with the given module and the active bus domain before it is
        /// listed, so later domain comparisons can rely on these fields.
        /// </summary>
        internal void AddCanNodes(List<CanNode> list, int modulNr, bool usedInModule)
        {
            foreach (CanNode cn in list)
            {
                cn._Modules = modulNr.ToString();
                cn._BusDomain = DataLoaderFactory.Instance.GetActivBusDomain();
                cn.ModuleNr = modulNr;
                cn.GetModuleDomainState().AddModule(modulNr);
                AddSmartProductToListe(cn);
            }
        }


        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            // There are no CanNode validatations supported yet.
        }

    }

}
