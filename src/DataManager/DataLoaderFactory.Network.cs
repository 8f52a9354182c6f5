using System;
using System.Threading;
using System.Threading.Tasks;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using ObsaTra.Model.Components;

namespace ObsaTra.DataManager
{
    public partial class DataLoaderFactory
    {
        private CancellationTokenSource stateCheck;

        /// <summary>
        /// The devices found by the network search.
        /// </summary>
        public SscNetworkModule NetworkSSAs { get; } = new SscNetworkModule();

        /// <summary>
        /// Searches the devices by UDP broadcast and then keeps polling their state.
        /// </summary>
        public async Task SearchSSAAsync()
        {
            NetworkSSAs.StillSearching = true;
            try
            {
                foreach (SscModule sscModule in await new UDPHelper(ObsaTraConfig.Instance.UdpTimeout).SearchObsaTrasAsync())
                {
                    await ObsaTraClientProzessor.CheckSSAResponse(sscModule);
                    NetworkSSAs.AddOrReplace(sscModule);
                }
                foreach (SscModule sscModule in await SearchTargets.SearchAsync(ObsaTraConfig.Instance.SearchNetworks))
                {
                    NetworkSSAs.AddOrReplace(sscModule);
                }
            }
            finally
            {
                NetworkSSAs.StillSearching = false;
            }
            if (stateCheck == null)
            {
                stateCheck = new CancellationTokenSource();
                new SSAState(ObsaTraConfig.Instance.SSANetworkUpdateTime, NetworkSSAs, stateCheck.Token).CheckSSAStatesAsync();
            }
        }

        /// <summary>
        /// True when the list of found devices changed since the given time.
        /// </summary>
        public bool UpdateSSA(DateTime since)
        {
            return NetworkSSAs.LastChange > since;
        }

        public string GetTransferError(SscDeviceVersion sscDeviceVersion, string ip)
        {
            return sscDeviceVersion.GetTransferError(ip, GetMajorVersion());
        }
    }
}
