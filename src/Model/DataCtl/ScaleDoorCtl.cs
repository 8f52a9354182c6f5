/*
 * Manages scale doors and their links to a door sensor, a valve, a lock display lock, door users
 * and scales. Insert and Update are overridden so that every save is followed by handing the whole
 * reservoir to the scale door sensor controller. SaveWithSensorAndUsers moves the sensor to the
 * current module, saves the door, and only then stores its users. The Set methods resolve loaded
 * references against other reservoirs, and the GetScaleDoors overloads find the doors that use a
 * given sensor, lock or valve. Delete first removes dependent scales and users.
 */
using System;
using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using ObsaTra.View;

namespace ObsaTra.Model.DataCtl
{
    public class ScaleDoorCtl : SmartProductCtl
    {
        //************************************************************************
        //* Constructors/Destructor                                              *
        //************************************************************************
        public ScaleDoorCtl(ScaleDoorFactory smartFactory, ScaleDoorReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }
        //************************************************************************
        //* Functions                                                            *
        //************************************************************************
        internal ScaleDoorReservoir GetReservoir()
        {
            return smartReservoir as ScaleDoorReservoir;
        }

        internal override bool Insert(SmartProduct smartProduct)
        {
            // The sync runs whether or not the save succeeded, and the save result is returned
            // unchanged.
            bool saveOk = base.Insert(smartProduct);
            SyncScaleDoorSensors();

            return saveOk;
        }

        internal override bool Update(SmartProduct smartProduct, DBKey dbKey)
        {
            bool saveOk = base.Update(smartProduct, dbKey);
            SyncScaleDoorSensors();

            return saveOk;
        }

        internal bool SaveWithSensorAndUsers(ScaleDoor scaleDoor, List<ScaleDoorUser> scaleDoorUsers, short actModuleNr, bool newEntry)
        {
            bool saveOk = false;

            // The sensor is moved to actModuleNr before the door is saved, so the stored door and
            // the sensor end up on the same module.
            if (scaleDoor.ScaleDoorSensor != null)
            {
                GetDataLoader().GetScaleDoorSensorCtl().MigrateToModule(scaleDoor.ScaleDoorSensor, actModuleNr);
            }

            if (newEntry)
            {
                saveOk = this.Insert(scaleDoor);
            }
            else
            {
                if (this.Update(scaleDoor, scaleDoor.DBKey))
                {
                    saveOk = true;
                }
            }

            // If the door save fails, the users are not stored.
            if (!saveOk)
            {
                return false;
            }

            // Users are stored by the door's Mode, not by its key. The call is skipped when the
            // user controller is null, and its result does not affect the return value.
            if (scaleDoorUsers != null)
            {
                // save scaleDoorUsers
                GetDataLoader().GetScaleDoorUserCtl()?.PersistForScaleDoor(scaleDoor.Mode, scaleDoorUsers);
            }

            return saveOk;
        }
        
        private void SyncScaleDoorSensors()
        {
            // The null-conditional call makes the sync do nothing when no sensor controller
            // exists.
            GetDataLoader().GetScaleDoorSensorCtl()?.SetScaleDoors( GetReservoir());
        }

        internal void SetScaleDoorSensor(ScaleDoorSensorReservoir scaleDoorSensorReservoir)
        {
            foreach (short moduleNr in GetReservoir().GetModuleNumbers())
            {
                foreach (ScaleDoor scaleDoor in GetReservoir().GetSmartProducts(moduleNr))
                {
                    if (scaleDoor.ScaleDoorSensor != null)
                    {
                        // A sensor reference with an empty key is treated as no sensor and
                        // cleared.
                        if (scaleDoor.ScaleDoorSensor.DBKey.IsEmpty)
                        {
                            scaleDoor.SetScaleDoorSensor(null);
                        }
                        else
                        {
                            // Otherwise the reference is replaced by the reservoir's sensor with
                            // that key. The result may be null if none is found.
                            scaleDoor.SetScaleDoorSensor(scaleDoorSensorReservoir.GetSmartProduct(scaleDoor.ScaleDoorSensor.DBKey, true));
                        }
                    }
                }
            }
        }

        internal List<ScaleDoor> GetScaleDoors(short moduleNr, ScaleDoorSensor scaleDoorSensor)
        {
            // A null sensor yields an empty list rather than every door without a sensor.
            if (scaleDoorSensor == null)
            {
                return new List<ScaleDoor>();
            }

            // Doors match by the sensor's database key, not by object identity.
            return GetReservoir().GetSmartProducts(moduleNr).FindAll(x => x.ScaleDoorSensor != null && x.ScaleDoorSensor.DBKey.Equals(scaleDoorSensor.DBKey));
        }

        internal List<ScaleDoor> GetScaleDoors(short moduleNr, LockDisplayLock argLock)
        {
            // Doors are matched by the lock's database key; compare the overload further down,
            // which matches by Type and Index.
            return GetReservoir().GetSmartProducts(moduleNr).FindAll(x => x.LockDisplayLock != null && x.LockDisplayLock.DBKey.Equals(argLock.DBKey));
        }

        internal List<Valve> GetPowerLockedValvesAvailableToUse(short moduleNr, Valve actValve)
        {
            List<Valve> availableValves = new List<Valve>();
            // Candidates are the module's valves of type POWER_LOCKED.
            foreach (Valve valve in GetDataLoader().GetValveCtl().GetReservoir().GetSmartProductsOfType(moduleNr, ValveTypeEnum.POWER_LOCKED))
            {
                // Find returns the first door on the module that uses this valve.
                ScaleDoor scaleDoor = GetReservoir().GetSmartProducts(moduleNr).Find(x => x.Valve != null && x.Valve.Equals(valve));
                // A valve is offered if no door uses it, or if the door that uses it holds
                // actValve. That way the valve being edited stays selectable; with actValve null,
                // only unused valves are returned.
                if (scaleDoor == null || scaleDoor.Valve.Equals(actValve))
                {
                    availableValves.Add(valve);
                }
            }

            return availableValves;
        }

        internal void SetValve(ValveReservoir valveReservoir)
        {
            foreach (short moduleNr in GetReservoir().GetModuleNumbers())
            {
                foreach (ScaleDoor scaleDoor in GetReservoir().GetSmartProducts(moduleNr))
                {
                    if (scaleDoor.Valve != null)
                    {
                        // An empty valve key is treated as no valve and cleared.
                        if (scaleDoor.Valve.DBKey.IsEmpty)
                        {
                            scaleDoor.SetValve(null);
                        }
                        else
                        {
                            Valve aValve = valveReservoir.GetSmartProduct(scaleDoor.Valve.DBKey, true);
                            if (aValve == null)
                            {
                                // For a valve missing from the reservoir, the door keeps its
                                // unresolved reference. A serious error is logged together with an
                                // SQL statement that clears the valve id and the module's config
                                // database connection string.
                                LogWriter.Instance.LogErrorAndSolution(MessageType.ERROR_SERIOUS, "ScaleDoorCtl.SetValve: Valve " + scaleDoor.Valve.DBKey.Description + " konnte nicht geladen werden",
                                    "UPDATE ScaleDoors SET valveId = NULL WHERE valveId =" + scaleDoor.Valve.DBKey.Key1.KeyInt32,
                                    smartFactory.GetConnectionString(scaleDoor.ModuleNr, DbId.CONFIG_MODULE) );
                            }
                            else
                            {
                                scaleDoor.SetValve(aValve);
                            }
                        }
                    }
                }
            }
        }

        internal List<ScaleDoor> GetScaleDoors(Valve valve)
        {
            if (valve == null)
            {
                return new List<ScaleDoor>();
            }

            // The valve's own ModuleNr chooses the module, and doors match by valve key.
            return GetReservoir().GetSmartProducts(valve.ModuleNr).FindAll(x => x.Valve != null && x.Valve.DBKey.Equals(valve.DBKey));
        }

        internal List<ScaleDoor> GetScaleDoors(LockDisplayLock lockDisplayLock)
        {
            List<ScaleDoor> scaleDoors = new List<ScaleDoor>();
            if (lockDisplayLock == null)
            {
                return scaleDoors;
            }

            foreach (ScaleDoor scaleDoor in GetReservoir().GetSmartProducts(lockDisplayLock.ModuleNr))
            {
                // Unlike the key-based overload, this one matches doors whose lock has the same
                // Type and Index.
                if (scaleDoor.LockDisplayLock != null && scaleDoor.LockDisplayLock.Type == lockDisplayLock.Type &&
                    scaleDoor.LockDisplayLock.Index == lockDisplayLock.Index)
                {
                    scaleDoors.Add(scaleDoor);
                }
            }

            return scaleDoors;
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen ScaleDoor ", smartProduct);
            ScaleDoor scaleDoor = (ScaleDoor)smartProduct;

            // Scales that belong to this door are deleted first, and the results of those
            // deletions are ignored.
            foreach (Scale scale in this.GetDataLoader().GetScaleCtl().GetScales(scaleDoor))
            {
                this.GetDataLoader().GetScaleCtl().Delete(scale, preReporting);
            }

            // Door users are removed only when a scale door sensor controller exists; the user
            // controller itself is then used without a null check.
            if (this.GetDataLoader().GetScaleDoorSensorCtl() != null)
            {
                foreach (ScaleDoorUser scaleDoorUser in this.GetDataLoader().GetScaleDoorUserCtl().GetScaleDoorUsers(scaleDoor))
                {
                    this.GetDataLoader().GetScaleDoorUserCtl().Delete(scaleDoorUser, preReporting);
                }
            }

            // The return value reflects only the door's own deletion.
            return base.Delete(scaleDoor, preReporting);
        }
    }
}
