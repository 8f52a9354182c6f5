/*
 * Fills an SscButtonMenue with one button per data object, choosing the data source from the
 * connector's FormConnectorEnum. FillGlobalData handles module-independent kinds and always passes
 * false for showAllOfDomain. FillModuleData handles kinds that are read per module number. Every
 * object goes through AddButtonToMenue, which can drop it by validation state. It then reaches
 * DoAddButtonToMenue, which can drop it by domain lead module and otherwise builds a child
 * FormConnector and adds the button. The order in which objects are enumerated is the order of the
 * buttons in the menu.
 */
using ObsaTra.DataManager;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.UltraLight;
using ObsaTra.Properties;
using System;
using System.Linq;

namespace ObsaTra.Formulare
{
    static class SscButtonMenueContentProvider
    {

        /// <summary>
        /// Connector kinds with no case here add nothing, because this switch has no default
        /// branch.
        /// </summary>
        internal static void FillGlobalData(SscButtonMenue sscButtonMenue, FormConnector myConnector, ShowTreeNodeState showTreeNodeState)
        {
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            switch (myConnector.FormConnectorEnum)
            {
                // These three kinds share the connector's own generic reservoir. It is queried
                // with 0 instead of a module number, as the SELFSERVICE_REMOTE_POINT branch does
                // for its all-modules listing.
                case FormConnectorEnum.MAIL_ACCOUNT:
                case FormConnectorEnum.MAIL_RECIPIENT:
                case FormConnectorEnum.CAN_DOMAIN_NAME:
                    foreach (SmartProduct smartProduct in myConnector.MySmartProductCtl.GetSmartReservoir().GetSmartProducts(0))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , smartProduct
                            , showTreeNodeState
                            , false
                            );
                    }
                    break;
                case FormConnectorEnum.DRINK_ARTICLE_GROUP_PRODUCT:
                    // When no drink article group controller exists, the case adds nothing. Null
                    // entries from the reservoir are filtered out before buttons are made.
                    if (dataLoader.GetDrinkArticleGroupsCtl() != null)
                    {
                        foreach (DrinkArticleGroup drinkArticleGroup in dataLoader.GetDrinkArticleGroupsCtl().GetReservoir()
                            .GetSmartProducts(DrinkArticleGroupTypeEnum.PRODUCT).Where(x => x != null))
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , drinkArticleGroup
                                , showTreeNodeState
                                , false
                                );
                        }
                    }
                    break;
                // Same as the PRODUCT case, but it lists groups of type POOL.
                case FormConnectorEnum.DRINK_ARTICLE_BEVERAGE_GROUP:
                    if (dataLoader.GetDrinkArticleGroupsCtl() != null)
                    {
                        foreach (DrinkArticleGroup drinkArticleGroup in dataLoader.GetDrinkArticleGroupsCtl().GetReservoir()
                            .GetSmartProducts(DrinkArticleGroupTypeEnum.POOL).Where(x => x != null))
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , drinkArticleGroup
                                , showTreeNodeState
                                , false
                                );
                        }
                    }
                    break;
                // These kinds deliberately get no buttons, so the menu is left as it was.
                case FormConnectorEnum.KEYS_AND_USER:
                case FormConnectorEnum.KEY_CODES:
                case FormConnectorEnum.DRINK_ARTICLE:
                    break;

                case FormConnectorEnum.ARTICLE_KNOWN:
                    foreach (DrinkArticle drinkArticle in dataLoader.GetDrinkArticleCtl().GetReservoir().GetSmartProducts(DrinkArticleTypeEnum.KNOWN))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , drinkArticle
                            , showTreeNodeState
                            , false);
                    }
                    break;

                // Lists UNKNOWN and NOT_ASSIGNED articles together through the controller, not
                // through the reservoir directly.
                case FormConnectorEnum.ARTICLE_UNKNOWN:
                    foreach (DrinkArticle drinkArticle in dataLoader.GetDrinkArticleCtl().GetDrinkArticles(new DrinkArticleTypeEnum[] { DrinkArticleTypeEnum.UNKNOWN, DrinkArticleTypeEnum.NOT_ASSIGNED }))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , drinkArticle
                            , showTreeNodeState
                            , false);
                    }
                    break;

                case FormConnectorEnum.ARTICLE_IGNORED:
                    foreach (DrinkArticle drinkArticle in dataLoader.GetDrinkArticleCtl().GetReservoir().GetSmartProducts(DrinkArticleTypeEnum.IGNORED))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , drinkArticle
                            , showTreeNodeState
                            , false);
                    }
                    break;

                // Combines all four article types in a single query, so one menu covers every
                // article.
                case FormConnectorEnum.ARTICLE_ALL:
                    foreach (DrinkArticle drinkArticle in dataLoader.GetDrinkArticleCtl().GetDrinkArticles(new DrinkArticleTypeEnum[] {
                        DrinkArticleTypeEnum.UNKNOWN,
                        DrinkArticleTypeEnum.KNOWN,
                        DrinkArticleTypeEnum.NOT_ASSIGNED,
                        DrinkArticleTypeEnum.IGNORED}))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , drinkArticle
                            , showTreeNodeState
                            , false);
                    }
                    break;

                case FormConnectorEnum.USER:
                    // Only the DEVELOPMENT user level lists the whole user reservoir. Other levels
                    // get only what GetUserToEdit returns.
                    if (ObsaTraConfig.Instance.GetSscUserLevel() == SscUserLevel.DEVELOPMENT)
                    {
                        foreach (Model.Data.User user in dataLoader.GetUserCtl().GetReservoir().GetSmartProducts())
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , user
                                , showTreeNodeState
                                , false);
                        }
                    }
                    else
                    {
                        foreach (Model.Data.User user in dataLoader.GetUserCtl().GetUserToEdit())
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , user
                                , showTreeNodeState
                                , false);
                        }
                    }
                    break;

                case FormConnectorEnum.USER_GROUPS:
                    // At DEVELOPMENT level, every group in the reservoir is listed. Other levels
                    // list GetUserGroup(true) first. GetUserGroup(false) is added after that only
                    // if a lock group controller exists.
                    if (ObsaTraConfig.Instance.GetSscUserLevel() == SscUserLevel.DEVELOPMENT)
                    {                        
                        foreach (UserGroup userGroup in dataLoader.GetUserGroupCtl().GetReservoir().GetSmartProducts())
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , userGroup
                                , showTreeNodeState
                                , false);
                        }
                    }
                    else
                    {
                        foreach (UserGroup userGroup in dataLoader.GetUserGroupCtl().GetUserGroup(true))
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , userGroup
                                , showTreeNodeState
                                , false);
                        }

                        if (dataLoader.GetLockGroupCtl() != null)
                        {
                            foreach (UserGroup userGroup in dataLoader.GetUserGroupCtl().GetUserGroup(false))
                            {
                                AddButtonToMenue(sscButtonMenue
                                    , myConnector
                                    , userGroup
                                    , showTreeNodeState
                                    , false);
                            }
                        }
                    }
                    break;

                // Like the mail cases, these read the connector's generic reservoir with 0.
                case FormConnectorEnum.LOCK_GROUP:
                case FormConnectorEnum.AUTOCLEANING_PROGRAM:
                    foreach (var smartProduct in myConnector.MySmartProductCtl.GetSmartReservoir().GetSmartProducts(0))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , smartProduct
                            , showTreeNodeState
                            , false
                            );
                    }
                    break;
            }
        }

        /// <summary>
        /// Cases read the objects of the given moduleNr unless noted otherwise. showAllOfDomain is
        /// passed on to every button and is applied in DoAddButtonToMenue.
        /// </summary>
        internal static void FillModuleData(SscButtonMenue sscButtonMenue, FormConnector myConnector, short moduleNr, ShowTreeNodeState showTreeNodeState, bool showAllOfDomain)
        {
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            switch (myConnector.FormConnectorEnum)
            {
                case FormConnectorEnum.EMPTY_INDICATOR:
                    // Besides the module number, the domain setting from ObsaTraConfig is passed
                    // to the reservoir query.
                    foreach (EmptyIndicator emptyIndicator in dataLoader.GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(moduleNr, ObsaTraConfig.Instance.GetShowElementsOfDomain()))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , emptyIndicator
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.SIDE_UP_STATION:
                    foreach (SideUpStation sideUpStation in dataLoader.GetSideUpStationCtl().GetReservoir().GetSmartProducts(moduleNr))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , sideUpStation
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.TAP_START_VENTING:
                    foreach (TapStartVenting tapStartVenting in dataLoader.GetTapStartVentingCtl().GetReservoir().GetSmartProducts(moduleNr))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , tapStartVenting
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.PRESSURE_CONTROLLER:
                    // Only controllers whose Type MuxPressureController.IsVisibleInMenu accepts
                    // get a button.
                    foreach (PressureController pressureController in dataLoader.GetPressureControllerCtl().GetReservoir().GetSmartProducts(moduleNr)
                        .Where(pc => Model.Mux.MuxPressureController.IsVisibleInMenu(pc.Type)))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , pressureController
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.CAN_NODE_NO_DISPLAY:
                    // Each CAN node is shown through its circuit board when GetCircuitBoard finds
                    // one, and as the bare node otherwise.
                    foreach (CanNode canNode in dataLoader.GetCanNodeCtl().GetReservoir().GetSmartProducts(moduleNr, false))
                    {
                        var circuitBoard = dataLoader.GetCircuitBoardCtl().GetCircuitBoard(canNode, true);
                        if(circuitBoard != null)
                        {
                            var button = AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , circuitBoard
                                , showTreeNodeState
                                , showAllOfDomain);
                            // The button is null when validation or domain filtering dropped it.
                            // Only a kept, terminated board gets the termination icon on its right
                            // side.
                            if (button != null && dataLoader.GetCircuitBoardCtl().IsTerminated(circuitBoard) == true)
                            {
                                button.SetPictureBoxLayoutInfo(Resources.Terminierung_On_16px, System.Drawing.ContentAlignment.MiddleRight);
                            }
                        }
                        else
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , canNode
                                , showTreeNodeState
                                , showAllOfDomain);
                        }
                    }
                    break;

                case FormConnectorEnum.FLOW_COUNTER:
                    foreach (FlowCounter flowCounter in dataLoader.GetFlowCounterCtl().GetReservoir().GetSmartProducts(moduleNr))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , flowCounter
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.CAN_NODE_ONLY_DISPLAY:
                    foreach (CanNode canNode in dataLoader.GetCanNodeCtl().GetReservoir().GetSmartProducts(moduleNr, true))
                    {
                        var button = AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , canNode
                            , showTreeNodeState
                            , showAllOfDomain);
                        // Here the termination check is made on the CAN node itself, since no
                        // circuit board is looked up.
                        if (button != null && dataLoader.GetCircuitBoardCtl().IsTerminated(canNode) == true)
                        {
                            button.SetPictureBoxLayoutInfo(Resources.Terminierung_On_16px, System.Drawing.ContentAlignment.MiddleRight);
                        }
                    }
                    break;

                case FormConnectorEnum.DEVICES:
                // Both device kinds share one device list for the module.
                case FormConnectorEnum.DEVICES_KEY:
                    foreach (Device device in dataLoader.GetDeviceCtl().GetDevives(moduleNr))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , device
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.RCS_PRODUCT:
                    // The article list is loaded for the factory's active module, not for the
                    // moduleNr argument.
                    foreach (RcdArticle rcdArticle in dataLoader.GetRcdArticleCtl().LoadRcdArticles(DataLoaderFactory.Instance.GetActiveModuleNr()))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , rcdArticle
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.CODE_CAP_KEY:
                    // The list comes from CrtFirstOfCodeCapKeys, which takes no module number.
                    foreach (CodeCapKey codeCapKey in dataLoader.GetCodeCapKeyCtl().CrtFirstOfCodeCapKeys())
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , codeCapKey
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.ULTRALIGHT_TEMPLATE_EDITOR:
                    // A new UltraLightCtl builds the layout for moduleNr. Each page gets its data
                    // through SetPageData before its button is added.
                    var ultraLightLayout = new UltraLightCtl();

                    foreach (UltraLightPageSmartProduct illuCoreAppTextTemplatePageSmartProduct in ultraLightLayout.CreateLayout(moduleNr).GetPagesAsSmartProduct(moduleNr, false))
                    {
                        ultraLightLayout.SetPageData(illuCoreAppTextTemplatePageSmartProduct);
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , illuCoreAppTextTemplatePageSmartProduct
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                case FormConnectorEnum.SELFSERVICE_REMOTE_POINT:
                    // From major version 63 on, the reservoir is queried with 0, which the inline
                    // comment calls all modules. Older versions query only moduleNr. Each branch
                    // ends with its own break.
                    if(DataLoaderFactory.Instance.GetMajorVersion() >= 63)
                    {
                        //show products of all modules
                        foreach (var smartProduct in myConnector.MySmartProductCtl.GetSmartReservoir().GetSmartProducts(0))
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , smartProduct
                                , showTreeNodeState
                                , showAllOfDomain
                                );
                        }
                        break;
                    }
                    else
                    {
                        //show products of one module
                        foreach (var smartProduct in myConnector.MySmartProductCtl.GetSmartReservoir().GetSmartProducts(moduleNr))
                        {
                            AddButtonToMenue(sscButtonMenue
                                , myConnector
                                , smartProduct
                                , showTreeNodeState
                                , showAllOfDomain
                                );
                        }
                        break;
                    }

                case FormConnectorEnum.GENERAL_CARGO:
                    // Only scales whose Mode is GENERAL_CARGO are listed.
                    foreach (Scale scale in dataLoader.GetScaleCtl().GetReservoir().GetSmartProducts(moduleNr).Where(x => x.Mode == ScaleModeEnum.GENERAL_CARGO))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , scale
                            , showTreeNodeState
                            , showAllOfDomain);
                    }
                    break;

                default:
                    // Kinds without a case of their own fall back to the connector's generic
                    // reservoir for this module.
                    foreach (var smartProduct in myConnector.MySmartProductCtl.GetSmartReservoir().GetSmartProducts(moduleNr))
                    {
                        AddButtonToMenue(sscButtonMenue
                            , myConnector
                            , smartProduct
                            , showTreeNodeState
                            , showAllOfDomain
                            );
                    }
                    break;
            }
        }

        /// <summary>
        /// Erstellt den entsprechenden verzweigten Buttons
        /// </summary>
        private static SscButton AddButtonToMenue(SscButtonMenue sscButtonMenue
            , FormConnector myConnector
            , SmartProduct smartProduct
            , ShowTreeNodeState showTreeNodeState
            , bool showAllOfDomain)
        {
            // In ALL state, no validation is run and every object goes on to the domain check.
            // Otherwise a fresh message container collects the validator's results for this object
            // alone. If SscValidator is null, the container stays empty, all three flags are
            // false, and the object is dropped. For example, in ERROR state an object with only a
            // warning gives hasError false, so null is returned.
            if(ShowTreeNodeState.ALL == showTreeNodeState)
            {
                return DoAddButtonToMenue(sscButtonMenue, myConnector, smartProduct, showAllOfDomain);
            }
            else
            {
                var container = new SscMessageContainer("");
                myConnector.SscValidator?.Validate(smartProduct, container);
                if(ShouldShow(showTreeNodeState,container.HasWarning(), container.HasError(), container.HasInfo()) == true)
                {
                    return DoAddButtonToMenue(sscButtonMenue, myConnector, smartProduct, showAllOfDomain);
                }
            }
            return null;
        }

        /// <summary>
        /// Zeigen wir den Node an? Wenn er den Zustand hat, auf den wir testen.
        /// </summary>
        private static bool ShouldShow(ShowTreeNodeState showTreeNodeState, bool hasWarning, bool hasError, bool hasInfo)
        {
            // Each filter state checks exactly one flag. Any other state, including ALL (which is
            // handled before this call), returns false.
            switch (showTreeNodeState)
            {
                case ShowTreeNodeState.WARING:
                    return hasWarning;
                case ShowTreeNodeState.ERROR:
                    return hasError;
                case ShowTreeNodeState.INFO:
                    return hasInfo;
                default:
                    return false;
            }
        }
        private static SscButton DoAddButtonToMenue(SscButtonMenue sscButtonMenue
            , FormConnector myConnector
            , SmartProduct smartProduct
            , bool showAllOfDomain)
        {
            // When showAllOfDomain is true, objects whose lead module check fails are skipped and
            // null is returned. When it is false, every object gets a button.
            if (showAllOfDomain == true && DataLoaderFactory.Instance.GetDataLoader().GetDomainManager().IsLeadModuleOf(smartProduct) == false)
            {
                return null;
            }
            else
            {
                // The child connector is built from the parent connector, its enum, the object and
                // the menu. AddSscButton's result is returned so callers can add icons to the new
                // button.
                FormConnector formConnector = FormConnector.CreateFormConnector(myConnector, myConnector.FormConnectorEnum, smartProduct, sscButtonMenue);
                return sscButtonMenue.AddSscButton(formConnector, smartProduct);
            }
        }

    }
}
