using System;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.InitData
{
    partial class InitDataManager
    {
        /// <summary>
        /// A new scanner of the given type with its default parameters.
        /// </summary>
        public Scanner InitScanner(short moduleNr, ScannerTypeEnum scannerTypeEnum = ScannerTypeEnum.BARCODE)
        {
            Scanner scanner = new Scanner(moduleNr);
            scanner.Type = scannerTypeEnum;
            scanner.Description = Util.EnumTranslate(scannerTypeEnum);
            scanner.ScannerParameter.ScannerTypeEnum = scannerTypeEnum;
            scanner.ScannerParameter.PinLength = MuxScanner.SupportParameterPinLength(scannerTypeEnum) ? 4 : 0;
            if (scannerTypeEnum == ScannerTypeEnum.MANUAL_INPUT || scannerTypeEnum == ScannerTypeEnum.BUTTON_INPUT)
            {
                scanner.SetSerialInterface(null, InterfaceBaseTypeEnum.NONE);
            }
            return scanner;
        }

        public Scale InitScale(short moduleNr)
        {
            Scale scale = new Scale(moduleNr, Int32.MinValue);
            scale.Mode = ScaleModeEnum.CONTAINER;
            scale.Active = 1;
            scale.RelevanceTimeoutSeconds = 10;
            scale.RelevanceThresholdDigits = 100;
            scale.ValidityThresholdDigits = 50;
            scale.DriftThresholdDigits = 20;
            scale.DriftLimitMl = 100;
            scale.DigitsPerContentUnit = 1000;
            scale.Capacity = 50000;
            scale.Format = 0;
            scale.ScalingFactor = 1.0;
            return scale;
        }

        /// <summary>
        /// A new door for scale: opened on authorization and locked by the module's main lock.
        /// </summary>
        public ScaleDoor InitScaleDoor(short moduleNr, Scale scale)
        {
            ScaleDoor scaleDoor = new ScaleDoor(moduleNr);
            scaleDoor.Mode = ScaleDoorWorkModeEnum.AUTHORIZATION;
            scaleDoor.Description = scale != null && !string.IsNullOrEmpty(scale.Name) ? scale.Name : Ausgabetexte.Scales;
            scaleDoor.SetLockDisplayLock(DataLoaderFactory.Instance.GetDataLoader().GetLockCtl().GetMainLock(moduleNr));
            return scaleDoor;
        }

        public ScaleDoorSensor InitScaleDoorSensor(short moduleNr)
        {
            ScaleDoorSensor scaleDoorSensor = new ScaleDoorSensor(moduleNr, Int32.MinValue);
            scaleDoorSensor.Number = 1;
            return scaleDoorSensor;
        }

        /// <summary>
        /// Registers the initializer of the device records.
        /// </summary>
        internal void AddDeviceInitializer()
        {
            AddInitializer(typeof(Device), () => new InitializerDevice());
            AddInitializer(typeof(PouringDevice), () => new InitializerPouringDevice());
        }
    }

    /// <summary>
    /// Defaults of a device. The protocol the caller chose is kept; polling is set only for the
    /// protocols that poll.
    /// </summary>
    internal class InitializerDevice : InitializerSmartProduct
    {
        internal override void FirstInit(SmartProduct smartProduct)
        {
            Device device = (Device)smartProduct;
            device.TimeoutMs = 1000;
            device.Mode = DeviceEntryOperatingModeEnum.NO_KEY_NO_WAITER;
            device.OfflineNotification = false;
            if (device.LockDisplayLock == null)
            {
                device.SetLockDisplayLock(DataLoaderFactory.Instance.GetDataLoader().GetLockCtl().GetMainLock(device.ModuleNr));
            }
            if (MuxDevice.TryGetAntwortBytesPreset(0, out string hexValuePositiv, out string hexValueNegativ))
            {
                device.SetHexValuePositiv(hexValuePositiv);
                device.SetHexValueNegativ(hexValueNegativ);
            }
            SetPolling(device);
        }

        internal override void NextInit(SmartProduct smartProduct, SmartProduct initData)
        {
            Device device = (Device)smartProduct;
            Device template = (Device)initData;
            device.TimeoutMs = template.TimeoutMs;
            device.Mode = template.Mode;
            device.OfflineNotification = template.OfflineNotification;
            device.SetFlag(template.Flags);
            if (device.LockDisplayLock == null)
            {
                device.SetLockDisplayLock(LockDisplayLock.Clone(template.LockDisplayLock));
            }
            SetPolling(device);
        }

        internal override void InitUpdate(SmartProduct oldInit, SmartProduct newInit)
        {
            ((Device)oldInit).Update((Device)newInit);
        }

        internal override SmartProduct Clone(SmartProduct smartProduct)
        {
            return Device.Clone((Device)smartProduct);
        }

        private static void SetPolling(Device device)
        {
            device.PollingIntervalMs = MuxDevice.SupportsPolling(device.Protocol) ? 1000 : Int32.MinValue;
        }
    }

    /// <summary>
    /// A new pouring device comes with its own device (portioning protocol) and the pouring times
    /// of the last one made.
    /// </summary>
    internal class InitializerPouringDevice : InitializerSmartProduct
    {
        internal override void FirstInit(SmartProduct smartProduct)
        {
            PouringDevice pouringDevice = (PouringDevice)smartProduct;
            pouringDevice.StartDelayMs = 0;
            pouringDevice.HeelCorrectionMs = 0;
            pouringDevice.PauseMs = 0;
            pouringDevice.Aeration = false;
            SetNewDevice(pouringDevice);
        }

        internal override void NextInit(SmartProduct smartProduct, SmartProduct initData)
        {
            PouringDevice pouringDevice = (PouringDevice)smartProduct;
            PouringDevice template = (PouringDevice)initData;
            pouringDevice.StartDelayMs = template.StartDelayMs;
            pouringDevice.HeelCorrectionMs = template.HeelCorrectionMs;
            pouringDevice.PauseMs = template.PauseMs;
            pouringDevice.Aeration = template.Aeration;
            SetNewDevice(pouringDevice);
        }

        internal override void InitUpdate(SmartProduct oldInit, SmartProduct newInit)
        {
            ((PouringDevice)oldInit).Update((PouringDevice)newInit);
        }

        internal override SmartProduct Clone(SmartProduct smartProduct)
        {
            return PouringDevice.Clone((PouringDevice)smartProduct);
        }

        private static void SetNewDevice(PouringDevice pouringDevice)
        {
            if (pouringDevice.Device == null)
            {
                Device device = new Device(pouringDevice.ModuleNr) { Protocol = DeviceProtocolEnum.PORTIONING_DEVICE };
                InitDataManager.Instance.InitSmartProduct(device);
                pouringDevice.SetDevice(device);
            }
        }
    }
}
