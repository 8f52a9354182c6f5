using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class GlobalLockCtl : SmartProductCtl
    {
        public GlobalLockCtl(GlobalLockFactory smartFactory, GlobalLockReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal GlobalLockReservoir GetReservoir()
        {
            return smartReservoir as GlobalLockReservoir;
        }

        /// <summary>
        /// One editable copy per module; modules without a stored entry get a new, unassigned one.
        /// </summary>
        internal List<GlobalLock> GetEditableGlobalLocks(IEnumerable<short> moduleNumbers)
        {
            List<GlobalLock> result = new List<GlobalLock>();
            foreach (short moduleNr in moduleNumbers)
            {
                GlobalLock stored = GetReservoir().GetSmartProduct(new DBKey((short)0, moduleNr), false);
                result.Add(stored != null ? GlobalLock.Clone(stored) : new GlobalLock(moduleNr));
            }
            return result;
        }

        /// <summary>
        /// A group may appear only once per module: a later slot holding the same group as an
        /// earlier one is cleared. Returns true when anything was cleared.
        /// </summary>
        internal bool RemoveDoubleEntrys(List<GlobalLock> globalLocks)
        {
            bool changed = false;
            foreach (GlobalLock globalLock in globalLocks)
            {
                if (globalLock.LockGroup2 != int.MinValue && globalLock.LockGroup2 == globalLock.LockGroup1)
                {
                    globalLock.LockGroup2 = int.MinValue;
                    changed = true;
                }
                if (globalLock.LockGroup3 != int.MinValue
                    && (globalLock.LockGroup3 == globalLock.LockGroup1 || globalLock.LockGroup3 == globalLock.LockGroup2))
                {
                    globalLock.LockGroup3 = int.MinValue;
                    changed = true;
                }
            }
            return changed;
        }

        /// <summary>
        /// Writes every entry that differs from the stored one: new entries are inserted, changed
        /// ones updated. Returns false when one of the writes failed.
        /// </summary>
        internal bool SaveAll(List<GlobalLock> globalLocks)
        {
            bool result = true;
            foreach (GlobalLock globalLock in globalLocks)
            {
                GlobalLock stored = GetReservoir().GetSmartProduct(globalLock.DBKey, false);
                if (stored == null)
                {
                    result &= Insert(GlobalLock.Clone(globalLock));
                }
                else if (!stored.Equals(globalLock))
                {
                    result &= Update(GlobalLock.Clone(globalLock), stored.DBKey);
                }
            }
            return result;
        }
    }
}
