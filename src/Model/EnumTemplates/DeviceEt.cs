/*
 * Builds the choices a device's settings offer for its serial port and for its protocol.
 * GetSelectorSerialInterface starts from all SerialInterfacePortEnum entries and narrows them in
 * four steps. It filters by the device's protocol, by the major version, by the ports other
 * objects already hold, and by whether a CAN node exists on the bus that a high id points to. It
 * calls GetSerialInterfaceByPort to check that a held port's recorded type matches that port.
 * GetSelectorProtocol filters DeviceProtocolEnum entries by the calling form and can hide VMPSv2.
 */
using System;
using System.Collections.Generic;

using ObsaTra.DataManager;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Data;
using ObsaTra.Formulare;

namespace ObsaTra.Model.EnumTemplates
{
    class DeviceEt
    {
        /// <summary>
        /// A null device returns a selector with a single ERROR item of id Int32.MinValue instead
        /// of throwing.
        /// </summary>
        public Selector GetSelectorSerialInterface(Device actDevice, List<SerialInterface> usedInterfaces)
        {
            Selector selector = null;

            if (actDevice == null)
            {
                selector = new Selector();
                selector.Add(new SelectorItem("ERROR", Int32.MinValue, Ausgabetexte.Error));
                return selector;
            }

            selector = new Selector(typeof(SerialInterfacePortEnum));
            // Ids 0 and 1 are removed for every device.
            selector.Remove(selector.GetSelectorItem(0));
            selector.Remove(selector.GetSelectorItem(1));

            // A VMPSv2 device also loses ids 108 to 115, 156 to 163, and ids 2, 4 and 5.
            if (actDevice.Protocol == (int)DeviceProtocolEnum.VMPSv2)
            {
                for (int i = 108; i <= 115; i++)
                {
                    selector.Remove(selector.GetSelectorItem(i));
                }
                for (int i = 156; i <= 163; i++)
                {
                    selector.Remove(selector.GetSelectorItem(i));
                }
                selector.Remove(selector.GetSelectorItem(2));
                selector.Remove(selector.GetSelectorItem(4));
                selector.Remove(selector.GetSelectorItem(5));
            }

            // Example: with major version 48, ids 164 to 179 are removed; from 49 on they remain,
            // subject to the bus check below.
            if (DataLoaderFactory.Instance.GetMajorVersion() < 49)
            {
                for (int i = 164; i <= 179; i++)
                {
                    selector.Remove(selector.GetSelectorItem(i));
                }
            }

            // The device's own current port stays selectable. A port held by another entry is
            // hidden only if its recorded Type equals the type GetSerialInterfaceByPort derives
            // from the port number. For example, port 102 held as SERIAL_CAN_DEVICE is hidden.
            foreach (SerialInterface si in usedInterfaces)
            {
                if (si != null && si.GetSerialInterfacePortEnum() != SerialInterfacePortEnum.NONE)
                {
                    if (actDevice.SerialInterface == null || actDevice.SerialInterface.GetSerialInterfacePortEnum() != si.GetSerialInterfacePortEnum())
                    {
                        if (si.Type == GetSerialInterfaceByPort(si.GetSerialInterfacePortEnum()))
                        {
                            selector.Remove(selector.GetSelectorItem((int)si.GetSerialInterfacePortEnum()));
                        }
                        
                    }
                }
            }

            // In both branches the id -1 entry is passed to SetFirst. For VMPSv2 that entry is
            // first replaced by one carrying the translated MDB_SLAVE text.
            if (actDevice.Protocol == (int)DeviceProtocolEnum.VMPSv2)
            {
                selector.Remove(selector.GetSelectorItem(-1));
                selector.Add(new SelectorItem("MDB_SLAVE", -1, Util.EnumTranslate(InterfaceBaseTypeEnum.MDB_SLAVE)));
                selector.SetFirst(selector.GetSelectorItem(-1));
            }
            else
            {
                selector.SetFirst(selector.GetSelectorItem(-1));
            }
            // Ids 102 to 163 are relabelled as the Zapfdisplay text plus the id minus 100, so id
            // 105 reads as that text followed by 5.
            foreach (SelectorItem item in selector.GetSelectors())
            {
                if (item.Id >= 102 && item.Id <= 163)
                {
                    item.Text = Ausgabetexte.Zapfdisplay + " " + (item.Id - 100);
                }
            }

            Selector selectorReturn = new Selector();
            CanNodeCtl canNodeCtl = DataLoaderFactory.Instance.GetDataLoader().GetCanNodeCtl();
            // Any id from 102 up, including 164 to 179, is kept only if CanNodeCtl finds a CAN
            // node on bus id minus 100; for example, id 170 needs bus 70. Lower ids, including -1,
            // always pass through.
            foreach (SelectorItem item in selector.GetSelectors())
            {
                if (item.Id >= 102)
                {
                    int bus = item.Id - 100;
                    if (canNodeCtl.GetCanNodeByBus(bus) != null)
                    {
                        selectorReturn.Add(item);
                    }
                }
                else
                {
                    selectorReturn.Add(item);
                }
            }

            return selectorReturn;
        }

        /// <summary>
        /// NONE maps to NONE, and COM1, COM2, COM4 and COM5 map to SERIAL_ONBOARD. Ids 102 to 115
        /// and 156 to 163 map to SERIAL_CAN_DEVICE, and 164 to 179 map to CAN_DEVICE_AP. Anything
        /// else logs an error and returns NONE.
        /// </summary>
        public InterfaceBaseTypeEnum GetSerialInterfaceByPort(SerialInterfacePortEnum serialInterfaceEnum)
        {
            switch(serialInterfaceEnum)
            {
                case SerialInterfacePortEnum.NONE:
                    return InterfaceBaseTypeEnum.NONE;
                case SerialInterfacePortEnum.COM1:
                case SerialInterfacePortEnum.COM2:
                case SerialInterfacePortEnum.COM4:
                case SerialInterfacePortEnum.COM5:
                    return InterfaceBaseTypeEnum.SERIAL_ONBOARD;
            }

            int port = (int)serialInterfaceEnum;

            if (port >= 102 && port <= 115)
            {
                return InterfaceBaseTypeEnum.SERIAL_CAN_DEVICE;
            }

            if (port >= 156 && port <= 163)
            {
                return InterfaceBaseTypeEnum.SERIAL_CAN_DEVICE;
            }

            if (port >= 164 && port <= 179)
            {
                return InterfaceBaseTypeEnum.CAN_DEVICE_AP;
            }

            LogWriter.Instance.Log(MessageType.ERROR, "DeviceEt: Für " + serialInterfaceEnum.ToString() + " kann kein InterfaceBaseType ermittelt werden!");
            return InterfaceBaseTypeEnum.NONE;
        }

        /// <summary>
        /// Entries with id -1 are skipped. The DEVICES form gets everything except
        /// PORTIONING_DEVICE and TAPPOOL_DEVICE. The PORTIONING form gets only those two. Any other
        /// form gets all the rest.
        /// </summary>
        public Selector GetSelectorProtocol(Device actDevice, List<Device> usedDevices, FormConnectorEnum connectorEnum)
        {
            Selector selector = new Selector(typeof(DeviceProtocolEnum));
            Selector selReturn = new Selector();

            foreach (SelectorItem item in selector.GetSelectors())
            {
                if (item.Id != -1)
                {
                    if (connectorEnum == FormConnectorEnum.DEVICES)
                    {
                        if (item.Id != (int)DeviceProtocolEnum.PORTIONING_DEVICE
                            && item.Id != (int)DeviceProtocolEnum.TAPPOOL_DEVICE)
                        {
                            selReturn.Add(item);
                        }
                    }
                    else if (connectorEnum == FormConnectorEnum.PORTIONING)
                    {
                        if (item.Id == (int)DeviceProtocolEnum.PORTIONING_DEVICE
                            || item.Id == (int)DeviceProtocolEnum.TAPPOOL_DEVICE)
                        {
                            selReturn.Add(item);
                        }
                    }
                    else
                    {
                        selReturn.Add(item);
                    }
                }
            }

            // Below major version 49, a device not already set to VMPSv2 loses that choice if any
            // device in usedDevices uses it. A device already on VMPSv2, or a null device, keeps
            // the full list.
            if (actDevice != null && actDevice.Protocol != (int)DeviceProtocolEnum.VMPSv2
                && DataLoaderFactory.Instance.GetMajorVersion() < 49)
            {
                foreach (Device dev in usedDevices)
                {
                    if (dev.Protocol == (int)DeviceProtocolEnum.VMPSv2)
                    {
                        selReturn.Remove(selReturn.GetSelectorItem((int)DeviceProtocolEnum.VMPSv2));
                    }
                }
            }

            return selReturn;
        }
    }
}
