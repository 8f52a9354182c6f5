using ObsaTra.Model;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Reads records through a given factory and connection into a Ctl, outside the DataLoader's
    /// own Ctls (e.g. images of another configuration file).
    /// </summary>
    public class DataLoader52 : DataLoader
    {
        public void DatenEinlesen(SmartFactory smartFactory, SmartProductCtl smartProductCtl, SQLiteSscConnection sQLiteSscConnection)
        {
            smartFactory.LoadData(smartProductCtl, sQLiteSscConnection);
        }
    }
}
