using System.Collections.Generic;
using ObsaTra.DataManager;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.Stammdaten;
using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        /// <summary>
        /// Entries whose button menu lists module-independent records (the cases of
        /// SscButtonMenueContentProvider.FillGlobalData).
        /// </summary>
        private static readonly HashSet<FormConnectorEnum> globalDataEntries = new HashSet<FormConnectorEnum>
        {
            FormConnectorEnum.MAIL_ACCOUNT,
            FormConnectorEnum.MAIL_RECIPIENT,
            FormConnectorEnum.CAN_DOMAIN_NAME,
            FormConnectorEnum.DRINK_ARTICLE_GROUP_PRODUCT,
            FormConnectorEnum.DRINK_ARTICLE_BEVERAGE_GROUP,
            FormConnectorEnum.KEYS_AND_USER,
            FormConnectorEnum.KEY_CODES,
            FormConnectorEnum.DRINK_ARTICLE,
            FormConnectorEnum.ARTICLE_KNOWN,
            FormConnectorEnum.ARTICLE_UNKNOWN,
            FormConnectorEnum.ARTICLE_IGNORED,
            FormConnectorEnum.ARTICLE_ALL,
            FormConnectorEnum.USER,
            FormConnectorEnum.USER_GROUPS,
            FormConnectorEnum.LOCK_GROUP,
            FormConnectorEnum.AUTOCLEANING_PROGRAM,
        };

        /// <summary>
        /// Hangs the button menu on the entry and fills it with one button per record the entry
        /// lists; each record's connector is validated as it is made.
        /// </summary>
        private static void FillButtonMenue(FormConnector formConnector, SscButtonMenue sscButtonMenue, ShowTreeNodeState showTreeNodeState)
        {
            formConnector.ResetButtonMenue(sscButtonMenue);
            if (globalDataEntries.Contains(formConnector.FormConnectorEnum))
            {
                SscButtonMenueContentProvider.FillGlobalData(sscButtonMenue, formConnector, showTreeNodeState);
            }
            else
            {
                SscButtonMenueContentProvider.FillModuleData(sscButtonMenue, formConnector, DataLoaderFactory.Instance.GetActiveModuleNr(), showTreeNodeState, false);
            }
        }

        partial void CreateUserControl(FormConnector formConnector, ref SmartUserControl smartUserControl, ref SscButtonMenue sscButtonMenue)
        {
            ShowTreeNodeState showTreeNodeState = qualityTools.GetShowTreeNodeState();
            if (!UserControlFactory.RequiresButtonMenue(formConnector.FormConnectorEnum))
            {
                smartUserControl = UserControlFactory.CreateOnePageUserControl(formConnector, this, showTreeNodeState);
                return;
            }

            sscButtonMenue = new SscButtonMenue(formConnector.FormConnectorEnum.ToString());
            FillButtonMenue(formConnector, sscButtonMenue, showTreeNodeState);
            formConnector.ShowButtonMenue = true;
            sscButtonMenue.SortAndDisplayButtonMenue();

            FormConnector firstConnector = sscButtonMenue.GetFirstConnector()
                ?? FormConnector.CreateFormConnector(formConnector, formConnector.FormConnectorEnum, null, sscButtonMenue);
            smartUserControl = UserControlFactory.CreateButtonMenueUserControl(firstConnector, this);
            sscButtonMenue.SetUserControl(smartUserControl);
        }

        partial void RebuildProductKeyList()
        {
            (actUserControl as UcProductKeyList)?.DoRebuild();
        }
    }
}
