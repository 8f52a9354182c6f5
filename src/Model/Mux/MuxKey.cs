using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Mux
{
    /// <summary>
    /// Which settings apply to which key type and device version.
    /// </summary>
    public class MuxKey
    {
        private readonly Key key;

        public MuxKey(Key key)
        {
            this.key = key;
        }

        public bool SupportsStartStop()
        {
            return key != null && SupportsStartStop(key.Type);
        }

        /// <summary>
        /// Key types that can be placed on the key page of a display.
        /// </summary>
        public static List<KeyTypeEnum> GetValidKeyTypeEnums()
        {
            return new List<KeyTypeEnum>
            {
                KeyTypeEnum.DEVICE,
                KeyTypeEnum.MODULE,
                KeyTypeEnum.TAP,
                KeyTypeEnum.TAPPOOL,
                KeyTypeEnum.NAVIGATION,
                KeyTypeEnum.PIECES,
                KeyTypeEnum.POURER,
                KeyTypeEnum.VNC_CASH,
                KeyTypeEnum.SELF_INFO
            };
        }

        /// <summary>
        /// Only tap keys have a tap key record with start/stop behaviour and start key.
        /// </summary>
        public static bool SupportsStartStop(KeyTypeEnum type)
        {
            return type == KeyTypeEnum.TAP;
        }

        public static bool SupportsCreditAutomode(KeyTypeEnum type)
        {
            switch (type)
            {
                case KeyTypeEnum.MODULE:
                case KeyTypeEnum.TAP:
                case KeyTypeEnum.TAPPOOL:
                case KeyTypeEnum.CONTAINER:
                case KeyTypeEnum.PIECES:
                case KeyTypeEnum.POURER:
                case KeyTypeEnum.CODECAP:
                    return true;
                default:
                    return false;
            }
        }

        public static bool SupportsDebitPermanent(KeyTypeEnum type)
        {
            return type == KeyTypeEnum.TAP || type == KeyTypeEnum.TAPPOOL;
        }

        public static bool SupporsBreakfastMode(KeyTypeEnum type)
        {
            return type == KeyTypeEnum.MODULE || type == KeyTypeEnum.DEVICE;
        }

        public static bool SupportsDuplicateToCredit(KeyTypeEnum type)
        {
            return type == KeyTypeEnum.MODULE;
        }

        public static bool EnableVariableAmountAllowed(KeyTypeEnum type)
        {
            return type == KeyTypeEnum.TAP || type == KeyTypeEnum.TAPPOOL || type == KeyTypeEnum.POURER;
        }

        /// <summary>
        /// The internal-start variants that depend on a start key count as INTERNAL.
        /// </summary>
        public static StartStopBehaviourEnum NormalizeStartStopBehaviour(StartStopBehaviourEnum startStopBehaviour)
        {
            if (startStopBehaviour == StartStopBehaviourEnum.OrginalStarttasteOrginalStopptaste ||
                startStopBehaviour == StartStopBehaviourEnum.ExternesDisplayStarttaste)
            {
                return StartStopBehaviourEnum.INTERNAL;
            }
            return startStopBehaviour;
        }

        /// <summary>
        /// INTERNAL with a start key becomes start and stop by the original keys.
        /// </summary>
        public static StartStopBehaviourEnum ResolveStartStopBehaviour(StartStopBehaviourEnum selected, bool hasStartKey)
        {
            if (NormalizeStartStopBehaviour(selected) == StartStopBehaviourEnum.INTERNAL)
            {
                return hasStartKey ? StartStopBehaviourEnum.OrginalStarttasteOrginalStopptaste : StartStopBehaviourEnum.INTERNAL;
            }
            return selected;
        }

        public static bool StartKeyEnabled(StartStopBehaviourEnum startStopBehaviour)
        {
            return NormalizeStartStopBehaviour(startStopBehaviour) == StartStopBehaviourEnum.INTERNAL;
        }

        public static List<CreditAutomodeEnum> GetAvailableCreditAutomodeValues(int majorVersion)
        {
            List<CreditAutomodeEnum> values = new List<CreditAutomodeEnum> { CreditAutomodeEnum.NOT_ACTIVE, CreditAutomodeEnum.ACTIVE };
            if (majorVersion >= 49)
            {
                values.Add(CreditAutomodeEnum.IMMEDIATELY);
            }
            return values;
        }

        public static List<DebitPermanentEnum> GetAvailableDebitPermanentValues(int majorVersion)
        {
            List<DebitPermanentEnum> values = new List<DebitPermanentEnum>();
            if (majorVersion >= 46)
            {
                values.Add(DebitPermanentEnum.NOT_ACTIVE);
                values.Add(DebitPermanentEnum.ACTIVE);
            }
            if (majorVersion >= 48)
            {
                values.Add(DebitPermanentEnum.ALLOWED);
            }
            return values;
        }

        public static Dictionary<int, string> GetCupCountSelection()
        {
            Dictionary<int, string> selection = new Dictionary<int, string>();
            foreach (CupCountEnum cupCount in System.Enum.GetValues(typeof(CupCountEnum)))
            {
                selection.Add((int)cupCount, ((int)cupCount).ToString());
            }
            return selection;
        }
    }
}
