using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class GlobalSettingsReservoir : SettingsReservoir<GlobalSettings>
    {
        protected override void CopyValues(GlobalSettings stored, GlobalSettings incoming)
        {
            stored.Update(incoming);
        }
    }
}
