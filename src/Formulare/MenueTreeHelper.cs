using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Builds the navigation: a tree of FormConnectors (groups with their pages), filtered by the
    /// login level and the visibility stored in ObsaTraConfig, and shows it in a TreeView.
    /// </summary>
    public class MenueTreeHelper
    {
        private readonly short activeModuleNr;
        private readonly List<FormConnector> formConnectors = new List<FormConnector>();

        private static readonly (FormConnectorEnum group, FormConnectorEnum[] pages)[] menueTree =
        {
            (FormConnectorEnum.CONFIGURATION, new[]
            {
                FormConnectorEnum.BASIC_SETTINGS,
                FormConnectorEnum.COMPOSITE_SETTINGS,
                FormConnectorEnum.KEY_BEHAVIOR,
                FormConnectorEnum.TABLE_SETTINGS,
                FormConnectorEnum.BON_PRINT,
                FormConnectorEnum.DISPLAY_SETTINGS,
                FormConnectorEnum.ILLUMINATION,
                FormConnectorEnum.SYSTEM_IMAGES,
                FormConnectorEnum.MODULE_DOMAIN_RELATION,
                FormConnectorEnum.CAN_DOMAIN_NAME,
            }),
            (FormConnectorEnum.COMMON, new[]
            {
                FormConnectorEnum.GLOBAL_LOCKS,
                FormConnectorEnum.LOCK_GROUP,
                FormConnectorEnum.WAITER_LOCKS,
                FormConnectorEnum.USER_SETTINGS,
                FormConnectorEnum.TIME_LIMITS,
                FormConnectorEnum.ACCOUNTING_PERIODS,
                FormConnectorEnum.BILLING_SETTINGS,
                FormConnectorEnum.LOCATION_SETTINGS,
                FormConnectorEnum.CURRENCY,
                FormConnectorEnum.MAIL_ACCOUNT,
                FormConnectorEnum.MAIL_RECIPIENT,
            }),
            (FormConnectorEnum.DEVICES, new[]
            {
                FormConnectorEnum.DEVICES_KEY,
                FormConnectorEnum.CASHES,
                FormConnectorEnum.PRINTER,
                FormConnectorEnum.SCANNER,
                FormConnectorEnum.CODE_CAP,
                FormConnectorEnum.CODE_CAP_KEY,
                FormConnectorEnum.PORTIONING,
                FormConnectorEnum.TILTING_STATION,
                FormConnectorEnum.SELFSERVICE_POINT,
                FormConnectorEnum.SELFSERVICE_REMOTE_POINT,
            }),
            (FormConnectorEnum.SYSTEM_COMPONENTS, new[]
            {
                FormConnectorEnum.CAN_DOMAIN_ENTITYS,
                FormConnectorEnum.CAN_NODE_NO_DISPLAY,
                FormConnectorEnum.CAN_NODE_ONLY_DISPLAY,
                FormConnectorEnum.CAN_NODE_TEMP_SENSOR,
                FormConnectorEnum.CAN_NODE_SENSOR,
                FormConnectorEnum.CAN_NODE_FAILURE_SENSOR,
                FormConnectorEnum.VALVES_AND_TAPS,
                FormConnectorEnum.FLOW_COUNTER,
                FormConnectorEnum.EMPTY_INDICATOR,
                FormConnectorEnum.PRESSURE_CONTROLLER,
                FormConnectorEnum.TAPPOOL,
                FormConnectorEnum.BEVERAGE_LINES,
                FormConnectorEnum.SIDE_UP_STATION,
                FormConnectorEnum.TAP_START_VENTING,
                FormConnectorEnum.SCALES,
                FormConnectorEnum.SCALE_DOORS,
                FormConnectorEnum.SCALE_DOOR_SENSORS,
                FormConnectorEnum.AUTOCLEANING_CONFIG,
                FormConnectorEnum.AUTOCLEANING_PROGRAM,
            }),
            (FormConnectorEnum.DRINK_ARTICLE, new[]
            {
                FormConnectorEnum.ARTICLE_KNOWN,
                FormConnectorEnum.ARTICLE_UNKNOWN,
                FormConnectorEnum.ARTICLE_IGNORED,
                FormConnectorEnum.ARTICLE_ALL,
                FormConnectorEnum.ARTICLE_TABLE,
                FormConnectorEnum.ARTICLE_IMAGE_GALERY,
                FormConnectorEnum.DRINK_ARTICLE_GROUP_PRODUCT,
                FormConnectorEnum.DRINK_ARTICLE_BEVERAGE_GROUP,
                FormConnectorEnum.GENERAL_CARGO,
                FormConnectorEnum.OPEN_CARGO,
                FormConnectorEnum.RCS_PRODUCT,
            }),
            (FormConnectorEnum.KEYS_AND_USER, new[]
            {
                FormConnectorEnum.PRODUCT_KEY_LIST,
                FormConnectorEnum.ULTRALIGHT_TEMPLATE_EDITOR,
                FormConnectorEnum.KEY_CODES,
                FormConnectorEnum.USER,
                FormConnectorEnum.USER_GROUPS,
            }),
        };

        public MenueTreeHelper(short activeModuleNr)
        {
            this.activeModuleNr = activeModuleNr;
        }

        public List<FormConnector> GetFormConnectors()
        {
            return formConnectors;
        }

        /// <summary>
        /// Creates the connectors of every entry the login level may see. An entry is shown when
        /// ObsaTraConfig says so (ShowAnyway) or when the level reaches the entry's visible level.
        /// </summary>
        public void CrtFormConnectorTree(SscUserLevel sscUserLevel)
        {
            formConnectors.Clear();
            foreach (var (group, pages) in menueTree)
            {
                FormConnector groupConnector = CrtFormConnector(group);
                foreach (FormConnectorEnum page in pages)
                {
                    if (IsVisible(page, sscUserLevel))
                    {
                        groupConnector.AddTreeChild(CrtFormConnector(page));
                    }
                }
                if (groupConnector.TreeChilds.Count > 0 || IsVisible(group, sscUserLevel))
                {
                    formConnectors.Add(groupConnector);
                }
            }
        }

        /// <summary>
        /// Pages of the global settings show the one "default" record; all other entries are keyed
        /// by the active module (its Module record).
        /// </summary>
        private FormConnector CrtFormConnector(FormConnectorEnum formConnectorEnum)
        {
            switch (formConnectorEnum)
            {
                case FormConnectorEnum.CURRENCY:
                case FormConnectorEnum.USER_SETTINGS:
                case FormConnectorEnum.TIME_LIMITS:
                case FormConnectorEnum.LOCATION_SETTINGS:
                case FormConnectorEnum.BILLING_SETTINGS:
                case FormConnectorEnum.ACCOUNTING_PERIODS:
                    return new FormConnector(formConnectorEnum, new DBKey("default"));
                default:
                    return new FormConnector(formConnectorEnum, new DBKey(activeModuleNr, activeModuleNr));
            }
        }

        private static bool IsVisible(FormConnectorEnum formConnectorEnum, SscUserLevel sscUserLevel)
        {
            ObsaTraConfig obsaTraConfig = ObsaTraConfig.Instance;
            return sscUserLevel == SscUserLevel.DEVELOPMENT
                || obsaTraConfig.ShowAnyway(formConnectorEnum)
                || (int)sscUserLevel >= obsaTraConfig.GetLevelVisible(formConnectorEnum);
        }

        /// <summary>
        /// Shows the connectors as tree nodes (Tag = FormConnector). With a quality filter other
        /// than ALL only the entries whose records have messages of that kind are shown.
        /// </summary>
        public void FormConnectorToTreeNode(TreeView treeView, ShowTreeNodeState showTreeNodeState)
        {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            foreach (FormConnector formConnector in formConnectors)
            {
                TreeNode treeNode = CrtTreeNode(treeView, formConnector, showTreeNodeState);
                if (treeNode != null)
                {
                    treeView.Nodes.Add(treeNode);
                }
            }
            treeView.EndUpdate();
        }

        private TreeNode CrtTreeNode(TreeView treeView, FormConnector formConnector, ShowTreeNodeState showTreeNodeState)
        {
            TreeNode treeNode = new TreeNode(formConnector.Text)
            {
                Name = formConnector.FormConnectorEnum.ToString(),
                Tag = formConnector,
            };
            if (treeView.ImageList != null)
            {
                string imageKey = formConnector.FormConnectorEnum.ToString();
                if (!treeView.ImageList.Images.ContainsKey(imageKey))
                {
                    treeView.ImageList.Images.Add(imageKey, formConnector.MyImage);
                }
                treeNode.ImageKey = imageKey;
                treeNode.SelectedImageKey = imageKey;
                treeNode.ImageIndex = treeView.ImageList.Images.IndexOfKey(imageKey);
            }
            formConnector.SetTreeNode(treeNode);

            foreach (FormConnector child in formConnector.TreeChilds)
            {
                TreeNode childNode = CrtTreeNode(treeView, child, showTreeNodeState);
                if (childNode != null)
                {
                    treeNode.Nodes.Add(childNode);
                }
            }

            if (showTreeNodeState != ShowTreeNodeState.ALL && treeNode.Nodes.Count == 0 && !HasState(formConnector, showTreeNodeState))
            {
                return null;
            }
            return treeNode;
        }

        private static bool HasState(FormConnector formConnector, ShowTreeNodeState showTreeNodeState)
        {
            switch (showTreeNodeState)
            {
                case ShowTreeNodeState.INFO:
                    return formConnector.HasInfo(true);
                case ShowTreeNodeState.WARING:
                    return formConnector.HasWarning(true);
                case ShowTreeNodeState.ERROR:
                    return formConnector.HasError(true);
                default:
                    return true;
            }
        }
    }
}
