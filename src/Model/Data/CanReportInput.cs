/*
 * Models a failure report input on a CAN node, identified by the node and an input number and
 * carrying severity, text, display targets, repeat and delay times, a lock mode and an optional
 * signaling valve. Each constructor sets the module number and attaches a new module domain state
 * marked for multi usability. Clone and Update copy settings between instances, and Equals
 * compares every setting, matching node and valve by their database keys. The overrides at the end
 * build display texts and a sort key from the node's bus id and the input number.
 */
using System;
using System.Collections.Generic;
using ObsaTra.Model.ConfigModule;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class CanFailureInput : SmartCanAddress, IEquatable<CanFailureInput>
    {
        private int _id;
        private string _share;

        /// <summary>
        /// Setting Id also writes the value into the first element of the inherited database key,
        /// so the key always follows the Id.
        /// </summary>
        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }
        public ServertyEnum Severity { get; set; }
        public string Share { get => _share;
            set
            {
                // An empty string is stored as null, so Equals and GetHashCode treat an empty
                // share and a missing share as the same.
                _share = string.IsNullOrEmpty(value) ? null : value;
            }
        }
        public string Text { get; set; }
        public string DisplayIds { get; set; }
        public int RepeatIntervalSeconds { get; set; }
        public int DelaySeconds { get; set; }
        public LockWhenActiveEnum LockWhenActive { get; set; }

        /// <summary>
        /// The valve can only be changed from outside through SetSignalingValve or Update.
        /// </summary>
        public Valve SignalingValve { get; private set; }

        [Obsolete("Der parameterlose Konstruktor darf nicht verwendet werden. Nur für json")]
        public CanFailureInput()
        {
        }

        public CanFailureInput(short moduleNr) : base()
        {
            this.ModuleNr = moduleNr;
            // int.MinValue marks an input that has no valid Id yet.
            this.Id = int.MinValue; //ungueltig setzen
            this.Text = Ausgabetexte.CanReportInput;
            this.SetModuleDomainState(new Domain.ModuleDomainState(this.ModuleNr));
            this.GetModuleDomainState().SetUsabilityMulti();
        }

        public CanFailureInput(short moduleNr, int id)
            : base()
        {
            this.ModuleNr = moduleNr;
            this.Id = id;
            this.Text = Ausgabetexte.CanReportInput;
            this.SetModuleDomainState(new Domain.ModuleDomainState(this.ModuleNr));
            this.GetModuleDomainState().SetUsabilityMulti();
        }
        /// <summary>
        /// Creates a new input on a node with defaults: severity INFO, display ids "0", a repeat
        /// interval of 300 seconds, no delay and no lock.
        /// </summary>
        public CanFailureInput(CanNode canNode, int number) : base()
        {
            Id = int.MinValue; //ungueltig setzen
            SetCanNode(canNode);
            Number = number;
            Severity = ServertyEnum.INFO;
            Share = null;
            Text = Ausgabetexte.CanReportInput;
            DisplayIds = "0";
            RepeatIntervalSeconds = 300;
            DelaySeconds = 0;
            LockWhenActive = LockWhenActiveEnum.NO_BAN;
            this.SetModuleDomainState(new Domain.ModuleDomainState(this.ModuleNr));
            this.GetModuleDomainState().SetUsabilityMulti();
        }

        public static CanFailureInput Clone(CanFailureInput item)
        {
            if (item == null) { return null; }
            // The module and Id come from the constructor, and Update then copies the node, number
            // and every remaining setting from the source.
            CanFailureInput r = new CanFailureInput(item.ModuleNr, item.Id);
            r.SetCanNode(CanNode.Clone(item.CanNode));
            r.SetModuleDomainState(Domain.ModuleDomainState.Clone(item.GetModuleDomainState()));
            r.SignalingValve = Valve.Clone(item.SignalingValve);
            r.Update(item, true);
            return r;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CanFailureInput);
        }

        /// <summary>
        /// CanNode and SignalingValve count as equal when their database keys match, even if they
        /// are different objects; every other field is compared by value.
        /// </summary>
        public bool Equals(CanFailureInput other)
        {
            return other != null &&
                   Id == other.Id &&
                   DBUtilities.DBKeyEquals(CanNode, other.CanNode) &&
                   Number == other.Number &&
                   Severity == other.Severity &&
                   Share == other.Share &&
                   Text == other.Text &&
                   DisplayIds == other.DisplayIds &&
                   RepeatIntervalSeconds == other.RepeatIntervalSeconds &&
                   DelaySeconds == other.DelaySeconds &&
                   LockWhenActive == other.LockWhenActive &&
                   DBUtilities.DBKeyEquals(SignalingValve, other.SignalingValve);
        }

        public override int GetHashCode()
        {
            // Each field is folded in with the same multiplier, so the result depends on the order
            // of the fields.
            var hashCode = -1944382260;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CanNode);
            hashCode = hashCode * -1521134295 + Number.GetHashCode();
            hashCode = hashCode * -1521134295 + Severity.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Share);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Text);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DisplayIds);
            hashCode = hashCode * -1521134295 + RepeatIntervalSeconds.GetHashCode();
            hashCode = hashCode * -1521134295 + DelaySeconds.GetHashCode();
            hashCode = hashCode * -1521134295 + LockWhenActive.GetHashCode();
            hashCode = hashCode * -1521134295 + (SignalingValve?.GetHashCode() ?? 0);
            return hashCode;
        }

        /// <summary>
        /// With incCanNode false, only the settings are copied and this input keeps its own node
        /// and number.
        /// </summary>
        internal void Update(CanFailureInput canFailureInput, bool incCanNode = true)
        {
            if (incCanNode)
            {
                this.SetCanNode(canFailureInput.CanNode);
                this.Number = canFailureInput.Number;
            }
            this.Severity = canFailureInput.Severity;
            this.Share = canFailureInput.Share;
            this.Text = canFailureInput.Text;
            this.DisplayIds = canFailureInput.DisplayIds;
            this.RepeatIntervalSeconds = canFailureInput.RepeatIntervalSeconds;
            this.DelaySeconds = canFailureInput.DelaySeconds;
            this.LockWhenActive = canFailureInput.LockWhenActive;
            // The valve reference is copied from the source, so both inputs then refer to the same
            // valve.
            this.SignalingValve = canFailureInput.SignalingValve;
        }

        internal void SetSignalingValve(Valve valve)
        {
            this.SignalingValve = valve;
        }

        /// <summary>
        /// For example, bus id 3 and number 7 give "CanFailureInput 3.7".
        /// </summary>
        internal override string GetTechnicalDescription()
        {
            if (CanNode != null)
            {
                return "CanFailureInput " + CanNode.BusId + "." + Number ;
            }
            else
            {
                return "CanFailureInput with missing CanNode";
            }
        }

        /// <summary>
        /// The configured text is returned only while a node is attached.
        /// </summary>
        internal override string GetTopInfo()
        {
            if (CanNode != null)
            {
                return Text;
            }
            else
            {
                return "no Name";
            }
        }

        /// <summary>
        /// For example, bus id 3, number 7 and node description "Hall" give "(3 F 7) Hall".
        /// </summary>
        internal override string GetButtonInfo()
        {
            if (this.CanNode != null)
            {
                return "(" + this.CanNode.BusId + " F " + Number + ") " + this.CanNode.Description;
            }
            else
            {
                return "? " + Ausgabetexte.Number + " " + Number;
            }
        }

        /// <summary>
        /// Sorts by bus id first, then by input number; without a node the key stays empty.
        /// </summary>
        internal override DBKey GetSortKey()
        {
            DBKey r = new DBKey();
            if (CanNode != null)
            {
                r.SetKey1(new KeyElement(CanNode.BusId));
                r.SetKey2(new KeyElement(Number));
            }
            return r;
        }
    }
}
