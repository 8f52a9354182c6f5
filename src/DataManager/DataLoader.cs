using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Holds one Ctl per record type of the opened configuration. Each Ctl is created and read on
    /// first use (getter flag true = read again); the areas add their getters in own partial files.
    /// </summary>
    public partial class DataLoader
    {
        private readonly List<SmartProductCtl> allCtl = new List<SmartProductCtl>();

        private ModuleCtl moduleCtl;
        private ChangeLogCtl changeLogCtl;

        /// <summary>
        /// Reads the records of ctl from all module databases (dbId CONFIG_MODULE) or from the one
        /// database dbId, and keeps ctl for GetAllCtl.
        /// </summary>
        internal T LoadCtl<T>(T smartProductCtl, DbId dbId = DbId.CONFIG_MODULE) where T : SmartProductCtl
        {
            LogWriter.Instance.MessageCollector.Clear();
            if (dbId == DbId.CONFIG_MODULE)
            {
                smartProductCtl.GetFactory().LoadData(smartProductCtl, DataLoaderFactory.Instance.GetModuleConnections());
            }
            else
            {
                smartProductCtl.GetFactory().LoadData(smartProductCtl, DataLoaderFactory.Instance.GetConnection(dbId));
            }
            allCtl.RemoveAll(x => x.GetType() == smartProductCtl.GetType());
            allCtl.Add(smartProductCtl);
            return smartProductCtl;
        }

        public IEnumerable<SmartProductCtl> GetAllCtl()
        {
            return allCtl.ToList();
        }

        /// <summary>
        /// The errors (ERROR and ERROR_SERIOUS) noted on the loaded records.
        /// </summary>
        public IEnumerable<SscMessage> GettAllCtlErrors()
        {
            List<SscMessage> result = new List<SscMessage>();
            foreach (SmartProductCtl smartProductCtl in allCtl)
            {
                if (smartProductCtl.GetSmartReservoir() == null)
                {
                    continue;
                }
                foreach (SmartProduct smartProduct in smartProductCtl.GetSmartReservoir().GetSmartProducts<SmartProduct>(true))
                {
                    if (smartProduct.SscMessageContainer != null)
                    {
                        result.AddRange(smartProduct.SscMessageContainer.GetMessage(new MessageType[] { MessageType.ERROR, MessageType.ERROR_SERIOUS }));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Major version of the configuration: the newest ChangeLog version of the active module.
        /// </summary>
        public int GetMajorVersion()
        {
            ChangeLog changeLog = GetChangeLogCtl().GetNewest(DataLoaderFactory.Instance.GetActiveModuleNr());
            if (changeLog == null)
            {
                return int.MinValue;
            }
            return changeLog.Version;
        }

        public SscBasicSettings SscBasicSettings
        {
            get { return DataLoaderFactory.Instance.SscBasicSettings; }
        }

        public Module GetActModule()
        {
            return DataLoaderFactory.Instance.GetActModule();
        }

        public int GetHwPlattform(short moduleNr)
        {
            Module module = GetModuleCtl().GetModule(moduleNr);
            if (module == null)
            {
                return int.MinValue;
            }
            return module.HwPlattform;
        }

        public void OpenConnections()
        {
            DataLoaderFactory.Instance.OpenKonfigConnections();
        }

        public void CloseConnections()
        {
            DataLoaderFactory.Instance.CloseKonfigConnections();
        }

        public void CloseConnection(SQLiteSscConnection sQLiteSscConnection)
        {
            DataLoaderFactory.Instance.CloseConnection(sQLiteSscConnection);
        }

        public ModuleCtl GetModuleCtl(bool? reload = null)
        {
            if (moduleCtl == null || reload == true)
            {
                moduleCtl = LoadCtl(new ModuleCtl(new ModuleFactory_66(), new ModulReservoir()));
            }
            return moduleCtl;
        }

        public ChangeLogCtl GetChangeLogCtl(bool? reload = null)
        {
            if (changeLogCtl == null || reload == true)
            {
                changeLogCtl = LoadCtl(new ChangeLogCtl(new ChangeLogFactory(), new ChangeLogReservoir()));
            }
            return changeLogCtl;
        }
    }
}
