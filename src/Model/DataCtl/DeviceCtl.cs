using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class DeviceCtl : SmartProductCtl
    {
        public DeviceCtl(DeviceFactory smartFactory, DeviceReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal DeviceReservoir GetReservoir()
        {
            return smartReservoir as DeviceReservoir;
        }

        internal List<Device> GetDevives(short moduleNr)
        {
            return GetReservoir().GetSmartProducts(moduleNr);
        }

        /// <summary>
        /// A device key refers to its device through ParentId.
        /// </summary>
        internal Device GetDevice(Key key)
        {
            if (key == null || key.Type != KeyTypeEnum.DEVICE)
            {
                return null;
            }
            return GetReservoir().GetSmartProducts(key.ModuleNr).Find(x => x.Id == key.ParentId);
        }

        internal bool SaveWithSerialInterface(Device device, bool newEntry)
        {
            if (newEntry)
            {
                if (!this.Insert(device))
                {
                    return false;
                }
            }
            else
            {
                if (!this.Update(device, device.DBKey))
                {
                    return false;
                }
            }

            if (device.SerialInterface != null)
            {
                this.GetDataLoader().GetSerialInterfaceCtl().Alter(device.SerialInterface);
            }

            if (device.SerialInterface == null || device.SerialInterface.DeleteMeFlag)
            {
                device.SetSerialInterface(null);
            }
            else
            {
                device.SetSerialInterface(this.GetDataLoader().GetSerialInterfaceCtl().GetReservoir().GetSmartProduct(device.SerialInterface.DBKey, false) ?? device.SerialInterface);
            }

            Device reservoirDevice = this.GetReservoir().GetSmartProduct(device.DBKey, true);
            reservoirDevice?.SetSerialInterface(device.SerialInterface);
            return true;
        }

        internal bool SaveWithSerialInterfaceAndDspi(Device device, DspiDevice dspiDevice, bool newEntry = false)
        {
            if (!SaveWithSerialInterface(device, newEntry))
            {
                return false;
            }

            DspiDeviceCtl dspiDeviceCtl = this.GetDataLoader().GetDspiDeviceCtl();
            DspiDevice storedDspiDevice = dspiDeviceCtl.GetDspiDevice(device);
            if (dspiDevice != null)
            {
                dspiDevice.SetDevice(this.GetReservoir().GetSmartProduct(device.DBKey, device));
                if (storedDspiDevice == null)
                {
                    return dspiDeviceCtl.Insert(dspiDevice);
                }
                dspiDevice.Id = storedDspiDevice.Id;
                return dspiDeviceCtl.Update(dspiDevice, dspiDevice.DBKey);
            }
            if (storedDspiDevice != null)
            {
                return dspiDeviceCtl.Delete(storedDspiDevice);
            }
            return true;
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen Device ", smartProduct);
            Device device = (Device)smartProduct;
            if (device == null)
            {
                return base.Delete(device, preReporting);
            }

            DspiDevice dspiDevice = this.GetDataLoader().GetDspiDeviceCtl().GetDspiDevice(device);
            if (dspiDevice != null)
            {
                this.GetDataLoader().GetDspiDeviceCtl().Delete(dspiDevice, preReporting);
            }

            if (device.SerialInterface != null)
            {
                this.GetDataLoader().GetSerialInterfaceCtl().Delete(device.SerialInterface, preReporting);
            }

            return base.Delete(device, preReporting);
        }
    }
}
