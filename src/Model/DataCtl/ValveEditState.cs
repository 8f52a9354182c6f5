/*
 * Plain data holders with no logic of their own. ValveAssignment pairs a Valve with an assigned
 * flag. ValveEditState bundles the valve being edited, its tap layout and two lists of such pairs.
 * Valve, TapLayout, IsNew and HardcodeBaseUpdate are fixed at construction, while the other
 * members stay settable.
 */
using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    internal sealed class ValveAssignment
    {
        internal Valve Valve { get; }
        internal bool Assigned { get; }

        internal ValveAssignment(Valve valve, bool assigned)
        {
            Valve = valve;
            Assigned = assigned;
        }
    }

    internal sealed class ValveEditState
    {
        internal Valve Valve { get; }
        internal TapLayout TapLayout { get; }
        internal Valve PreviousValve { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add entries without first checking for null.
        /// </summary>
        internal List<ValveAssignment> AuxValveAssignments { get; set; } = new List<ValveAssignment>();
        internal bool SwitchingSupported { get; set; }
        internal bool UseSwitching { get; set; }
        internal short TargetModuleNr { get; set; }
        internal List<ValveAssignment> SwitchingAssignments { get; set; } = new List<ValveAssignment>();
        internal bool SyncMixSequenceType { get; set; }
        internal bool IsNew { get; }
        internal bool HardcodeBaseUpdate { get; }

        /// <summary>
        /// Members not set here start at their defaults: false, 0, or null for PreviousValve.
        /// </summary>
        internal ValveEditState(Valve valve, TapLayout tapLayout, bool isNew, bool hardcodeBaseUpdate)
        {
            Valve = valve;
            TapLayout = tapLayout;
            IsNew = isNew;
            HardcodeBaseUpdate = hardcodeBaseUpdate;
        }
    }
}
