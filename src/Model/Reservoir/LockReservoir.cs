using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class LockReservoir : SettingsReservoir<Lock>
    {
        protected override void CopyValues(Lock stored, Lock incoming)
        {
            stored.Update(incoming);
        }
    }
}
