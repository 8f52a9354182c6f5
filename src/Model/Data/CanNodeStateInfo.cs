using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// State bits a CAN node reports (dip switches of switcher boards from bit 43 on).
    /// </summary>
    [Serializable]
    public class CanNodeStateInfo
    {
        public long Value { get; set; }

        public CanNodeStateInfo(long value)
        {
            Value = value;
        }

        public bool GetBit(int bit)
        {
            return ((Value >> bit) & 1L) == 1L;
        }

        public bool Bit43 { get { return GetBit(43); } }
        public bool Bit44 { get { return GetBit(44); } }
        public bool Bit45 { get { return GetBit(45); } }
        public bool Bit46 { get { return GetBit(46); } }
    }
}
