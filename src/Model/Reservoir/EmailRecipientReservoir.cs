using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class EmailRecipientReservoir : SettingsReservoir<EmailRecipient>
    {
        protected override void CopyValues(EmailRecipient stored, EmailRecipient incoming)
        {
            stored.Update(incoming);
        }
    }
}
