using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class UserReservoir : SettingsReservoir<User>
    {
        protected override void CopyValues(User stored, User incoming)
        {
            stored.Update(incoming);
        }
    }
}
