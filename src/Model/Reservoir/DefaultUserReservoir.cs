using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class DefaultUserReservoir : SettingsReservoir<DefaultUser>
    {
        protected override void CopyValues(DefaultUser stored, DefaultUser incoming)
        {
            stored.Update(incoming);
        }
    }
}
