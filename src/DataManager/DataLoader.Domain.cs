namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        private DomainManager domainManager;

        /// <summary>
        /// The records of the other modules of the active module's bus domain, read on first use.
        /// </summary>
        public DomainManager GetDomainManager(bool? reload = null)
        {
            if (domainManager == null || reload == true)
            {
                domainManager = new DomainManager(DataLoaderFactory.Instance.GetTempFolder());
                domainManager.DatenEinlesen();
            }
            return domainManager;
        }
    }
}
