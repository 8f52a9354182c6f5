using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class ScaleDoorUserCtl : SmartProductCtl
    {
        public ScaleDoorUserCtl(ScaleDoorUserFactory smartFactory, ScaleDoorUserReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal ScaleDoorUserReservoir GetReservoir()
        {
            return smartReservoir as ScaleDoorUserReservoir;
        }

        /// <summary>
        /// The factory only reads the ids; after loading they are replaced by the stored door and
        /// user.
        /// </summary>
        internal void SetScaleDoorsAndUsers(ScaleDoorReservoir scaleDoorReservoir, UserCtl userCtl)
        {
            foreach (ScaleDoorUser scaleDoorUser in GetReservoir().GetSmartProducts())
            {
                if (scaleDoorUser.ScaleDoor != null)
                {
                    scaleDoorUser.SetScaleDoor(scaleDoorReservoir.GetSmartProduct(scaleDoorUser.ScaleDoor.DBKey, scaleDoorUser.ScaleDoor));
                }
                if (scaleDoorUser.User != null)
                {
                    scaleDoorUser.SetUser(userCtl.GetUser(scaleDoorUser.User.Id) ?? scaleDoorUser.User);
                }
            }
        }

        internal List<ScaleDoorUser> GetScaleDoorUsers(ScaleDoor scaleDoor)
        {
            if (scaleDoor == null || scaleDoor.DBKeyIsEmpty())
            {
                return new List<ScaleDoorUser>();
            }
            return GetReservoir().GetSmartProducts(scaleDoor.ModuleNr).FindAll(x => x.ScaleDoor != null && x.ScaleDoor.Id == scaleDoor.Id);
        }

        /// <summary>
        /// The entry of scaleDoorUsers that maps user to the door and is not flagged for deletion.
        /// </summary>
        internal ScaleDoorUser GetScaleDoorUser(ScaleDoor scaleDoor, User user, List<ScaleDoorUser> scaleDoorUsers)
        {
            if (user == null)
            {
                return null;
            }
            return scaleDoorUsers.Find(x => !x.DeleteMeFlag && x.User != null && x.User.Id == user.Id
                && (scaleDoor == null || x.ScaleDoor == null || x.ScaleDoor.Id == scaleDoor.Id));
        }

        /// <summary>
        /// Writes the user list of a door: kept and new entries when the mode maps users,
        /// otherwise every stored entry is removed.
        /// </summary>
        internal void PersistForScaleDoor(ScaleDoorWorkModeEnum mode, List<ScaleDoorUser> scaleDoorUsers)
        {
            bool mapsUsers = MuxScaleDoor.SupportsUserMapping(mode);
            foreach (ScaleDoorUser scaleDoorUser in scaleDoorUsers)
            {
                if (!mapsUsers)
                {
                    scaleDoorUser.DeleteMeFlag = true;
                }
                Alter(scaleDoorUser);
            }
        }
    }
}
