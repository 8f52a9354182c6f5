using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Display helpers of a CAN object entry: hex texts and the limits and comment the object
    /// lists give for an entry.
    /// </summary>
    public partial class CanNodeObject
    {
        public CanNodeObject(short moduleNr) : this()
        {
            ModuleNr = moduleNr;
        }

        public string Comment { get; set; }

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public string ObjectIndexHex
        {
            get { return "0x" + ObjectIndex.ToString("X4"); }
            set
            {
                string hex = value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? value.Substring(2) : value.TrimStart('#');
                ObjectIndex = Convert.ToInt32(hex, 16);
            }
        }

        public string ValueHex
        {
            get { return "0x" + Value.ToString("X"); }
        }
    }
}
