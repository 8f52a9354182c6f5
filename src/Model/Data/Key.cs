using System;
using ObsaTra.Model.ConfigModule;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// One product key: a place (SequenceNumber) on the key page of a display CAN node, or the key
    /// of a scale (ParentId = scale id), with its article, price and the rights that apply to it.
    /// </summary>
    [Serializable]
    public class Key : SmartProduct, IEquatable<Key>
    {
        private int _id;

        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public KeyTypeEnum Type { get; set; }
        public int SequenceNumber { get; set; }
        public string Description { get; set; }
        public int ParentId { get; set; }
        public int Amount { get; set; }
        public int Pieces { get; set; }
        public int Price_Obsolte { get; set; }
        public int PriceGroup { get; set; }
        public CreditAutomodeEnum CreditAutomode { get; set; }
        public TastenfreigabeEnum Restrictions { get; set; }
        public bool StaffAllowed { get; set; }
        public bool BreakfastAllowed { get; set; }
        public bool BreakfastMode { get; set; }
        public bool TimeLimitationActive { get; set; }
        public string TimeEnabled { get; set; }
        public string TimeDisabled { get; set; }
        public bool PermanentDebitAllowed { get; set; }
        public bool PermanentDebitActive { get; set; }
        public int DebitPermPauseMs { get; set; }
        public bool UserDisallowed { get; set; }
        public bool PredrawWaiterDisallowed { get; set; }
        public bool CleaningDisallowed { get; set; }
        public bool ManagerDisallowed { get; set; }
        public bool DebitWaiterDisallowed { get; set; }
        public bool SelfServiceDefaultDisallowed { get; set; }
        public bool SelfServiceNotDefaultDisallowed { get; set; }
        public int ColorScheme { get; set; }
        public bool DuplicateToCredit { get; set; }
        public bool VariableAmountAllowed { get; set; }
        public string VncConnection { get; set; }

        /// <summary>
        /// Start/stop behaviour of the tap key belonging to this key (not stored with the key).
        /// </summary>
        public StartStopBehaviourEnum _StartStopBehaviour { get; set; }

        public DrinkArticle DrinkArticle { get; private set; }
        public CanNode CanNode { get; private set; }
        public Scale Scale { get; private set; }

        public int Price
        {
            get => Price_Obsolte;
            set => Price_Obsolte = value;
        }

        public CupCountEnum CupCount
        {
            get => (CupCountEnum)Pieces;
            set => Pieces = (int)value;
        }

        public bool AutomodeOn => CreditAutomode != CreditAutomodeEnum.NOT_ACTIVE;

        /// <summary>
        /// TimeEnabled in seconds after midnight.
        /// </summary>
        public int _TimeEnabled
        {
            get => (int)ParseTime(TimeEnabled, TimeSpan.Zero).TotalSeconds;
            set => TimeEnabled = TimeSpan.FromSeconds(value).ToString(@"hh\:mm\:ss");
        }

        public int _TimeDisabled
        {
            get => (int)ParseTime(TimeDisabled, new TimeSpan(23, 59, 59)).TotalSeconds;
            set => TimeDisabled = TimeSpan.FromSeconds(value).ToString(@"hh\:mm\:ss");
        }

        public DebitPermanentEnum DebitPermanent
        {
            get
            {
                if (PermanentDebitAllowed)
                    return DebitPermanentEnum.ALLOWED;
                if (PermanentDebitActive)
                    return DebitPermanentEnum.ACTIVE;
                return DebitPermanentEnum.NOT_ACTIVE;
            }
            set
            {
                PermanentDebitAllowed = value == DebitPermanentEnum.ALLOWED;
                PermanentDebitActive = value == DebitPermanentEnum.ACTIVE;
            }
        }

        public string DisplayMember
        {
            get
            {
                string text = SequenceNumber != int.MinValue ? SequenceNumber.ToString() : "";
                if (DrinkArticle != null && !string.IsNullOrEmpty(DrinkArticle.Name))
                    text += " " + DrinkArticle.Name;
                if (!string.IsNullOrEmpty(Description))
                    text += " " + Description;
                return text.Trim();
            }
        }

        [Obsolete("Nur für json")]
        public Key()
        {
            Init();
        }

        public Key(short moduleNr)
        {
            Init();
            ModuleNr = moduleNr;
            Id = int.MinValue;
        }

        /// <summary>
        /// A key of module 0 with the given id.
        /// </summary>
        public Key(int id)
        {
            Init();
            Id = id;
        }

        public Key(short moduleNr, int id)
        {
            Init();
            ModuleNr = moduleNr;
            Id = id;
        }

        public Key(DBKey dbKey)
        {
            Init();
            ModuleNr = dbKey.ModuleNr;
            Id = dbKey.Key1.KeyInt32;
        }

        private void Init()
        {
            Type = KeyTypeEnum.INVALID;
            SequenceNumber = int.MinValue;
            ParentId = int.MinValue;
            PriceGroup = int.MinValue;
            Description = "";
            TimeEnabled = "00:00";
            TimeDisabled = "23:59";
            Pieces = 1;
        }

        private static TimeSpan ParseTime(string text, TimeSpan fallback)
        {
            if (!string.IsNullOrWhiteSpace(text) && TimeSpan.TryParse(text, out TimeSpan time))
                return time;
            return fallback;
        }

        public void SetDrinkArticle(DrinkArticle drinkArticle)
        {
            DrinkArticle = drinkArticle;
        }

        public void SetCanNode(CanNode canNode)
        {
            CanNode = canNode;
        }

        /// <summary>
        /// Places the key on the node at the given sequence number.
        /// </summary>
        public void SetCanNode(CanNode canNode, int sequenceNumber)
        {
            CanNode = canNode;
            SequenceNumber = sequenceNumber;
        }

        /// <summary>
        /// A scale key is bound to its scale through ParentId.
        /// </summary>
        public void SetScale(Scale scale)
        {
            Scale = scale;
            ParentId = scale != null ? scale.Id : int.MinValue;
        }

        public int GetBusId()
        {
            return CanNode != null ? CanNode.BusId : int.MinValue;
        }

        public int GetPrice()
        {
            return Price_Obsolte == int.MinValue ? 0 : Price_Obsolte;
        }

        public void SetAutomodeOn(bool on)
        {
            CreditAutomode = on ? CreditAutomodeEnum.ACTIVE : CreditAutomodeEnum.NOT_ACTIVE;
        }

        public void ResetTimeLimitationWindow()
        {
            TimeEnabled = "00:00";
            TimeDisabled = "23:59";
        }

        /// <summary>
        /// Key types without permanent debit lose both debit flags.
        /// </summary>
        public void ResetDebitPermanentIfUnsupported()
        {
            if (!Mux.MuxKey.SupportsDebitPermanent(Type))
            {
                PermanentDebitAllowed = false;
                PermanentDebitActive = false;
            }
        }

        internal KeyVncConnection GetVncConnection(bool createIfNull)
        {
            return KeyVncConnection.FromJson(VncConnection, createIfNull);
        }

        internal void SetVncConnection(KeyVncConnection keyVncConnection)
        {
            VncConnection = keyVncConnection == null ? null : KeyVncConnection.ToJson(keyVncConnection);
        }

        /// <summary>
        /// Copies every value of other onto this key, the database key included.
        /// </summary>
        public void Update(Key other)
        {
            ModuleNr = other.ModuleNr;
            Id = other.Id;
            DeleteMeFlag = other.DeleteMeFlag;
            Type = other.Type;
            SequenceNumber = other.SequenceNumber;
            Description = other.Description;
            ParentId = other.ParentId;
            Amount = other.Amount;
            Pieces = other.Pieces;
            Price_Obsolte = other.Price_Obsolte;
            PriceGroup = other.PriceGroup;
            CreditAutomode = other.CreditAutomode;
            Restrictions = other.Restrictions;
            StaffAllowed = other.StaffAllowed;
            BreakfastAllowed = other.BreakfastAllowed;
            BreakfastMode = other.BreakfastMode;
            TimeLimitationActive = other.TimeLimitationActive;
            TimeEnabled = other.TimeEnabled;
            TimeDisabled = other.TimeDisabled;
            PermanentDebitAllowed = other.PermanentDebitAllowed;
            PermanentDebitActive = other.PermanentDebitActive;
            DebitPermPauseMs = other.DebitPermPauseMs;
            UserDisallowed = other.UserDisallowed;
            PredrawWaiterDisallowed = other.PredrawWaiterDisallowed;
            CleaningDisallowed = other.CleaningDisallowed;
            ManagerDisallowed = other.ManagerDisallowed;
            DebitWaiterDisallowed = other.DebitWaiterDisallowed;
            SelfServiceDefaultDisallowed = other.SelfServiceDefaultDisallowed;
            SelfServiceNotDefaultDisallowed = other.SelfServiceNotDefaultDisallowed;
            ColorScheme = other.ColorScheme;
            DuplicateToCredit = other.DuplicateToCredit;
            VariableAmountAllowed = other.VariableAmountAllowed;
            VncConnection = other.VncConnection;
            _StartStopBehaviour = other._StartStopBehaviour;
            DrinkArticle = other.DrinkArticle;
            CanNode = other.CanNode;
            Scale = other.Scale;
            SscMessageContainer = other.SscMessageContainer;
        }

        public static Key Clone(Key key)
        {
            if (key == null)
                return null;
#pragma warning disable CS0618
            Key clone = new Key();
#pragma warning restore CS0618
            clone.Update(key);
            return clone;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Key);
        }

        /// <summary>
        /// Value equality; article, node and scale are compared by their database keys.
        /// </summary>
        public bool Equals(Key other)
        {
            return other != null &&
                   ModuleNr == other.ModuleNr &&
                   Id == other.Id &&
                   Type == other.Type &&
                   SequenceNumber == other.SequenceNumber &&
                   Description == other.Description &&
                   ParentId == other.ParentId &&
                   Amount == other.Amount &&
                   Pieces == other.Pieces &&
                   Price_Obsolte == other.Price_Obsolte &&
                   PriceGroup == other.PriceGroup &&
                   CreditAutomode == other.CreditAutomode &&
                   Restrictions == other.Restrictions &&
                   StaffAllowed == other.StaffAllowed &&
                   BreakfastAllowed == other.BreakfastAllowed &&
                   BreakfastMode == other.BreakfastMode &&
                   TimeLimitationActive == other.TimeLimitationActive &&
                   TimeEnabled == other.TimeEnabled &&
                   TimeDisabled == other.TimeDisabled &&
                   PermanentDebitAllowed == other.PermanentDebitAllowed &&
                   PermanentDebitActive == other.PermanentDebitActive &&
                   DebitPermPauseMs == other.DebitPermPauseMs &&
                   UserDisallowed == other.UserDisallowed &&
                   PredrawWaiterDisallowed == other.PredrawWaiterDisallowed &&
                   CleaningDisallowed == other.CleaningDisallowed &&
                   ManagerDisallowed == other.ManagerDisallowed &&
                   DebitWaiterDisallowed == other.DebitWaiterDisallowed &&
                   SelfServiceDefaultDisallowed == other.SelfServiceDefaultDisallowed &&
                   SelfServiceNotDefaultDisallowed == other.SelfServiceNotDefaultDisallowed &&
                   ColorScheme == other.ColorScheme &&
                   DuplicateToCredit == other.DuplicateToCredit &&
                   VariableAmountAllowed == other.VariableAmountAllowed &&
                   VncConnection == other.VncConnection &&
                   DBUtilities.DBKeyEquals(DrinkArticle, other.DrinkArticle) &&
                   DBUtilities.DBKeyEquals(CanNode, other.CanNode);
        }

        public override int GetHashCode()
        {
            var hashCode = -1944382260;
            hashCode = hashCode * -1521134295 + ModuleNr.GetHashCode();
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            hashCode = hashCode * -1521134295 + SequenceNumber.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(DrinkArticle);
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CanNode);
            return hashCode;
        }

        internal override string GetTopInfo()
        {
            return DrinkArticle != null ? DrinkArticle.Name : Description;
        }

        internal override string GetMiddleInfo()
        {
            return Description;
        }

        internal override string GetButtonInfo()
        {
            return DisplayMember;
        }

        internal override DBKey GetSortKey()
        {
            return new DBKey(ModuleNr, GetBusId(), SequenceNumber, Id);
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " Key " + Id + " " + Type + " Node " + GetBusId() + " Nr " + SequenceNumber + " " + DisplayMember;
        }
    }
}
