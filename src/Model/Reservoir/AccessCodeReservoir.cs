using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class AccessCodeReservoir : SettingsReservoir<AccessCode>
    {
        protected override void CopyValues(AccessCode stored, AccessCode incoming)
        {
            stored.Update(incoming);
        }
    }
}
