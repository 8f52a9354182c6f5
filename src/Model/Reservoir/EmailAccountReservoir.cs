using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class EmailAccountReservoir : SettingsReservoir<EmailAccount>
    {
        protected override void CopyValues(EmailAccount stored, EmailAccount incoming)
        {
            stored.Update(incoming);
        }
    }
}
