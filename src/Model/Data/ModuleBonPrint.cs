/*
 * Holds the receipt-print options of a module as four flags packed into the low bits of an
 * integer: bit 0 enabled, bit 1 cut, bit 2 prolonged and bit 3 duplicate. SetModuleBonPrint
 * unpacks a flag word into the properties, and GetBonPrintFlags packs the properties back, so
 * together they round-trip those four bits.
 */
using System;
using System.Collections;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class ModuleBonPrint : IEquatable<ModuleBonPrint>
    {
        private bool supportsProlongedAndDuplicate;

        public bool Enabled { get; set; }
        public bool Cut { get; set; }
        public bool Prolonged { get; set; }
        public bool Duplicate { get; set; }

        /// <summary>
        /// Es wird geprüft ob die Felder bei der Zuweisung verwendet werden sollen
        /// </summary>
        /// <param name="bonPrintFlags"></param>
        /// <param name="argSupportsProlongedAndDuplicate"></param>
        public void SetModuleBonPrint(int bonPrintFlags, Boolean argSupportsProlongedAndDuplicate)
        {
            // A BitArray built from one int puts the least significant bit at index 0. For
            // example, flags 11 (binary 1011) give Enabled and Cut true, Prolonged false and
            // Duplicate true; bits above 3 are dropped.
            BitArray bitArray = new BitArray(new int[] { bonPrintFlags });
            //First bit Freigabe, 2. Bit schneiden
            Enabled= bitArray[0];
            Cut = bitArray[1];
            if (argSupportsProlongedAndDuplicate)
            {
                supportsProlongedAndDuplicate = true;
                Prolonged = bitArray[2];
                Duplicate = bitArray[3];
            }
            else
            {
                // Without support, bits 2 and 3 are ignored and both flags are cleared, so flags
                // 11 read back as 3 from GetBonPrintFlags.
                supportsProlongedAndDuplicate = false;
                Prolonged = false;
                Duplicate = false;
            }
        }

        public Boolean SupportsProlongedAndDuplicate()
        {
            return supportsProlongedAndDuplicate;
        }
        public int GetBonPrintFlags()
        {
            var bArray = new BitArray(new int[] { 0 });
            bArray[0] = this.Enabled;
            bArray[1] = this.Cut;
            bArray[2] = this.Prolonged;
            bArray[3] = this.Duplicate;
            // CopyTo writes bit 0 into the lowest bit of the first byte, and on a little-endian
            // machine the four bytes read back as the same integer: Enabled plus Duplicate gives 1
            // + 8 = 9.
            var bytes = new byte[4];
            bArray.CopyTo(bytes, 0);
            return BitConverter.ToInt32(bytes, 0);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ModuleBonPrint);
        }

        /// <summary>
        /// Whether prolonged and duplicate are supported is not part of equality.
        /// </summary>
        public bool Equals(ModuleBonPrint other)
        {
            return other != null &&
                   Enabled == other.Enabled &&
                   Cut == other.Cut &&
                   Prolonged == other.Prolonged &&
                   Duplicate == other.Duplicate;
        }

        public override int GetHashCode()
        {
            int hashCode = 1120273398;
            hashCode = hashCode * -1521134295 + Enabled.GetHashCode();
            hashCode = hashCode * -1521134295 + Cut.GetHashCode();
            hashCode = hashCode * -1521134295 + Prolonged.GetHashCode();
            hashCode = hashCode * -1521134295 + Duplicate.GetHashCode();
            return hashCode;
        }
    }
}
