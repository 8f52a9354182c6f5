using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        private LockDisplayLockCtl lockDisplayLockCtl;
        private SerialInterfaceCtl serialInterfaceCtl;
        private NetworkInterfaceCtl networkInterfaceCtl;
        private DeviceCtl deviceCtl;
        private DspiDeviceCtl dspiDeviceCtl;
        private PrinterCtl printerCtl;
        private ScannerCtl scannerCtl;
        private CashCtl cashCtl;
        private CodeCapDeviceCtl codeCapDeviceCtl;
        private PouringDeviceCtl pouringDeviceCtl;
        private PouringDefaultsCtl pouringDefaultsCtl;
        private TiltingStationCtl tiltingStationCtl;
        private SideUpStationCtl sideUpStationCtl;
        private SideUpKeyCtl sideUpKeyCtl;
        private SelfservicePointCtl selfservicePointCtl;
        private SelfserviceRemotePointCtl selfserviceRemotePointCtl;

        public LockDisplayLockCtl GetLockDisplayLockCtl(bool? reload = null)
        {
            if (lockDisplayLockCtl == null)
            {
                lockDisplayLockCtl = new LockDisplayLockCtl();
            }
            return lockDisplayLockCtl;
        }

        public SerialInterfaceCtl GetSerialInterfaceCtl(bool? reload = null)
        {
            if (serialInterfaceCtl == null || reload == true)
            {
                serialInterfaceCtl = LoadCtl(new SerialInterfaceCtl(new SerialInterfaceFactory(), new SerialInterfaceReservoir()));
            }
            return serialInterfaceCtl;
        }

        public NetworkInterfaceCtl GetNetworkInterfaceCtl(bool? reload = null)
        {
            if (networkInterfaceCtl == null || reload == true)
            {
                networkInterfaceCtl = LoadCtl(new NetworkInterfaceCtl(new NetworkInterfaceFactory(), new NetworkInterfaceReservoir()));
            }
            return networkInterfaceCtl;
        }

        public DeviceCtl GetDeviceCtl(bool? reload = null)
        {
            if (deviceCtl == null || reload == true)
            {
                deviceCtl = LoadCtl(new DeviceCtl(new DeviceFactory(), new DeviceReservoir()));
                InitDataManager.Instance.AddDeviceInitializer();
            }
            return deviceCtl;
        }

        public DspiDeviceCtl GetDspiDeviceCtl(bool? reload = null)
        {
            if (dspiDeviceCtl == null || reload == true)
            {
                dspiDeviceCtl = LoadCtl(new DspiDeviceCtl(new DspiDeviceFactory(), new DspiDeviceReservoir()));
            }
            return dspiDeviceCtl;
        }

        public PrinterCtl GetPrinterCtl(bool? reload = null)
        {
            if (printerCtl == null || reload == true)
            {
                printerCtl = LoadCtl(new PrinterCtl(new PrinterFactory(), new PrinterReservoir()));
                printerCtl.SetSerialInterfaces(GetSerialInterfaceCtl().GetReservoir());
                printerCtl.SetNetworkInterfaces(GetNetworkInterfaceCtl().GetReservoir());
            }
            return printerCtl;
        }

        public ScannerCtl GetScannerCtl(bool? reload = null)
        {
            if (scannerCtl == null || reload == true)
            {
                ScannerFactory scannerFactory = GetMajorVersion() >= 63 ? new ScannerFactory_63() : new ScannerFactory();
                scannerCtl = LoadCtl(new ScannerCtl(scannerFactory, new ScannerReservoir()));
            }
            return scannerCtl;
        }

        public CashCtl GetCashCtl(bool? reload = null)
        {
            if (cashCtl == null || reload == true)
            {
                cashCtl = LoadCtl(new CashCtl(new CashFactory(), new CashReservoir()));
                cashCtl.SetSerialInterfaces(GetSerialInterfaceCtl().GetReservoir());
                cashCtl.SetNetworkInterfaces(GetNetworkInterfaceCtl().GetReservoir());
            }
            return cashCtl;
        }

        public CodeCapDeviceCtl GetCodeCapDeviceCtl(bool? reload = null)
        {
            if (codeCapDeviceCtl == null || reload == true)
            {
                codeCapDeviceCtl = LoadCtl(new CodeCapDeviceCtl(new CodeCapDeviceFactory(), new CodeCapDeviceReservoir()));
                codeCapDeviceCtl.SetScannersAndValves(GetScannerCtl().GetReservoir(), GetValveCtl().GetReservoir());
            }
            return codeCapDeviceCtl;
        }

        public PouringDeviceCtl GetPouringDeviceCtl(bool? reload = null)
        {
            if (pouringDeviceCtl == null || reload == true)
            {
                pouringDeviceCtl = LoadCtl(new PouringDeviceCtl(new PouringDeviceFactory(), new PouringDeviceReservoir()));
                InitDataManager.Instance.AddDeviceInitializer();
            }
            return pouringDeviceCtl;
        }

        public PouringDefaultsCtl GetPouringDefaultsCtl(bool? reload = null)
        {
            if (pouringDefaultsCtl == null || reload == true)
            {
                pouringDefaultsCtl = LoadCtl(new PouringDefaultsCtl(new PouringDefaultFactory(), new PouringDefaultReservoir()));
            }
            return pouringDefaultsCtl;
        }

        public TiltingStationCtl GetTiltingStationCtl(bool? reload = null)
        {
            if (tiltingStationCtl == null || reload == true)
            {
                tiltingStationCtl = LoadCtl(new TiltingStationCtl(new TiltingStationFactory(), new TiltingStationReservoir()));
            }
            return tiltingStationCtl;
        }

        public SideUpStationCtl GetSideUpStationCtl(bool? reload = null)
        {
            if (sideUpStationCtl == null || reload == true)
            {
                sideUpStationCtl = LoadCtl(new SideUpStationCtl(new SideUpStationFactory(), new SideUpStationReservoir()));
            }
            return sideUpStationCtl;
        }

        public SideUpKeyCtl GetSideUpKeyCtl(bool? reload = null)
        {
            if (sideUpKeyCtl == null || reload == true)
            {
                sideUpKeyCtl = LoadCtl(new SideUpKeyCtl(new SideUpKeyFactory(), new SideUpKeyReservoir()));
                sideUpKeyCtl.SetKeys(GetKeyCtl().GetReservoir());
            }
            return sideUpKeyCtl;
        }

        public SelfservicePointCtl GetSelfservicePointCtl(bool? reload = null)
        {
            if (selfservicePointCtl == null || reload == true)
            {
                SelfservicePointFactory selfservicePointFactory = GetMajorVersion() >= 66 ? new SelfservicePointFactory_66() : new SelfservicePointFactory_63();
                selfservicePointCtl = LoadCtl(new SelfservicePointCtl(selfservicePointFactory, new SelfservicePointReservoir()));
                selfservicePointCtl.SetScannersAndRemotePoints(GetScannerCtl().GetReservoir(), GetSelfserviceRemotePointCtl().GetReservoir());
            }
            return selfservicePointCtl;
        }

        public SelfserviceRemotePointCtl GetSelfserviceRemotePointCtl(bool? reload = null)
        {
            if (selfserviceRemotePointCtl == null || reload == true)
            {
                selfserviceRemotePointCtl = LoadCtl(new SelfserviceRemotePointCtl(new SelfserviceRemotePointFactory(), new SelfserviceRemotePointReservoir()), DbId.CONFIG_GLOBAL);
            }
            return selfserviceRemotePointCtl;
        }
    }
}
