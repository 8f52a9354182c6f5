using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Validater;
using ObsaTra.Properties;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Links a navigation entry (tree node) or one record of a button menu with the page that shows
    /// it: which kind of page (FormConnectorEnum), which record (DBKey), its controller and
    /// validator, its button and the tree node it hangs on.
    /// </summary>
    public partial class FormConnector
    {
        private FormConnector parent;
        private TreeNode treeNode;
        private SmartProduct smartProductPreset;
        private SscMessageContainer sscMessageContainer;

        public FormConnectorEnum FormConnectorEnum { get; private set; }
        public DBKey DBKey { get; set; }
        public SmartProductCtl MySmartProductCtl { get; private set; }
        public SscValidator SscValidator { get; set; }
        public FormConnectorStateEnum State { get; set; }
        public SscButton SscButton { get; set; }
        public SscButtonMenue SscButtonMenue { get; private set; }
        public bool ShowButtonMenue { get; set; }
        public List<FormConnector> TreeChilds { get; } = new List<FormConnector>();

        public FormConnector(FormConnectorEnum formConnectorEnum) : this(formConnectorEnum, null, null, null)
        {
        }

        public FormConnector(FormConnectorEnum formConnectorEnum, DBKey dBKey) : this(formConnectorEnum, dBKey, null, null)
        {
        }

        public FormConnector(FormConnectorEnum formConnectorEnum, DBKey dBKey, SmartProductCtl smartProductCtl) : this(formConnectorEnum, dBKey, null, smartProductCtl)
        {
        }

        public FormConnector(FormConnectorEnum formConnectorEnum, DBKey dBKey, SscValidator sscValidator, SmartProductCtl smartProductCtl)
        {
            FormConnectorEnum = formConnectorEnum;
            DBKey = dBKey;
            SscValidator = sscValidator;
            MySmartProductCtl = smartProductCtl;
            State = FormConnectorStateEnum.Ok;
            InitFromFormConnectorEnum();
        }

        /// <summary>
        /// Sets controller and validator that belong to the FormConnectorEnum where none was given.
        /// </summary>
        partial void InitFromFormConnectorEnum();

        /// <summary>
        /// Connector of one record in the button menu of a navigation entry.
        /// </summary>
        public static FormConnector CreateFormConnector(FormConnector parent, FormConnectorEnum formConnectorEnum, SmartProduct smartProduct, SscButtonMenue sscButtonMenue)
        {
            FormConnector formConnector = new FormConnector(formConnectorEnum, smartProduct?.DBKey, parent?.SscValidator, parent?.MySmartProductCtl)
            {
                parent = parent,
                SscButtonMenue = sscButtonMenue,
                smartProductPreset = smartProduct,
            };
            formConnector.ValidateSmartProduct(smartProduct);
            return formConnector;
        }

        /// <summary>
        /// Translated name of the entry; without a translation the enum name as words.
        /// </summary>
        public string Text
        {
            get
            {
                string text = Util.EnumTranslate(FormConnectorEnum);
                if (text != FormConnectorEnum.ToString()) return text;
                text = text.Replace('_', ' ').ToLower();
                return char.ToUpper(text[0]) + text.Substring(1);
            }
        }

        public string WikiPage
        {
            get { return Text; }
        }

        public Image MyImage
        {
            get
            {
                switch (FormConnectorEnum)
                {
                    case FormConnectorEnum.DEVICES:
                    case FormConnectorEnum.DEVICES_KEY:
                        return Resources.Device_On_16px;
                    case FormConnectorEnum.SCALES:
                    case FormConnectorEnum.SCALE_DOORS:
                    case FormConnectorEnum.SCALE_DOOR_SENSORS:
                        return Resources.Scale_On_16px;
                    case FormConnectorEnum.PORTIONING:
                        return Resources.Pourer_On_16px;
                    case FormConnectorEnum.CAN_NODE_NO_DISPLAY:
                    case FormConnectorEnum.CAN_NODE_ONLY_DISPLAY:
                        return Resources.Circuitboard_On_16px;
                    case FormConnectorEnum.USER:
                    case FormConnectorEnum.USER_GROUPS:
                        return Resources.Personal_On_16px;
                    case FormConnectorEnum.PRODUCT_KEY_LIST:
                        return Resources.Zapftaste_On_16px;
                    default:
                        return Resources.folder_16px;
                }
            }
        }

        public string GetTreeNodeText()
        {
            return treeNode?.Text ?? parent?.GetTreeNodeText() ?? Text;
        }

        public FormConnector GetParent()
        {
            return parent;
        }

        internal void AddTreeChild(FormConnector child)
        {
            child.parent = this;
            TreeChilds.Add(child);
        }

        public void SetTreeNode(TreeNode treeNode)
        {
            this.treeNode = treeNode;
        }

        public TreeView GetTreeView()
        {
            return treeNode?.TreeView ?? parent?.GetTreeView();
        }

        public bool DBKeyIsEmpty()
        {
            return DBKey == null || DBKey.IsEmpty;
        }

        public void SetSmartProductPreset(SmartProduct smartProduct)
        {
            smartProductPreset = smartProduct;
        }

        public SmartProduct GetSmartProductPreset()
        {
            return smartProductPreset;
        }

        public void Validate(SmartProduct smartProduct, SscMessageContainer container)
        {
            SscValidator?.Validate(smartProduct, container);
        }

        private void ValidateSmartProduct(SmartProduct smartProduct)
        {
            sscMessageContainer = new SscMessageContainer("");
            if (smartProduct != null)
            {
                Validate(smartProduct, sscMessageContainer);
            }
        }

        public SscMessageContainer GetMessageContainer()
        {
            if (sscMessageContainer == null)
            {
                ValidateSmartProduct(smartProductPreset);
            }
            return sscMessageContainer;
        }

        /// <summary>
        /// Takes the saved record: validates it again and refreshes its button and the tree node.
        /// </summary>
        public void Update(SmartProduct smartProduct)
        {
            if (smartProduct == null) return;

            smartProductPreset = smartProduct;
            ValidateSmartProduct(smartProduct);
            if (SscButtonMenue != null && SscButton != null)
            {
                SscMessageContainer errors = sscMessageContainer;
                SscButtonMenue.UpdateSscButton(smartProduct, ref errors);
            }
            (parent ?? this).ValidateTreeNode();
        }

        public bool HasInfo(bool withChilds)
        {
            return HasState(withChilds, c => c.HasInfo());
        }

        public bool HasWarning(bool withChilds)
        {
            return HasState(withChilds, c => c.HasWarning());
        }

        public bool HasError(bool withChilds)
        {
            return HasState(withChilds, c => c.HasError());
        }

        private bool HasState(bool withChilds, System.Func<SscMessageContainer, bool> test)
        {
            if (test(GetMessageContainer())) return true;
            if (!withChilds) return false;

            if (SscButtonMenue != null)
            {
                foreach (SscButton sscButton in SscButtonMenue.GetButtons())
                {
                    if (sscButton.FormConnector != null && sscButton.FormConnector != this && test(sscButton.FormConnector.GetMessageContainer())) return true;
                }
            }
            foreach (FormConnector child in TreeChilds)
            {
                if (child.HasState(true, test)) return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the worst message state of this entry and its records as the tree node's colour.
        /// </summary>
        public void ValidateTreeNode()
        {
            if (treeNode == null) return;

            if (HasError(true))
            {
                treeNode.ForeColor = Color.Red;
            }
            else if (HasWarning(true))
            {
                treeNode.ForeColor = Color.DarkOrange;
            }
            else if (HasInfo(true))
            {
                treeNode.ForeColor = Color.RoyalBlue;
            }
            else
            {
                treeNode.ForeColor = Color.Empty;
            }
            parent?.ValidateTreeNode();
        }

        public void ResetButtonMenue(SscButtonMenue sscButtonMenue)
        {
            sscButtonMenue?.RemoveSscButtons();
            SscButtonMenue = sscButtonMenue;
            SscButton = null;
        }

        public SscButton AddNewSscButton(FormConnector parentConnector, SmartProduct smartProduct)
        {
            if (parentConnector?.SscButtonMenue == null || smartProduct == null) return null;

            FormConnector formConnector = CreateFormConnector(parentConnector, parentConnector.FormConnectorEnum, smartProduct, parentConnector.SscButtonMenue);
            SscButton sscButton = parentConnector.SscButtonMenue.AddSscButton(formConnector, smartProduct);
            parentConnector.ValidateTreeNode();
            return sscButton;
        }

        public void SortAndDisplayButtonMenue()
        {
            SscButtonMenue?.SortAndDisplayButtonMenue();
        }

        public SscButton SetFocusedButton(SscButton sscButton)
        {
            if (SscButtonMenue == null || sscButton == null) return null;

            SscButtonMenue.SelectSscButton(sscButton);
            return SscButtonMenue.SetFocusedButton(sscButton);
        }

        public void RemoveSscButton(SscButton sscButton)
        {
            SscButtonMenue?.RemoveSscButton(sscButton);
        }

        /// <summary>
        /// After a record was removed: selects the neighbouring button. False when there is none.
        /// </summary>
        public bool SetNextOrPrevButton(SscButton sscButton, bool checkVisible = false)
        {
            if (SscButtonMenue == null || sscButton == null) return false;

            SscButton next = SscButtonMenue.FindNextOrPrev(sscButton, checkVisible);
            SscButtonMenue.SortAndDisplayButtonMenue();
            if (next == null || next == sscButton) return false;

            SscButtonMenue.SelectSscButton(next);
            SscButtonMenue.SetFocusedButton(next);
            return true;
        }

        public override string ToString()
        {
            return FormConnectorEnum + " " + (DBKey != null ? DBKey.ToString() : "-");
        }
    }
}
