using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Components;

namespace ObsaTra.Model.Data
{
    internal static class SscCompositeExtensions
    {
        /// <summary>
        /// The found device at the composite's address that is master or standalone; null when the
        /// search has not found one there.
        /// </summary>
        internal static Components.SscModule GetMasterOrAloneModule(this SscComposite sscComposite)
        {
            return DataLoaderFactory.Instance.NetworkSSAs.GetModules()
                .Where(x => x.NetworkState == SscCompositeNetworkState.MASTER || x.NetworkState == SscCompositeNetworkState.STANDALONE)
                .FirstOrDefault(x => x.GetIpAddress() == sscComposite.IpAddress || x.IpAddress == sscComposite.IpAddress
                    || x.IpAddress2 == sscComposite.IpAddress || x.IpAddress3 == sscComposite.IpAddress);
        }
    }
}
