using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class KeyValueStoreReservoir : SettingsReservoir<KeyValueStore>
    {
        protected override void CopyValues(KeyValueStore stored, KeyValueStore incoming)
        {
            stored.Update(incoming);
        }
    }
}
