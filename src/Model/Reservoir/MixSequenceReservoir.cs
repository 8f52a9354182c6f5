using System;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class MixSequenceReservoir : SettingsReservoir<MixSequence>
    {
        protected override void CopyValues(MixSequence stored, MixSequence incoming)
        {
            stored.Update(incoming);
        }
    }
}
