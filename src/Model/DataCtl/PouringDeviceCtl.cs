/*
 * Stores pouring devices together with the general Device record each one wraps and the pouring
 * defaults attached to it. SaveComplete saves the Device through the device controller and then
 * stores the pouring device. After that it hands every default to PouringDefaultsCtl.Alter. Delete
 * removes the pouring device first and then its Device. The controller reaches the other
 * controllers through GetDataLoader.
 */
using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using ObsaTra.View;

namespace ObsaTra.Model.DataCtl
{
    public class PouringDeviceCtl : SmartProductCtl
    {
        //************************************************************************
        //* Constructors/Destructor                                              *
        //************************************************************************
        public PouringDeviceCtl(PouringDeviceFactory smartFactory, PouringDeviceReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }
        //************************************************************************
        //* Functions                                                            *
        //************************************************************************
       
        internal PouringDeviceReservoir GetReservoir()
        {
            return smartReservoir as PouringDeviceReservoir;
        }

        /// <summary>
        /// newEntry picks the insert path or the update path; the return value reports only the
        /// device and pouring-device saves, never the defaults.
        /// </summary>
        internal bool SaveComplete(Device device, PouringDevice pouringDevice, List<PouringDefault> pouringDefaults, bool newEntry)
        {
            bool saveOK = false;
            if (newEntry)
            {
                // For a new entry the Device is saved first. Only when that succeeds is it
                // attached to the pouring device, and only then is the pouring device inserted;
                // otherwise saveOK stays false.
                if (this.GetDataLoader().GetDeviceCtl().SaveWithSerialInterface(device, true))
                {
                    pouringDevice.SetDevice(device);
                    saveOK = this.Insert(pouringDevice);
                }
            }
            else
            {
                // On update both saves always run. The result is true if either the Device save or
                // the pouring-device update succeeds.
                saveOK = this.GetDataLoader().GetDeviceCtl().SaveWithSerialInterface(device, false);
                if (this.Update(pouringDevice, pouringDevice.DBKey))
                {
                    saveOK = true;
                }
            }
            
            // add pouringDefaults
            foreach (PouringDefault pouringDefault in pouringDefaults)
            {
                // Defaults are written even when the saves above failed, and the result of each
                // Alter call is ignored.
                this.GetDataLoader().GetPouringDefaultsCtl().Alter(pouringDefault);
            }

            return saveOK;
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen PouringDevice ", smartProduct);
            PouringDevice pouringDevice = (PouringDevice)smartProduct;
            // The Device reference is read before the base delete runs, so it is still available
            // for the second step.
            Device device = pouringDevice.Device;
            // Because `&&` short-circuits, the Device is deleted only if deleting the pouring
            // device succeeded.
            return base.Delete(pouringDevice, preReporting) && this.GetDataLoader().GetDeviceCtl().Delete(device, preReporting);
        }
     
        internal override bool Alter(SmartProduct smartProduct)
        {
            return AlterByIndex(smartProduct);
        }
    }
}
