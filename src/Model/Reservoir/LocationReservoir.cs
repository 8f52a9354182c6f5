using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class LocationReservoir : SettingsReservoir<Location>
    {
        protected override void CopyValues(Location stored, Location incoming)
        {
            stored.Update(incoming);
        }
    }
}
