using System;

namespace ObsaTra.Model.Components
{
    /// <summary>
    /// Interconnection role a device reports (InterconnectionStatus of the discovery answer).
    /// </summary>
    public enum SscCompositeNetworkState
    {
        STANDALONE = 0,
        MASTER = 1,
        SLAVE = 2
    }

    public enum SscModuleNetworkState
    {
        ONLINE,
        NO_RESPONSE,
        OFFLINE
    }

    /// <summary>
    /// A device found in the network: its addresses, role and whether it answered by UDP and HTTP.
    /// </summary>
    public class SscModule
    {
        public string IpAddress { get; set; }
        public string IpAddress2 { get; set; }
        public string IpAddress3 { get; set; }
        public string IpAddressValidated { get; private set; }
        public string MacAddress { get; set; }
        public string ModuleName { get; set; }
        public string Version { get; private set; } = "";
        public short ModuleId { get; private set; } = short.MinValue;
        public SscCompositeNetworkState NetworkState { get; set; }
        public int ConfigMaster { get; set; } = int.MinValue;
        public int DataMaster { get; set; } = int.MinValue;
        public bool AnswerUDP { get; set; }
        public bool AnswerTCP { get; set; }

        public SscModule(string ipAddress)
        {
            IpAddress = ipAddress;
        }

        public string DisplayMember
        {
            get { return GetIpAddress() + " " + ModuleName + " [" + Version + "]"; }
        }

        public void SetVersion(string version)
        {
            Version = version.Trim();
        }

        public void SetModuleId(short moduleId)
        {
            ModuleId = moduleId;
        }

        public void SetIpValidated(string ipAddress)
        {
            IpAddressValidated = ipAddress;
        }

        public string GetIpAddress()
        {
            return string.IsNullOrEmpty(IpAddressValidated) ? IpAddress : IpAddressValidated;
        }

        public override string ToString()
        {
            return DisplayMember;
        }
    }
}
