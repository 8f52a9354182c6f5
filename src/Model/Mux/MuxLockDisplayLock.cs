/*
 * Builds a LockDisplayLock for a module and bus id, treating bus id zero separately.
 */
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Mux
{
    class MuxLockDisplayLock
    {
        internal LockDisplayLock GetLockDisplayLockOfBusId(short moduleNr, int busId)
        {
            // Zero passes 0 and 0; any other id, including negatives, passes 2 and the id.
            if (busId == 0) return new LockDisplayLock(moduleNr, 0, 0);
            else return new LockDisplayLock(moduleNr, 2, busId);
        }
    }
}
