using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class UserGroupReservoir : SettingsReservoir<UserGroup>
    {
        protected override void CopyValues(UserGroup stored, UserGroup incoming)
        {
            stored.Update(incoming);
        }
    }
}
