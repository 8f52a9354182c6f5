using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class LockCtl : SmartProductCtl
    {
        public LockCtl(LockFactory smartFactory, LockReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal LockReservoir GetReservoir()
        {
            return smartReservoir as LockReservoir;
        }

        /// <summary>
        /// Replaces the user placeholders read by the factory with the stored users.
        /// </summary>
        internal void SetDefaultUsers(UserReservoir userReservoir)
        {
            foreach (Lock myLock in GetReservoir().GetSmartProducts())
            {
                if (myLock.DefaultUser != null)
                {
                    myLock.SetDefaultUser(userReservoir.GetSmartProduct(myLock.DefaultUser.DBKey, myLock.DefaultUser));
                }
            }
        }

        internal List<Lock> GetLocks(short moduleNr)
        {
            return GetReservoir().GetSmartProducts(moduleNr).OrderBy(l => (int)l.Type).ThenBy(l => l.LockIndex).ToList();
        }

        /// <summary>
        /// The onboard lock with index 0 of the module; it is created when the module has none yet.
        /// </summary>
        internal Lock GetMainLock(short moduleNr)
        {
            Lock mainLock = GetReservoir().GetSmartProducts(moduleNr).FirstOrDefault(l => l.IsMainLockOfModule());
            if (mainLock == null)
            {
                mainLock = new Lock(moduleNr, LockTypeEnum.LOCK_TYPE_ONBOARD, 0);
                if (!Insert(mainLock))
                {
                    return null;
                }
            }
            return mainLock;
        }

        /// <summary>
        /// Main lock of the module as it is set up on first initialisation: with the given user as
        /// default user. The stored lock is not changed; the caller saves the result.
        /// </summary>
        internal Lock CreateFirtTimeInitMainLock(short moduleNr, User defaultUser)
        {
            Lock mainLock = Lock.Clone(GetMainLock(moduleNr)) ?? new Lock(moduleNr, LockTypeEnum.LOCK_TYPE_ONBOARD, 0);
            mainLock.SetDefaultUser(defaultUser);
            return mainLock;
        }
    }
}
