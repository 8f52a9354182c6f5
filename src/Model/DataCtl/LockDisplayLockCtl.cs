using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    public class LockDisplayLockCtl
    {
        internal LockDisplayLock CreateLockDisplayLock(CanNode canNode)
        {
            if (canNode == null)
            {
                return null;
            }
            return new LockDisplayLock(canNode.ModuleNr, LockTypeEnum.LOCK_TYPE_DISPLAY, canNode.BusId);
        }
    }
}
