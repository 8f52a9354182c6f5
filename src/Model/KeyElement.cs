/*
 * Serializable composite key made of an integer part, a string part, or both, where Int32.MinValue
 * and the empty string mark a part as unset. The constructors put those markers into whichever
 * part they don't receive. ToString, IsEmpty and CompareTo read the markers to tell which parts
 * are present. Equality and the hash code always use both parts, so keys with the same int but
 * different strings are different keys.
 */
using System;

namespace ObsaTra.Model {
    [Serializable]
    public class KeyElement : IEquatable<KeyElement> {
        public int KeyInt32 { get; set; }
        public string KeyString { get; set; }

        /// <summary>
        /// True only when the int part holds the marker and the string is null or empty.
        /// </summary>
        public bool IsEmpty {
            get {
                if (KeyInt32.Equals(Int32.MinValue) || KeyInt32.Equals(Int32.MinValue)) {
                    if (string.IsNullOrEmpty(KeyString)) return true;
                }
                return false;
            }
        }

        public KeyElement() {
            KeyInt32 = Int32.MinValue;
            KeyString = String.Empty;
        }

        public KeyElement(int intValue) {
            KeyInt32 = intValue;
            KeyString = String.Empty;
        }

        public KeyElement(string strValue) {
            KeyInt32 = Int32.MinValue;
            KeyString = strValue;
        }

        /// <summary>
        /// Returns null for null input; otherwise both properties go into a new instance.
        /// </summary>
        public static KeyElement Clone(KeyElement item) {
            if (item == null) return null;
            return new KeyElement{
                KeyInt32 = item.KeyInt32,
                KeyString = item.KeyString
            };
        }

        /// <summary>
        /// Example: int 5 with string "A" gives "5/A", int 5 alone gives "5", and string "A" alone
        /// gives "A".
        /// </summary>
        public override string ToString() {
            if( KeyInt32 == int.MinValue && KeyString == String.Empty)
                return "";
            if (KeyInt32 != int.MinValue && KeyString == String.Empty)
                return KeyInt32.ToString();
            if (KeyInt32 == int.MinValue && KeyString != String.Empty)
                return KeyString;
            return KeyInt32.ToString() + "/" + KeyString;
        }

        public override bool Equals(object obj) {
            return Equals(obj as KeyElement);
        }

        public bool Equals(KeyElement other) {
            return other != null &&
                   KeyInt32 == other.KeyInt32 &&
                   KeyString == other.KeyString;
        }

        /// <summary>
        /// When this key has an int part, only the ints are compared and the strings are ignored.
        /// Otherwise a key with an int sorts after this one, giving -1, and two string-only keys
        /// compare by their strings.
        /// </summary>
        public int CompareTo(KeyElement keyElement){
            if (KeyInt32 != Int32.MinValue)
                return KeyInt32.CompareTo(keyElement.KeyInt32);
            else {
                // A null string at this point is logged as a serious error, and this key is
                // ordered after the other one.
                if (KeyString == null) { 
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS,"KeyElement mit Int32.MinValue UND String = NULL");
                    return 1;
                }
                if (keyElement.KeyInt32 != Int32.MinValue)
                    return -1;
                return KeyString.CompareTo(keyElement.KeyString);
            }
        }

        public override int GetHashCode() {
            // A null string adds 0, which matches Equals treating two null strings as equal.
            int hashCode = 1773304877;
            hashCode = hashCode * -1521134295 + KeyInt32.GetHashCode();
            hashCode = hashCode * -1521134295 + (KeyString != null ? KeyString.GetHashCode() : 0);
            return hashCode;
        }
    }
}
