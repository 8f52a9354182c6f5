using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Dispensing settings shared by tap lines: article, lock, billing key, mode and tolerances
    /// (table TapPools).
    /// </summary>
    [Serializable]
    public class TapPool : SmartProduct, IEquatable<TapPool>
    {
        private const int ModeMask = 0xFF;

        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set
            {
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public DrinkArticle DrinkArticle { get; private set; }
        public LockDisplayLock LockDisplayLock { get; private set; }
        public Key BillableKey { get; private set; }

        /// <summary>
        /// Column "mode": the low byte is the TapPoolModeEnum, higher bits are further flags.
        /// </summary>
        public int ModeFlags { get; set; }

        public TapPoolModeEnum Mode
        {
            get { return (TapPoolModeEnum)(ModeFlags & ModeMask); }
            set { ModeFlags = (ModeFlags & ~ModeMask) | ((int)value & ModeMask); }
        }

        public double Price_Obsolete { get; set; }
        public int MinAmountMl { get; set; }
        public bool PreDrawAllowed { get; set; }
        public int DrawPauseSeconds { get; set; }
        public int DrawBreakSeconds { get; set; }
        public int SinglePortionDelayMs { get; set; }
        public int OverToleranceMl { get; set; }
        public int OverToleranceMaxMl { get; set; }
        public int OverToleranceRangePercent { get; set; }
        public int LowTolerancePercent { get; set; }

        public TapPool()
        {
            Id = Int32.MinValue;
        }

        public TapPool(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public TapPool(DBKey dBKey) : this()
        {
            if (dBKey != null)
            {
                ModuleNr = dBKey.ModuleNr;
                Id = dBKey.Key1.KeyInt32;
            }
        }

        public void SetDrinkArticle(DrinkArticle drinkArticle)
        {
            DrinkArticle = drinkArticle;
        }

        public void SetLockDisplayLock(LockDisplayLock lockDisplayLock)
        {
            LockDisplayLock = lockDisplayLock;
        }

        public void SetBillableKey(Key billableKey)
        {
            BillableKey = billableKey;
        }

        public string DisplayMember
        {
            get
            {
                if (DrinkArticle == null || DrinkArticle.Name == null)
                {
                    return "(" + Id + ")";
                }
                return "(" + Id + ") " + DrinkArticle.Name;
            }
        }

        public void Update(TapPool tapPool)
        {
            DrinkArticle = tapPool.DrinkArticle;
            LockDisplayLock = tapPool.LockDisplayLock;
            BillableKey = tapPool.BillableKey;
            ModeFlags = tapPool.ModeFlags;
            Price_Obsolete = tapPool.Price_Obsolete;
            MinAmountMl = tapPool.MinAmountMl;
            PreDrawAllowed = tapPool.PreDrawAllowed;
            DrawPauseSeconds = tapPool.DrawPauseSeconds;
            DrawBreakSeconds = tapPool.DrawBreakSeconds;
            SinglePortionDelayMs = tapPool.SinglePortionDelayMs;
            OverToleranceMl = tapPool.OverToleranceMl;
            OverToleranceMaxMl = tapPool.OverToleranceMaxMl;
            OverToleranceRangePercent = tapPool.OverToleranceRangePercent;
            LowTolerancePercent = tapPool.LowTolerancePercent;
        }

        public static TapPool Clone(TapPool item)
        {
            if (item == null) { return null; }
            TapPool r = new TapPool(item.ModuleNr);
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " TapPool " + DisplayMember;
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TapPool);
        }

        public bool Equals(TapPool other)
        {
            return other != null &&
                Id == other.Id &&
                DBUtilities.DBKeyEquals(DrinkArticle, other.DrinkArticle) &&
                DBUtilities.DBKeyEquals(LockDisplayLock, other.LockDisplayLock) &&
                DBUtilities.DBKeyEquals(BillableKey, other.BillableKey) &&
                ModeFlags == other.ModeFlags &&
                Price_Obsolete == other.Price_Obsolete &&
                MinAmountMl == other.MinAmountMl &&
                PreDrawAllowed == other.PreDrawAllowed &&
                DrawPauseSeconds == other.DrawPauseSeconds &&
                DrawBreakSeconds == other.DrawBreakSeconds &&
                SinglePortionDelayMs == other.SinglePortionDelayMs &&
                OverToleranceMl == other.OverToleranceMl &&
                OverToleranceMaxMl == other.OverToleranceMaxMl &&
                OverToleranceRangePercent == other.OverToleranceRangePercent &&
                LowTolerancePercent == other.LowTolerancePercent;
        }

        public override int GetHashCode()
        {
            int hashCode = -1380462219;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + ModeFlags.GetHashCode();
            hashCode = hashCode * -1521134295 + MinAmountMl.GetHashCode();
            return hashCode;
        }
    }
}
