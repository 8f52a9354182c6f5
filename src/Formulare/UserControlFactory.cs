/*
 * Turns a FormConnector's enum value into the settings control shown for it. Controls come in two
 * families: single-page controls and controls reached through a button menu. RequiresButtonMenue
 * decides which values belong to the button-menu family. CreateButtonMenueUserControl has an
 * explicit case for every value that predicate accepts, while CreateOnePageUserControl has a case
 * for none of them. Each successful call builds a new control, passes the connector in, and adds
 * the main form or tree state only where a constructor takes them. Unmatched values end
 * differently: the one-page factory returns an empty control, and the button-menu factory logs an
 * error and returns null.
 */
using ObsaTra.Formulare.Stammdaten;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Formulare.GeraeteUndKassen;
using ObsaTra.Formulare.Stammdaten.Scales;
using ObsaTra.Model.Tools;
using ObsaTra.Model;


namespace ObsaTra.Formulare
{
    /// <summary>
    /// Static and stateless, so the methods can be called in any order and as often as needed; each
    /// control they return is a fresh instance.
    /// </summary>
    static class UserControlFactory
    {
        /// <summary>
        /// Returns true only for the values listed below and false for everything else, including
        /// UNKNOWN, every value handled by CreateOnePageUserControl and WaiterLocks_AddEntry.
        /// </summary>
        internal static bool RequiresButtonMenue(FormConnectorEnum formConnectorEnum)
        {
            switch (formConnectorEnum)
            {
                // Each value in this list has its own case in CreateButtonMenueUserControl. A
                // value added here without a case there falls into that method's default branch,
                // which logs an error and returns null.
                case FormConnectorEnum.WAITER_LOCKS:
                case FormConnectorEnum.DEVICES:
                case FormConnectorEnum.DEVICES_KEY:
                case FormConnectorEnum.CASHES:
                case FormConnectorEnum.PRINTER:
                case FormConnectorEnum.PORTIONING:
                case FormConnectorEnum.SCANNER:
                case FormConnectorEnum.CODE_CAP:
                case FormConnectorEnum.CODE_CAP_KEY:
                case FormConnectorEnum.CAN_NODE_NO_DISPLAY:
                case FormConnectorEnum.CAN_NODE_ONLY_DISPLAY:
                case FormConnectorEnum.CAN_NODE_TEMP_SENSOR:
                case FormConnectorEnum.CAN_NODE_FAILURE_SENSOR:
                case FormConnectorEnum.FLOW_COUNTER:
                case FormConnectorEnum.VALVES_AND_TAPS:
                case FormConnectorEnum.SCALES:
                case FormConnectorEnum.SCALE_DOORS:
                case FormConnectorEnum.TAPPOOL:
                case FormConnectorEnum.RCS_PRODUCT:
                case FormConnectorEnum.MAIL_ACCOUNT:
                case FormConnectorEnum.MAIL_RECIPIENT:
                case FormConnectorEnum.USER:
                case FormConnectorEnum.USER_GROUPS:
                case FormConnectorEnum.ARTICLE_KNOWN:
                case FormConnectorEnum.ARTICLE_UNKNOWN:
                case FormConnectorEnum.ARTICLE_IGNORED:
                case FormConnectorEnum.ARTICLE_ALL:
                case FormConnectorEnum.GENERAL_CARGO:
                case FormConnectorEnum.OPEN_CARGO:
                case FormConnectorEnum.SELFSERVICE_REMOTE_POINT:
                case FormConnectorEnum.SELFSERVICE_POINT:
                case FormConnectorEnum.CAN_DOMAIN_NAME:
                case FormConnectorEnum.ULTRALIGHT_TEMPLATE_EDITOR:
                case FormConnectorEnum.DRINK_ARTICLE_BEVERAGE_GROUP:
                case FormConnectorEnum.DRINK_ARTICLE_GROUP_PRODUCT:
                case FormConnectorEnum.LOCK_GROUP:
                case FormConnectorEnum.EMPTY_INDICATOR:
                case FormConnectorEnum.SCALE_DOOR_SENSORS:
                case FormConnectorEnum.CAN_NODE_SENSOR:
                case FormConnectorEnum.PRESSURE_CONTROLLER:
                case FormConnectorEnum.TILTING_STATION:
                case FormConnectorEnum.SIDE_UP_STATION:
                case FormConnectorEnum.TAP_START_VENTING:
                case FormConnectorEnum.AUTOCLEANING_CONFIG:
                case FormConnectorEnum.AUTOCLEANING_PROGRAM:
                    // None of these values has a case in CreateOnePageUserControl, so that factory
                    // would fall through to UcEmpty for them.
                    return true;

                // Covers every value not listed above. WaiterLocks_AddEntry lands here even though
                // the button-menu factory handles it explicitly.
                default:
                    return false;
            }            
        } 

        /// <summary>
        /// Never returns null: every value either gets its matching control or an empty
        /// placeholder. Only a few constructors take frmMain, and only PRODUCT_KEY_LIST uses
        /// showTreeNodeState. For any other value those arguments are simply ignored.
        /// </summary>
        internal static SmartUserControl CreateOnePageUserControl(FormConnector formConnector, FrmMain frmMain, ShowTreeNodeState showTreeNodeState)
        {
            switch (formConnector.FormConnectorEnum)
            {
                case FormConnectorEnum.BASIC_SETTINGS:
                    // BASIC_SETTINGS, MODULE_DOMAIN_RELATION and PRODUCT_KEY_LIST are the only
                    // single-page controls that receive the main form as well as the connector.
                    return new UcBasicSettings(formConnector, frmMain);                    

                case FormConnectorEnum.BON_PRINT:
                    return new UcBonPrint(formConnector);

                case FormConnectorEnum.DISPLAY_SETTINGS:
                    return new UcDisplaySettings(formConnector);

                case FormConnectorEnum.ILLUMINATION:
                    return new UcIllumination(formConnector);

                case FormConnectorEnum.KEY_BEHAVIOR:
                    return new UcKeyBehavior(formConnector);

                case FormConnectorEnum.TABLE_SETTINGS:
                    return new UcTableSettings(formConnector);

                case FormConnectorEnum.COMPOSITE_SETTINGS:
                    return new UcCompositeSettings(formConnector);

                case FormConnectorEnum.MODULE_DOMAIN_RELATION:
                    return new UcModuleDomainRelation(formConnector, frmMain);

                case FormConnectorEnum.GLOBAL_LOCKS:
                    return new UcGlobalLocks(formConnector);

                case FormConnectorEnum.USER_SETTINGS:
                    return new UcUserSettings(formConnector);

                case FormConnectorEnum.TIME_LIMITS:
                    // The mapping goes by this switch and not by the similarity of names.
                    // TIME_LIMITS is served by the credit settings control, so renaming either
                    // side needs this case checked.
                    return new UcGlobalSettingsCredit(formConnector);

                case FormConnectorEnum.ACCOUNTING_PERIODS:
                    return new UcAccountingPeriods(formConnector);

                case FormConnectorEnum.BILLING_SETTINGS:
                    return new UcBillingSettings(formConnector);

                case FormConnectorEnum.LOCATION_SETTINGS:
                    return new UcLocationSettings(formConnector);

                case FormConnectorEnum.CURRENCY:
                    return new UcCurrency(formConnector);

                case FormConnectorEnum.SYSTEM_IMAGES:
                    return new UcSystemImages(formConnector);

                case FormConnectorEnum.CAN_DOMAIN_ENTITYS:
                    return new UcDomainCanNodeEntitys(formConnector);

                case FormConnectorEnum.BEVERAGE_LINES:
                    return new UcBeverageLines(formConnector);

                case FormConnectorEnum.ARTICLE_TABLE:
                    return new UcArticleTable(formConnector);

                case FormConnectorEnum.ARTICLE_IMAGE_GALERY:
                    return new UcArticleImages(formConnector);

                case FormConnectorEnum.PRODUCT_KEY_LIST:
                    // A new, unconfigured KeyFilter is created on every call, so no filter state
                    // carries over from an earlier instance of this control.
                    return new UcProductKeyList(formConnector, frmMain, showTreeNodeState, new KeyFilter());

                case FormConnectorEnum.KEY_CODES:
                    return new UcKeyCodes(formConnector);

                // UNKNOWN and any unmatched value share this branch. Unlike the button-menu
                // factory, it writes no log entry, so a missing mapping shows up only as an empty
                // page.
                case FormConnectorEnum.UNKNOWN:
                default:
                    // The placeholder gets null instead of the connector, so it carries no link to
                    // the requested entry.
                    return new UcEmpty(null);
            }
        }

        /// <summary>
        /// Can return null in two ways: deliberately for WaiterLocks_AddEntry, and after logging
        /// for any value without a case. Callers must check the result before using it. Only the
        /// CAN node and RCS product controls receive frmMain.
        /// </summary>
        internal static SmartUserControl CreateButtonMenueUserControl(FormConnector formConnector, FrmMain frmMain)
        {
            // The value is read once into a local for the switch. The error message in the default
            // branch reads it again from the connector.
            var formConnectorEnum = formConnector.FormConnectorEnum;
            switch (formConnectorEnum)
            {
                case FormConnectorEnum.CAN_DOMAIN_NAME:
                    return new UcCanDomainName(formConnector);

                case FormConnectorEnum.LOCK_GROUP:
                    return new UcLockGroup(formConnector);

                // WAITER_LOCKS gets a button control. Its WaiterLocks_AddEntry sub-entry, handled
                // next, deliberately gets no control at all.
                case FormConnectorEnum.WAITER_LOCKS:
                    return new UcWaiterLockButton(formConnector);

                    //Spezialfall: Ausbuchen nichts zu tun
                case FormConnectorEnum.WaiterLocks_AddEntry:
                    // Returns null without logging, which sets this case apart from the default
                    // branch; a caller cannot tell the two apart by the result alone.
                    return null;
                

                case FormConnectorEnum.DEVICES:
                    return new UcDevice(formConnector);

                case FormConnectorEnum.DEVICES_KEY:
                    return new UcDeviceKeys(formConnector);

                case FormConnectorEnum.CASHES:
                    return new UcCashes(formConnector);

                case FormConnectorEnum.PRINTER:
                    return new UcPrinter(formConnector);

                case FormConnectorEnum.SCANNER:
                    return new UcScanner(formConnector);

                case FormConnectorEnum.TILTING_STATION:
                    return new UcTiltingStation(formConnector);

                case FormConnectorEnum.PORTIONING:
                    return new UcPouringDevice(formConnector);

                case FormConnectorEnum.CODE_CAP:
                    return new UcCodeCap(formConnector);

                case FormConnectorEnum.CAN_NODE_NO_DISPLAY:
                    // CAN_NODE_NO_DISPLAY and CAN_NODE_ONLY_DISPLAY both build the same UcCanNode
                    // type. Each receives the same connector type, and the connector carries the
                    // enum value that tells the two apart.
                    return new UcCanNode(formConnector, frmMain);

                case FormConnectorEnum.CAN_NODE_TEMP_SENSOR:
                    return new UcCanNodeTempSensor(formConnector);

                case FormConnectorEnum.CAN_NODE_SENSOR:
                    return new UcCanSensor(formConnector);

                case FormConnectorEnum.CAN_NODE_FAILURE_SENSOR:
                    return new UcCanFailureInput(formConnector);

                case FormConnectorEnum.CAN_NODE_ONLY_DISPLAY:
                    // Same constructor and arguments as CAN_NODE_NO_DISPLAY; only the connector's
                    // enum value differs.
                    return new UcCanNode(formConnector, frmMain);

                case FormConnectorEnum.SIDE_UP_STATION:
                    return new UcSideUpStation(formConnector);

                case FormConnectorEnum.TAP_START_VENTING:
                    return new UcTapStartVenting(formConnector);

                case FormConnectorEnum.PRESSURE_CONTROLLER:
                    return new UcPressureController(formConnector);

                case FormConnectorEnum.EMPTY_INDICATOR:
                    return new UcEmptyIndicator(formConnector);

                case FormConnectorEnum.FLOW_COUNTER:
                    return new UcFlowCounter(formConnector);

                case FormConnectorEnum.VALVES_AND_TAPS:
                    return new UcValves(formConnector);

                case FormConnectorEnum.AUTOCLEANING_CONFIG:
                    return new UcAutoCleanerConfig(formConnector);

                case FormConnectorEnum.AUTOCLEANING_PROGRAM:
                    return new UcAutoCleaningProgram(formConnector);

                case FormConnectorEnum.SCALES:
                    return new UcScales(formConnector);

                case FormConnectorEnum.SCALE_DOORS:
                    return new UcScaleDoor(formConnector);

                case FormConnectorEnum.SCALE_DOOR_SENSORS:
                    return new UcScaleDoorSensor(formConnector);

                case FormConnectorEnum.ARTICLE_ALL:
                    // All four article views (all, ignored, known, unknown) build UcArticle. The
                    // connector's FormConnectorEnum is the only thing that distinguishes them.
                    return new UcArticle(formConnector);

                case FormConnectorEnum.ARTICLE_IGNORED:
                    return new UcArticle(formConnector);

                case FormConnectorEnum.ARTICLE_KNOWN:
                    return new UcArticle(formConnector);

                case FormConnectorEnum.ARTICLE_UNKNOWN:
                    return new UcArticle(formConnector);

                case FormConnectorEnum.DRINK_ARTICLE_GROUP_PRODUCT:
                    // Both drink article grouping values share UcDrinkArticleGroup, distinguished
                    // only by the connector passed in.
                    return new UcDrinkArticleGroup(formConnector);

                case FormConnectorEnum.DRINK_ARTICLE_BEVERAGE_GROUP:
                    return new UcDrinkArticleGroup(formConnector);

                case FormConnectorEnum.TAPPOOL:
                    return new UcTapPool(formConnector);

                case FormConnectorEnum.RCS_PRODUCT:
                    // The only control on this path besides the CAN node controls that also
                    // receives the main form.
                    return new UcRcdProduct(formConnector, frmMain);

                case FormConnectorEnum.ULTRALIGHT_TEMPLATE_EDITOR:
                    return new UcUltralightEditor(formConnector);

                case FormConnectorEnum.GENERAL_CARGO:
                    return new UcScaleGeneralCargo(formConnector);

                case FormConnectorEnum.OPEN_CARGO:
                    return new UcScaleOpenCargo(formConnector);

                case FormConnectorEnum.CODE_CAP_KEY:
                    return new UcCodeCapKey(formConnector);

                case FormConnectorEnum.MAIL_ACCOUNT:
                    return new UcMailAccounts(formConnector);

                case FormConnectorEnum.MAIL_RECIPIENT:
                    return new UcMailRecipient(formConnector);

                case FormConnectorEnum.SELFSERVICE_REMOTE_POINT:
                    return new UcSelfserviceRemotePoint(formConnector);

                case FormConnectorEnum.SELFSERVICE_POINT:
                    return new UcSelfservicePoint(formConnector);

                case FormConnectorEnum.USER:
                    return new UcUser(formConnector);

                case FormConnectorEnum.USER_GROUPS:
                    return new UcUserGroup(formConnector);


                // Reached for any value without a case above, which includes every single-page
                // value. It is also reached if a value is added to RequiresButtonMenue without a
                // matching case here.
                default:
                    // The log entry names the unhandled enum value, so a gap in the mapping can be
                    // traced even though the caller receives only null.
                    LogWriter.Instance.Log(MessageType.ERROR, "GetUserControl|ButtonMenü erstellen: Kein Menü erstellt für " + formConnector.FormConnectorEnum.ToString());
                    return null;
            }

        } 
    }
}
