using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Validater;

namespace ObsaTra.Model
{
    /// <summary>
    /// One filter criterion on a key attribute; inactive until Set.
    /// </summary>
    public class KeyAttributeFilter<T>
    {
        public bool IsActive { get; private set; }
        public T Value { get; private set; }

        public void Set(T value)
        {
            Value = value;
            IsActive = true;
        }

        public void Clear()
        {
            Value = default(T);
            IsActive = false;
        }

        public bool Matches(T keyValue)
        {
            return !IsActive || EqualityComparer<T>.Default.Equals(Value, keyValue);
        }

        public KeyAttributeFilter<T> Clone()
        {
            return new KeyAttributeFilter<T> { IsActive = IsActive, Value = Value };
        }
    }

    /// <summary>
    /// The attribute criteria of a key filter; a key passes when it meets every active one.
    /// </summary>
    public class KeyAttributeFilters
    {
        public KeyAttributeFilter<StartStopBehaviourEnum> StartStopBehaviour { get; private set; } = new KeyAttributeFilter<StartStopBehaviourEnum>();
        public KeyAttributeFilter<TastenfreigabeEnum> Restriction { get; private set; } = new KeyAttributeFilter<TastenfreigabeEnum>();
        public KeyAttributeFilter<CreditAutomodeEnum> CreditAutomode { get; private set; } = new KeyAttributeFilter<CreditAutomodeEnum>();
        public KeyAttributeFilter<DebitPermanentEnum> DebitPermanent { get; private set; } = new KeyAttributeFilter<DebitPermanentEnum>();
        public KeyAttributeFilter<bool> StaffAllowed { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> BreakfastAllowed { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> BreakfastMode { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> UserDisallowed { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> PredrawWaiterDisallowed { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> CleaningDisallowed { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> ManagerDisallowed { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> DebitWaiterDisallowed { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> SelfServiceDefaultDisallowed { get; private set; } = new KeyAttributeFilter<bool>();
        public KeyAttributeFilter<bool> SelfServiceNotDefaultDisallowed { get; private set; } = new KeyAttributeFilter<bool>();

        public bool IsActive =>
            StartStopBehaviour.IsActive || Restriction.IsActive || CreditAutomode.IsActive || DebitPermanent.IsActive ||
            StaffAllowed.IsActive || BreakfastAllowed.IsActive || BreakfastMode.IsActive || UserDisallowed.IsActive ||
            PredrawWaiterDisallowed.IsActive || CleaningDisallowed.IsActive || ManagerDisallowed.IsActive ||
            DebitWaiterDisallowed.IsActive || SelfServiceDefaultDisallowed.IsActive || SelfServiceNotDefaultDisallowed.IsActive;

        /// <summary>
        /// Start/stop behaviour only exists on tap keys; variants with a start key count as internal start.
        /// </summary>
        public bool Matches(Key key)
        {
            if (StartStopBehaviour.IsActive &&
                (!MuxKey.SupportsStartStop(key.Type) ||
                 MuxKey.NormalizeStartStopBehaviour(key._StartStopBehaviour) != MuxKey.NormalizeStartStopBehaviour(StartStopBehaviour.Value)))
            {
                return false;
            }
            return Restriction.Matches(key.Restrictions) &&
                   CreditAutomode.Matches(key.CreditAutomode) &&
                   DebitPermanent.Matches(key.DebitPermanent) &&
                   StaffAllowed.Matches(key.StaffAllowed) &&
                   BreakfastAllowed.Matches(key.BreakfastAllowed) &&
                   BreakfastMode.Matches(key.BreakfastMode) &&
                   UserDisallowed.Matches(key.UserDisallowed) &&
                   PredrawWaiterDisallowed.Matches(key.PredrawWaiterDisallowed) &&
                   CleaningDisallowed.Matches(key.CleaningDisallowed) &&
                   ManagerDisallowed.Matches(key.ManagerDisallowed) &&
                   DebitWaiterDisallowed.Matches(key.DebitWaiterDisallowed) &&
                   SelfServiceDefaultDisallowed.Matches(key.SelfServiceDefaultDisallowed) &&
                   SelfServiceNotDefaultDisallowed.Matches(key.SelfServiceNotDefaultDisallowed);
        }

        public KeyAttributeFilters Clone()
        {
            return new KeyAttributeFilters
            {
                StartStopBehaviour = StartStopBehaviour.Clone(),
                Restriction = Restriction.Clone(),
                CreditAutomode = CreditAutomode.Clone(),
                DebitPermanent = DebitPermanent.Clone(),
                StaffAllowed = StaffAllowed.Clone(),
                BreakfastAllowed = BreakfastAllowed.Clone(),
                BreakfastMode = BreakfastMode.Clone(),
                UserDisallowed = UserDisallowed.Clone(),
                PredrawWaiterDisallowed = PredrawWaiterDisallowed.Clone(),
                CleaningDisallowed = CleaningDisallowed.Clone(),
                ManagerDisallowed = ManagerDisallowed.Clone(),
                DebitWaiterDisallowed = DebitWaiterDisallowed.Clone(),
                SelfServiceDefaultDisallowed = SelfServiceDefaultDisallowed.Clone(),
                SelfServiceNotDefaultDisallowed = SelfServiceNotDefaultDisallowed.Clone()
            };
        }
    }

    /// <summary>
    /// Which keys are shown: by CAN node, by key type, by text, by check state and by attributes.
    /// An empty node or type selection restricts nothing.
    /// </summary>
    public class KeyFilter
    {
        public List<CanNode> FilterCanNode { get; private set; } = new List<CanNode>();
        public List<KeyTypeEnum> FilterType { get; private set; } = new List<KeyTypeEnum>();
        public string FilterText { get; private set; } = "";
        public ShowTreeNodeState ShowState { get; private set; } = ShowTreeNodeState.ALL;
        public KeyAttributeFilters AttributeFilters { get; private set; } = new KeyAttributeFilters();

        public List<int> FilterBusId => FilterCanNode.Select(x => x.BusId).ToList();

        public List<KeyTypeEnum> GetSelectableTypes()
        {
            List<KeyTypeEnum> types = MuxKey.GetValidKeyTypeEnums();
            types.Add(KeyTypeEnum.CONTAINER);
            return types;
        }

        public void SetFilterBusId(CanNode canNode, bool on)
        {
            if (canNode == null)
                return;
            FilterCanNode.RemoveAll(x => x.DBKey.Equals(canNode.DBKey));
            if (on)
                FilterCanNode.Add(canNode);
        }

        public void SetFilterKeyType(KeyTypeEnum type, bool on)
        {
            if (!on)
                FilterType.Remove(type);
            else if (!FilterType.Contains(type))
                FilterType.Add(type);
        }

        public void SetFilterText(string text)
        {
            FilterText = text ?? "";
        }

        public void SetShowState(ShowTreeNodeState showState)
        {
            ShowState = showState;
        }

        public bool IsFilterCanNodeOn()
        {
            return FilterCanNode.Count > 0;
        }

        public bool IsFilterTypeOn()
        {
            return FilterType.Count > 0;
        }

        public bool IsActive()
        {
            return IsFilterCanNodeOn() || IsFilterTypeOn() || FilterText.Length > 0 || ShowState != ShowTreeNodeState.ALL || AttributeFilters.IsActive;
        }

        /// <summary>
        /// Selects exactly the nodes and types of the given keys.
        /// </summary>
        public void InitKeyFilterTypeAndNode(List<Key> keys)
        {
            FilterType = keys.Select(x => x.Type).Distinct().ToList();
            FilterCanNode = new List<CanNode>();
            foreach (Key key in keys.Where(x => x.CanNode != null))
            {
                if (!FilterCanNode.Any(x => x.DBKey.Equals(key.CanNode.DBKey)))
                    FilterCanNode.Add(key.CanNode);
            }
        }

        public bool IsVisible(Key key)
        {
            if (key == null)
                return false;
            if (IsFilterTypeOn() && !FilterType.Contains(key.Type))
                return false;
            if (IsFilterCanNodeOn() && (key.CanNode == null || !FilterCanNode.Any(x => x.DBKey.Equals(key.CanNode.DBKey))))
                return false;
            if (FilterText.Length > 0 && !MatchesText(key))
                return false;
            if (ShowState != ShowTreeNodeState.ALL && !MatchesShowState(key))
                return false;
            return AttributeFilters.Matches(key);
        }

        public List<Key> GetFilterdKeys(List<Key> keys)
        {
            return keys.Where(IsVisible).ToList();
        }

        private bool MatchesText(Key key)
        {
            string text = FilterText.ToLower();
            return (key.DisplayMember ?? "").ToLower().Contains(text) ||
                   (key.DrinkArticle != null && (key.DrinkArticle.Name ?? "").ToLower().Contains(text));
        }

        /// <summary>
        /// INFO shows keys with any message, WARING keys with a warning or error, ERROR keys with an error.
        /// </summary>
        private bool MatchesShowState(Key key)
        {
            SscMessageContainer messages = new SscMessageContainer();
            new KeyValidator().Validate(key, messages);
            if (key.SscMessageContainer != null)
                messages.Add(key.SscMessageContainer, false);
            switch (ShowState)
            {
                case ShowTreeNodeState.INFO:
                    return messages.HasInfo() || messages.HasErrorOrWarning();
                case ShowTreeNodeState.WARING:
                    return messages.HasErrorOrWarning();
                case ShowTreeNodeState.ERROR:
                    return messages.HasError();
                default:
                    return true;
            }
        }

        public KeyFilter Clone()
        {
            return new KeyFilter
            {
                FilterCanNode = new List<CanNode>(FilterCanNode),
                FilterType = new List<KeyTypeEnum>(FilterType),
                FilterText = FilterText,
                ShowState = ShowState,
                AttributeFilters = AttributeFilters.Clone()
            };
        }
    }
}
