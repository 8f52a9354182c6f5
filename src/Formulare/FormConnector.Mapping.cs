using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Validater;

namespace ObsaTra.Formulare
{
    public partial class FormConnector
    {
        partial void InitFromFormConnectorEnum()
        {
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            if (dataLoader == null) return;

            if (MySmartProductCtl == null)
            {
                MySmartProductCtl = GetSmartProductCtl(dataLoader, FormConnectorEnum);
            }
            if (SscValidator == null)
            {
                SscValidator = GetSscValidator(FormConnectorEnum);
            }
        }

        /// <summary>
        /// Controller whose records the button menu of the entry lists.
        /// </summary>
        private static SmartProductCtl GetSmartProductCtl(DataLoader dataLoader, FormConnectorEnum formConnectorEnum)
        {
            switch (formConnectorEnum)
            {
                case FormConnectorEnum.MAIL_ACCOUNT: return dataLoader.GetEmailAccountCtl();
                case FormConnectorEnum.MAIL_RECIPIENT: return dataLoader.GetEmailRecipientCtl();
                case FormConnectorEnum.CAN_DOMAIN_NAME: return dataLoader.GetCanDomainNameCtl();
                case FormConnectorEnum.LOCK_GROUP: return dataLoader.GetLockGroupCtl();
                case FormConnectorEnum.WAITER_LOCKS: return dataLoader.GetLockCtl();
                case FormConnectorEnum.AUTOCLEANING_CONFIG: return dataLoader.GetAutoCleanerConfigCtl();
                case FormConnectorEnum.AUTOCLEANING_PROGRAM: return dataLoader.GetAutoCleaningProgramCtl();
                case FormConnectorEnum.SELFSERVICE_REMOTE_POINT: return dataLoader.GetSelfserviceRemotePointCtl();
                case FormConnectorEnum.SELFSERVICE_POINT: return dataLoader.GetSelfservicePointCtl();
                case FormConnectorEnum.DEVICES:
                case FormConnectorEnum.DEVICES_KEY: return dataLoader.GetDeviceCtl();
                case FormConnectorEnum.CASHES: return dataLoader.GetCashCtl();
                case FormConnectorEnum.PRINTER: return dataLoader.GetPrinterCtl();
                case FormConnectorEnum.PORTIONING: return dataLoader.GetPouringDeviceCtl();
                case FormConnectorEnum.SCANNER: return dataLoader.GetScannerCtl();
                case FormConnectorEnum.CODE_CAP: return dataLoader.GetCodeCapDeviceCtl();
                case FormConnectorEnum.TILTING_STATION: return dataLoader.GetTiltingStationCtl();
                case FormConnectorEnum.SIDE_UP_STATION: return dataLoader.GetSideUpStationCtl();
                case FormConnectorEnum.CAN_NODE_TEMP_SENSOR: return dataLoader.GetCanTempSensorCtl();
                case FormConnectorEnum.CAN_NODE_SENSOR: return dataLoader.GetCanSensorCtl();
                case FormConnectorEnum.CAN_NODE_FAILURE_SENSOR: return dataLoader.GetCanFailureInputCtl();
                case FormConnectorEnum.VALVES_AND_TAPS: return dataLoader.GetValveCtl();
                case FormConnectorEnum.TAPPOOL: return dataLoader.GetTapPoolCtl();
                case FormConnectorEnum.SCALES:
                case FormConnectorEnum.GENERAL_CARGO: return dataLoader.GetScaleCtl();
                case FormConnectorEnum.SCALE_DOORS: return dataLoader.GetScaleDoorCtl();
                case FormConnectorEnum.SCALE_DOOR_SENSORS: return dataLoader.GetScaleDoorSensorCtl();
                case FormConnectorEnum.OPEN_CARGO: return dataLoader.GetContainerScalePoolCtl();
                default: return null;
            }
        }

        private static SscValidator GetSscValidator(FormConnectorEnum formConnectorEnum)
        {
            switch (formConnectorEnum)
            {
                case FormConnectorEnum.SCANNER: return new ScannerValidator();
                case FormConnectorEnum.SCALE_DOORS: return new ScaleDoorValidator();
                case FormConnectorEnum.SYSTEM_IMAGES: return new SystemImageValidator();
                case FormConnectorEnum.CODE_CAP: return new CodeCapDeviceValidator();
                default: return null;
            }
        }
    }
}
