using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class GlobalLockReservoir : SettingsReservoir<GlobalLock>
    {
        protected override void CopyValues(GlobalLock stored, GlobalLock incoming)
        {
            stored.Update(incoming);
        }
    }
}
