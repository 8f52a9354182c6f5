namespace ObsaTra.Model
{
    public partial class ObsaTraConfig
    {
        /// <summary>
        /// Address of the device update server (update list, updatefiles/).
        /// </summary>
        public string SsaUpdateServer { get; set; } = "https://update.vendor.example/";

        /// <summary>
        /// Search networks (FrmSearchNetworks), e.g. "192.168.1.1-254;10.0.0.1-20".
        /// </summary>
        public string SearchNetworks { get; set; } = "";

        public string PwaBaseUrl { get; set; } = "";
        public string PwaUser { get; set; } = "";
        public string PwaPassword { get; set; } = "";

        public string GetSsaUpdateServer()
        {
            return SsaUpdateServer.EndsWith("/") ? SsaUpdateServer : SsaUpdateServer + "/";
        }

        public string GetPWABaseURL()
        {
            return PwaBaseUrl.TrimEnd('/');
        }

        public string GetPWAUser()
        {
            return PwaUser;
        }

        public string GetPWAPassword()
        {
            return PwaPassword;
        }
    }
}
