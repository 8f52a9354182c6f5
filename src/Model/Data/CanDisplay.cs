using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Settings of a display board: key layout and three text lines (table CanDisplays).
    /// </summary>
    [Serializable]
    public class CanDisplay : SmartProduct, IEquatable<CanDisplay>
    {
        internal const int LineCount = 3;

        private string[] texts = new string[LineCount];

        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public CanNode CanNode { get; private set; }

        /// <summary>
        /// Key layout, index of CanNodeEt.GetSelectorTastendarstellung (0..3).
        /// </summary>
        public int KeyMode { get; set; }

        public CanDisplay()
        {
            Id = Int32.MinValue;
            for (int i = 0; i < LineCount; i++)
            {
                texts[i] = "";
            }
        }

        public CanDisplay(CanNode canNode) : this()
        {
            ModuleNr = canNode.ModuleNr;
            CanNode = canNode;
        }

        public void SetCanNode(CanNode canNode)
        {
            CanNode = canNode;
        }

        public string GetText(int line)
        {
            if (line < 0 || line >= LineCount)
            {
                return "";
            }
            return texts[line] ?? "";
        }

        public void SetText(string text, int line)
        {
            if (line >= 0 && line < LineCount)
            {
                texts[line] = text ?? "";
            }
        }

        public int GetBusId()
        {
            if (CanNode == null)
            {
                return Int32.MinValue;
            }
            return CanNode.BusId;
        }

        public string DisplayMember
        {
            get
            {
                if (CanNode == null)
                {
                    return "()";
                }
                return CanNode.DisplayMember;
            }
        }

        public void Update(CanDisplay canDisplay)
        {
            CanNode = canDisplay.CanNode;
            KeyMode = canDisplay.KeyMode;
            for (int i = 0; i < LineCount; i++)
            {
                texts[i] = canDisplay.GetText(i);
            }
        }

        public static CanDisplay Clone(CanDisplay item)
        {
            if (item == null) { return null; }
            CanDisplay r = new CanDisplay();
            r.ModuleNr = item.ModuleNr;
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "CanDisplay " + GetBusId() + " Module " + ModuleNr;
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CanDisplay);
        }

        public bool Equals(CanDisplay other)
        {
            if (other == null || Id != other.Id || KeyMode != other.KeyMode || !DBUtilities.DBKeyEquals(CanNode, other.CanNode))
            {
                return false;
            }
            for (int i = 0; i < LineCount; i++)
            {
                if (GetText(i) != other.GetText(i))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hashCode = 866117430;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + KeyMode.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CanNode);
            for (int i = 0; i < LineCount; i++)
            {
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(GetText(i));
            }
            return hashCode;
        }
    }
}
