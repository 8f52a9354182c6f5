using System;
using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class ModulReservoir : SmartReservoir
    {
        public Module GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (Module module in GetSmartProducts<Module>(true))
            {
                if (module.DBKey.Equals(dBKey))
                    return module;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Module mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
            }
            return null;
        }

        public Module GetModule(int moduleNr)
        {
            foreach (Module module in GetSmartProducts<Module>(true))
            {
                if (module.ModuleNr == moduleNr)
                    return module;
            }
            return null;
        }

        public List<Module> GetSmartProducts()
        {
            return new List<Module>(GetSmartProducts<Module>(true));
        }
    }
}
