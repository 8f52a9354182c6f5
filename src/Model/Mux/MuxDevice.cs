using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Mux
{
    internal static class MuxDevice
    {
        private static readonly string[,] AntwortBytesPresets = { { "06", "15" }, { "01", "00" }, { "31", "30" } };

        internal static bool TryGetAntwortBytesPreset(int index, out string hexValuePositiv, out string hexValueNegativ)
        {
            if (index < 0 || index >= AntwortBytesPresets.GetLength(0))
            {
                hexValuePositiv = null;
                hexValueNegativ = null;
                return false;
            }
            hexValuePositiv = AntwortBytesPresets[index, 0];
            hexValueNegativ = AntwortBytesPresets[index, 1];
            return true;
        }

        /// <summary>
        /// The index of the matching preset, else the index after the last preset (custom entry).
        /// </summary>
        internal static int GetAntwortBytesIndex(string hexValuePositiv, string hexValueNegativ)
        {
            int index = 0;
            while (TryGetAntwortBytesPreset(index, out string positiv, out string negativ))
            {
                if (string.Equals(positiv, hexValuePositiv, System.StringComparison.OrdinalIgnoreCase)
                    && string.Equals(negativ, hexValueNegativ, System.StringComparison.OrdinalIgnoreCase))
                {
                    return index;
                }
                index++;
            }
            return index;
        }

        internal static InterfaceBaseTypeEnum GetSerialInterfaceBaseType(SerialInterfacePortEnum serialInterfaceEnum)
        {
            switch (serialInterfaceEnum)
            {
                case SerialInterfacePortEnum.NONE: return InterfaceBaseTypeEnum.NONE;
                case SerialInterfacePortEnum.COM1:
                case SerialInterfacePortEnum.COM2:
                case SerialInterfacePortEnum.COM4:
                case SerialInterfacePortEnum.COM5: return InterfaceBaseTypeEnum.SERIAL_ONBOARD;
                case SerialInterfacePortEnum.USB: return InterfaceBaseTypeEnum.USB;
                case SerialInterfacePortEnum.HTTP: return InterfaceBaseTypeEnum.HTTP;
            }
            int port = (int)serialInterfaceEnum;
            if ((port >= 102 && port <= 115) || (port >= 156 && port <= 163))
            {
                return InterfaceBaseTypeEnum.SERIAL_CAN_DEVICE;
            }
            if (port >= 164 && port <= 179)
            {
                return InterfaceBaseTypeEnum.CAN_DEVICE_AP;
            }
            LogWriter.Instance.Log(MessageType.ERROR, "MuxDevice: Für " + serialInterfaceEnum.ToString() + " kann kein InterfaceBaseType ermittelt werden!");
            return InterfaceBaseTypeEnum.NONE;
        }

        /// <summary>
        /// Ports 0 and 1 are never device ports; VMPSv2 cannot use the onboard ports 2, 4, 5
        /// nor the display ranges 108-115 and 156-163; AP ports need version 49 and SSA21 hardware
        /// has no COM4/COM5.
        /// </summary>
        internal static bool IsPortAllowed(SerialInterfacePortEnum port, DeviceProtocolEnum protocol, int majorVersion, bool hardwareIsSsa21)
        {
            int p = (int)port;
            switch (port)
            {
                case SerialInterfacePortEnum.COM0:
                case SerialInterfacePortEnum.COM1:
                    return false;
            }
            if (protocol == DeviceProtocolEnum.VMPSv2)
            {
                if (port == SerialInterfacePortEnum.COM2 || port == SerialInterfacePortEnum.COM4 || port == SerialInterfacePortEnum.COM5)
                    return false;
                if ((p >= 108 && p <= 115) || (p >= 156 && p <= 163))
                    return false;
            }
            if (p >= 164 && p <= 179 && majorVersion < 49)
            {
                return false;
            }
            if (hardwareIsSsa21 && (port == SerialInterfacePortEnum.COM4 || port == SerialInterfacePortEnum.COM5))
            {
                return false;
            }
            return true;
        }

        internal static bool IsProtocolRelevantForForm(DeviceProtocolEnum protocol, FormConnectorEnum connectorEnum)
        {
            bool portioning = protocol == DeviceProtocolEnum.PORTIONING_DEVICE || protocol == DeviceProtocolEnum.TAPPOOL_DEVICE;
            if (connectorEnum == FormConnectorEnum.DEVICES)
                return !portioning;
            if (connectorEnum == FormConnectorEnum.PORTIONING)
                return portioning;
            return true;
        }

        /// <summary>
        /// There is only one MDB bus: MDB master is offered while no other device uses it.
        /// </summary>
        internal static bool IsMdbMasterAvailableForDevice(Device actDevice, List<Device> usedDevices, int majorVersion)
        {
            if (actDevice != null && actDevice.Protocol == DeviceProtocolEnum.MDBMASTER)
            {
                return true;
            }
            foreach (Device device in usedDevices)
            {
                if (device != null && device.Protocol == DeviceProtocolEnum.MDBMASTER
                    && (actDevice == null || !device.DBKey.Equals(actDevice.DBKey)))
                {
                    return false;
                }
            }
            return true;
        }

        internal static bool SupportsSerialInterface(DeviceProtocolEnum protocol, bool hasSerialInterface)
        {
            return protocol != DeviceProtocolEnum.MDBMASTER && hasSerialInterface;
        }

        internal static bool SupportsTimeout(DeviceProtocolEnum protocol)
        {
            return protocol != DeviceProtocolEnum.MDBMASTER;
        }

        internal static bool SupportsOperatingMode(DeviceProtocolEnum protocol)
        {
            return protocol == DeviceProtocolEnum.VMPSv2 || protocol == DeviceProtocolEnum.MDBMASTER || protocol == DeviceProtocolEnum.IPLC;
        }

        internal static bool SupportsAntwortBytes(DeviceProtocolEnum protocol)
        {
            return protocol == DeviceProtocolEnum.IPLC;
        }

        internal static bool SupportsPositivNegativ(DeviceProtocolEnum protocol)
        {
            return SupportsAntwortBytes(protocol);
        }

        internal static bool SupportsDspiAddress(DeviceProtocolEnum protocol)
        {
            return protocol == DeviceProtocolEnum.DSPI;
        }

        internal static bool SupportsBilling(DeviceProtocolEnum protocol)
        {
            return SupportsDspiAddress(protocol);
        }

        internal static bool SupportsPolling(DeviceProtocolEnum protocol)
        {
            return protocol == DeviceProtocolEnum.DSPI || protocol == DeviceProtocolEnum.IPLC;
        }

        internal static bool SupportsOfflineNotification(DeviceProtocolEnum protocol)
        {
            return protocol != DeviceProtocolEnum.PORTIONING_DEVICE && protocol != DeviceProtocolEnum.TAPPOOL_DEVICE;
        }

        internal static bool SupportsOutputConfirming(DeviceProtocolEnum protocol)
        {
            return protocol == DeviceProtocolEnum.VMPSv2 || protocol == DeviceProtocolEnum.IPLC;
        }

        internal static bool SupportsCheckSum(DeviceProtocolEnum protocol)
        {
            return protocol == DeviceProtocolEnum.IPLC;
        }

        internal static bool SupportsCreditWithCount(DeviceProtocolEnum protocol)
        {
            return protocol == DeviceProtocolEnum.VMPSv2;
        }

        internal static bool SupportsAeration(DeviceProtocolEnum protocol)
        {
            return protocol == DeviceProtocolEnum.PORTIONING_DEVICE;
        }

        internal static bool IsKeylessMode(DeviceEntryOperatingModeEnum mode)
        {
            return mode == DeviceEntryOperatingModeEnum.NO_KEY_NO_WAITER || mode == DeviceEntryOperatingModeEnum.NO_KEY_WITH_WAITER;
        }

        internal static bool SupportsKeyRestrictions(DeviceEntryOperatingModeEnum mode)
        {
            return !IsKeylessMode(mode);
        }
    }
}
