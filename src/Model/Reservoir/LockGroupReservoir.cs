using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class LockGroupReservoir : SettingsReservoir<LockGroup>
    {
        protected override void CopyValues(LockGroup stored, LockGroup incoming)
        {
            stored.Update(incoming);
        }
    }
}
