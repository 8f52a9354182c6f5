using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class BillingSettingReservoir : SettingsReservoir<BillingSetting>
    {
        protected override void CopyValues(BillingSetting stored, BillingSetting incoming)
        {
            stored.Update(incoming);
        }
    }
}
