using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.Components
{
    /// <summary>
    /// The devices found in the network, one per address, with the time of the last change.
    /// </summary>
    public class SscNetworkModule
    {
        private readonly List<SscModule> modules = new List<SscModule>();

        public bool StillSearching { get; set; }

        public DateTime LastChange { get; private set; } = DateTime.MinValue;

        public List<SscModule> GetModules()
        {
            lock (modules)
            {
                return new List<SscModule>(modules);
            }
        }

        /// <summary>
        /// A device already known by its address is replaced by the new answer.
        /// </summary>
        public void AddOrReplace(SscModule sscModule)
        {
            lock (modules)
            {
                modules.RemoveAll(m => m.GetIpAddress().Equals(sscModule.GetIpAddress()));
                modules.Add(sscModule);
                LastChange = DateTime.Now;
            }
        }
    }

    /// <summary>
    /// Which of the found devices a configuration can be exchanged with.
    /// </summary>
    public class SscModuleDiscoveryCtl
    {
        public IEnumerable<SscModule> GetTransferableModules()
        {
            return DataManager.DataLoaderFactory.Instance.NetworkSSAs.GetModules().Where(Mux.MuxSscModule.IsSelectableForTransfer);
        }
    }
}
