using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Start/stop settings of a tap key, stored under the id of its key; the optional start key is
    /// another key that starts the tap.
    /// </summary>
    [Serializable]
    public class TapKey : SmartProduct, IEquatable<TapKey>
    {
        public Key Key { get; private set; }
        public Key StartKey { get; private set; }
        public StartStopBehaviourEnum StartStopBehaviour { get; set; }

        [Obsolete("Nur für json")]
        public TapKey()
        {
        }

        public TapKey(short moduleNr)
        {
            ModuleNr = moduleNr;
        }

        public TapKey(Key key)
        {
            SetKey(key);
            StartStopBehaviour = StartStopBehaviourEnum.INTERNAL;
        }

        /// <summary>
        /// The tap key is addressed by the id of its key.
        /// </summary>
        public void SetKey(Key key)
        {
            Key = key;
            if (key != null)
            {
                ModuleNr = key.ModuleNr;
                _dBKey.Key1.KeyInt32 = key.Id;
            }
        }

        public void SetStartKey(Key startKey)
        {
            StartKey = startKey;
        }

        public void Update(TapKey other)
        {
            SetKey(other.Key);
            StartKey = other.StartKey;
            StartStopBehaviour = other.StartStopBehaviour;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static TapKey Clone(TapKey tapKey)
        {
            if (tapKey == null)
                return null;
#pragma warning disable CS0618
            TapKey clone = new TapKey();
#pragma warning restore CS0618
            clone.Update(tapKey);
            return clone;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TapKey);
        }

        public bool Equals(TapKey other)
        {
            return other != null &&
                   DBUtilities.DBKeyEquals(Key, other.Key) &&
                   DBUtilities.DBKeyEquals(StartKey, other.StartKey) &&
                   StartStopBehaviour == other.StartStopBehaviour;
        }

        public override int GetHashCode()
        {
            var hashCode = 1271532013;
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(Key);
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(StartKey);
            hashCode = hashCode * -1521134295 + StartStopBehaviour.GetHashCode();
            return hashCode;
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " TapKey " + (Key != null ? Key.GetTechnicalDescription() : DBKey.Description);
        }
    }
}
