using ObsaTra;
using ObsaTra.DataManager;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
	public class UcDomainCanNodeEntitys : SmartUserControl
	{
		/// <summary>
		/// Wraps a CanNode so it can be shown as a button like any other SmartCanAddress. Every
		/// text getter falls back to the error text when no node has been set.
		/// </summary>
		private class CanNodeInfo : SmartCanAddress
		{
			/// <summary>
			/// Builds the label text: the main module gets its own text, and any other node shows
			/// its bus id in brackets before its description, for example bus id 5 with description
			/// "Pump" gives "(5) Pump".
			/// </summary>
			public string DisplayMember
			{
				get
				{
					if (CanNode == null)
					{
						return Ausgabetexte.Error;
					}
					if (CanNode.IsMainModule())
					{
						return Ausgabetexte.Mainmodule;
					}
					return "(" + CanNode.BusId + ") " + CanNode.Description;
				}
			}

			/// <summary>
			/// Returns the error text when no node is set; for any set node the top line stays
			/// empty.
			/// </summary>
			internal override string GetTopInfo()
			{
				if (CanNode == null)
				{
					return Ausgabetexte.Error;
				}
				_ = CanNode.DoNotTouch;
				return "";
			}

			/// <summary>
			/// Nodes flagged DoNotTouch show their bus id in the middle line, and all other nodes
			/// show the "assigned" text.
			/// </summary>
			internal override string GetMiddleInfo()
			{
				if (CanNode == null)
				{
					return Ausgabetexte.Error;
				}
				if (CanNode.DoNotTouch)
				{
					return CanNode.BusId.ToString();
				}
				return Ausgabetexte.Assigned;
			}

			/// <summary>
			/// A DoNotTouch node leaves the button text empty, so only its bus id from the middle
			/// line is visible.
			/// </summary>
			internal override string GetButtonInfo()
			{
				if (CanNode == null)
				{
					return Ausgabetexte.Error;
				}
				if (CanNode.DoNotTouch)
				{
					return "";
				}
				return CanNode.DisplayMember;
			}

			/// <summary>
			/// Orders buttons by module number, then bus id. Without a node the key falls back to
			/// the wrapper's own ModuleNr with 1 as the second part.
			/// </summary>
			internal override DBKey GetSortKey()
			{
				if (CanNode != null)
				{
					return new DBKey(CanNode.ModuleNr, CanNode.BusId);
				}
				return new DBKey(ModuleNr, 1);
			}
		}

		private TableLayoutPanel ButtonPanel;

		/// <summary>
		/// Button width and height are passed to every module column, and the width also sets each
		/// column's width.
		/// </summary>
		private readonly int buttonW = 140;

		private readonly int buttonH = 50;

		/// <summary>
		/// Set by the constructor that was used. It decides whether clicks select an item and close
		/// the host form, and whether the current module's items are loaded.
		/// </summary>
		private readonly FormConnectorEnum calledByformConnectorEnum;

		private List<SscButtonMenue> SscButtonMenues;
		private EventHandler EventHandlerTest;
		private System.ComponentModel.IContainer components;
		private Panel pnlEntitys;
		private Label lblSelectType;
		private ComboBox drpSelectType;

		/// <summary>
		/// Standalone view: adds a header from the connector and keeps the type drop-down enabled,
		/// so the user can switch between entity types.
		/// </summary>
		public UcDomainCanNodeEntitys(FormConnector formConnector)
		{
			InitializeComponent();

			calledByformConnectorEnum = FormConnectorEnum.UNKNOWN;

			UcHeader ucHeader = new UcHeader(formConnector);
			ucHeader.Width = Width;
			ucHeader.Dock = DockStyle.Top;
			ucHeader.SetHeaderText(formConnector.Text);

			SetTopControl(ucHeader);
			SetFormConnector(formConnector);
			TranslateComponent();
			FillDrpSelectType();
		}

		/// <summary>
		/// Picker view: the caller's type preselects the drop-down, and the drop-down is then
		/// disabled so the list stays on that type.
		/// </summary>
		public UcDomainCanNodeEntitys(FormConnectorEnum argCalledByformConnectorEnum)
		{
			InitializeComponent();

			calledByformConnectorEnum = argCalledByformConnectorEnum;

			Dock = DockStyle.Fill;
			AutoScroll = true;

			SetFormConnector(new FormConnector(FormConnectorEnum.CAN_DOMAIN_ENTITYS, null));
			TranslateComponent();
			FillDrpSelectType();
			drpSelectType.Enabled = false;
		}

		/// <summary>
		/// Each entry's value is cast back to FormConnectorEnum when the buttons are built. An
		/// entry only yields items if that value matches a case in GetSmartCanAddressItems.
		/// </summary>
		private void FillDrpSelectType()
		{
			Selector selector = new Selector();
			selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.CAN_NODE_NO_DISPLAY), 24));
			selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.VALVES_AND_TAPS), 29));
			selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.FLOW_COUNTER), 28));
			selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.EMPTY_INDICATOR), 85));
			// Only one of the two sensor entries is offered, chosen by the loader's major version:
			// below 63 the temp sensor entry, otherwise the general sensor entry.
			if(DataLoaderFactory.Instance.GetMajorVersion() < 63)
			{
				selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.CAN_NODE_TEMP_SENSOR), 26));
			}
			else
			{
				selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.CAN_NODE_SENSOR), 93));
			}
			selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.CAN_NODE_FAILURE_SENSOR), 27));
			selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.SCALES), 31));
			selector.Add(new SelectorItem(Util.EnumTranslate(FormConnectorEnum.SCALE_DOOR_SENSORS), 88));
			drpSelectType.Items.Clear();
			drpSelectType.Items.AddRange(selector.GetSelectors());
			drpSelectType.DisplayMember = selector.DisplayMember;
			// Preselects the entry whose value equals the caller's enum as an int. When none
			// matches, as in the standalone view, it falls back to the entry with value 29.
			drpSelectType.SelectedItem = selector.GetSelectorItem((int)calledByformConnectorEnum) ?? selector.GetSelectorItem(29);
		}

		internal override void ResetData()
		{
			SetEditable(LoadData());
		}

		/// <summary>
		/// Only in picker mode does saving close the host form with OK. The chosen item is whatever
		/// a click last stored in SmartProductCompare.
		/// </summary>
		public override bool SaveData()
		{
			if (calledByformConnectorEnum == 0)
			{
				return true;
			}
			MyForm.DialogResult = DialogResult.OK;
			MyForm.Close();
			return true;
		}

		protected override bool DataValid()
		{
			return true;
		}

		/// <summary>
		/// Order matters here. The menus must exist before the panel is built, the buttons must
		/// exist before they are deselected, and the double-click handler is attached last so it
		/// reaches the freshly created buttons. Returning null means there is no single product to
		/// edit.
		/// </summary>
		protected override SmartProduct LoadData()
		{
			SscButtonMenues = CreateSscButtonMenue();
			CreateSscButtonPanel(SscButtonMenues);
			SetNothingSelected();
			SetVisible();

			EventHandlerTest = new EventHandler(SscMenueButton_DoubleClick);
			AddDoubleClick(EventHandlerTest);

			return null;
		}

		/// <summary>
		/// Double-click is switched on for each button before the handler is subscribed.
		/// </summary>
		internal void AddDoubleClick(EventHandler eventHandlerDoubleClick)
		{
			foreach (SscButtonMenue item in SscButtonMenues)
			{
				foreach (SscButton button in item.GetButtons())
				{
					button.SetDoubleClickOn();
					button.DoubleClick += eventHandlerDoubleClick;
				}
			}
		}
				
		private void SetVisible()
		{
			SetComponentVisible(false);
		}

		/// <summary>
		/// The old contents of pnlEntitys are cleared before the new table is added, so a reload
		/// does not stack layouts.
		/// </summary>
		private void CreateSscButtonPanel(List<SscButtonMenue> sscButtonMenues)
		{
			CreateButtonPanel(sscButtonMenues);

			FormUtils.ClearAndDispose(pnlEntitys.Controls);
			pnlEntitys.Controls.Add(ButtonPanel);

			foreach (SscButtonMenue sscButtonMenue in sscButtonMenues)
			{
				sscButtonMenue.Visible = true;
				sscButtonMenue.SortAndDisplayButtonMenue();
			}
		}

		/// <summary>
		/// Builds one column per module number reported by the domain manager, then places every
		/// item in the column whose name matches its module number.
		/// </summary>
		private List<SscButtonMenue> CreateSscButtonMenue()
		{
			List<SscButtonMenue> result = new List<SscButtonMenue>();

			FormConnector selectedItemformConnector = null;
			SscButtonMenue sscButtonMenue = null;
			bool loadIncActModule = calledByformConnectorEnum == FormConnectorEnum.UNKNOWN;
			// Reads the selected drop-down value and uses it as the entity type.
			FormConnectorEnum calledByDrp = (FormConnectorEnum)FormUtils.GetDrpValue(drpSelectType);

			int moduleNumber = -1;

			List<SmartCanAddress> smartCanAddresss = GetSmartCanAddressItems(loadIncActModule, calledByDrp);

			foreach (short moduleNr in GetDataLoader().GetDomainManager().GetActDomainModuleNumbers(GetActModuleNr()))
			{
				// Column names use two digits, for example module 3 becomes "03". The lookup
				// further down relies on the same format.
				SscButtonMenue sscButtonMenueModuleNr = new SscButtonMenue(moduleNr.ToString("D2"));
				sscButtonMenueModuleNr.SetButtonSize(buttonW, buttonH);
				sscButtonMenueModuleNr.SetButtonEdge(2);
				// The width is the button width plus the edges: 4 + 140 + 2 + 2 = 148.
				sscButtonMenueModuleNr.Width = 4 + buttonW + 2 + 2;
				AddButtonMenue(result, sscButtonMenueModuleNr);
			}

			foreach (SmartCanAddress smartCanAddress in smartCanAddresss)
			{
				// Each module's items get one FormConnector bound to their column.
				if(moduleNumber != smartCanAddress.ModuleNr)
				{
					moduleNumber = smartCanAddress.ModuleNr;
					foreach (var x in result)
					{
						if(x.Name.Equals(smartCanAddress.ModuleNr.ToString("D2")))
						{
							sscButtonMenue = x;
							break;
						}
					}
					selectedItemformConnector = new FormConnector(FormConnectorEnum.UNKNOWN, null);
					selectedItemformConnector.ResetButtonMenue(sscButtonMenue);
					selectedItemformConnector.ShowButtonMenue = true;
				}
				SscButton ssc = selectedItemformConnector.AddNewSscButton(selectedItemformConnector, smartCanAddress);
				// Items sharing both BusId and Number with another item are tinted LightCyan to
				// mark them.
				if(ItemIsNotUnique(smartCanAddress, smartCanAddresss))
				{
					ssc.SscButtonColor = Color.LightCyan;
				}
				// The active colour is set equal to the normal colour, so selecting a button does
				// not recolour it.
				ssc.SscButtonColorActive = ssc.SscButtonColor;
				ssc.Click += SscMenueButton_Click;
			}
			return result;
		}

		/// <summary>
		/// Scans the whole list for each item, so marking every item costs n² comparisons. Equals
		/// is used to skip the item itself, and a match needs both BusId and Number to be equal;
		/// for example, two valves with bus id 4 and number 2 both count as not unique.
		/// </summary>
		private bool ItemIsNotUnique(SmartCanAddress actItem, List<SmartCanAddress> actItems)
		{
			foreach(SmartCanAddress verlgl in actItems)
			{
				if(!verlgl.Equals(actItem))
				{
					if(verlgl.BusId.Equals(actItem.BusId))
					{
						if(verlgl.Number.Equals(actItem.Number))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Only the CAN node case sorts its items, by module and then bus id, and wraps each node
		/// in CanNodeInfo. The other cases keep the manager's order. A type without a case returns
		/// an empty list, which leaves every column empty.
		/// </summary>
		private List<SmartCanAddress> GetSmartCanAddressItems(bool loadIncActModule, FormConnectorEnum calledByDrp)
		{
			List<SmartCanAddress> result = new List<SmartCanAddress>();
			switch (calledByDrp)
			{
				case FormConnectorEnum.CAN_NODE_NO_DISPLAY:
					foreach (CanNode canNode in from x in GetDataLoader().GetDomainManager().GetDomainCanNodes(GetActModuleNr(), loadIncActModule)
						orderby x.ModuleNr, x.BusId
						select x)
					{
						SmartCanAddress item = new CanNodeInfo { ModuleNr = canNode.ModuleNr };
						((CanNodeInfo)item).SetCanNode(canNode);
						result.Add(item);
					}
					break;
				case FormConnectorEnum.VALVES_AND_TAPS:
					result.AddRange(GetDataLoader().GetDomainManager().GetDomainValves(GetActModuleNr(), loadIncActModule));
					break;
				case FormConnectorEnum.FLOW_COUNTER:
					result.AddRange(GetDataLoader().GetDomainManager().GetDomainFlowCounters(GetActModuleNr(), loadIncActModule));
					break;
				case FormConnectorEnum.EMPTY_INDICATOR:
					result.AddRange(GetDataLoader().GetDomainManager().GetDomainEmptyIndicators(GetActModuleNr(), loadIncActModule, justUnique: false));
					break;
				case FormConnectorEnum.CAN_NODE_TEMP_SENSOR:
					result.AddRange(GetDataLoader().GetDomainManager().GetDomainTempSensors(GetActModuleNr(), loadIncActModule));
					break;
				case FormConnectorEnum.CAN_NODE_SENSOR:
					result.AddRange(GetDataLoader().GetDomainManager().GetDomainCanSensors(GetActModuleNr(), loadIncActModule));
					break;
				case FormConnectorEnum.CAN_NODE_FAILURE_SENSOR:
					result.AddRange(GetDataLoader().GetDomainManager().GetDomainFailureInputSensors(GetActModuleNr(), loadIncActModule));
					break;
				case FormConnectorEnum.SCALES:
					result.AddRange(GetDataLoader().GetDomainManager().GetDomainScales(GetActModuleNr(), loadIncActModule));
					break;
				case FormConnectorEnum.SCALE_DOOR_SENSORS:
					result.AddRange(GetDataLoader().GetDomainManager().GetDomainScaleDoorSensors(GetActModuleNr(), loadIncActModule));
					break;
			}

			return result;
		}

		/// <summary>
		/// Clears the active and focus state on every button in every column, so at most one button
		/// stays marked after a click.
		/// </summary>
		private void SetNothingSelected()
		{
			foreach (SscButtonMenue sscButtonMenue in SscButtonMenues)
			{
				foreach (SscButton sscData in sscButtonMenue.GetButtons())
				{
					sscData.SetActive(false);
					sscData.SetFocus(false);
				}
			}
		}

		private void AddButtonMenue(List<SscButtonMenue> result, SscButtonMenue actSscButtonMenue)
		{
			if (actSscButtonMenue != null)
			{
				result.Add(actSscButtonMenue);
			}
		}

		/// <summary>
		/// Clicks are ignored when the stored enum is 0. Otherwise the pressed button becomes the
		/// only active one and its product is kept for SaveData.
		/// </summary>
		private void SscMenueButton_Click(object sender, EventArgs e)
		{
			if (calledByformConnectorEnum == 0)
			{
				return;
			}
			SetNothingSelected();
			SscButton sscButton = sender as SscButton;
			sscButton.SetActive(true);
			sscButton.SetFocus(true);
			SmartProductCompare = sscButton.SscButtonData.SmartProduct;
		}

		/// <summary>
		/// Stores the double-clicked product directly, then closes the host form with OK, just like
		/// SaveData does in picker mode.
		/// </summary>
		private void SscMenueButton_DoubleClick(object sender, EventArgs e)
		{
			if (calledByformConnectorEnum == 0)
			{
				return;
			}
			SscButton sscButton = sender as SscButton;
			SmartProductCompare = sscButton.SscButtonData.SmartProduct;
			Focus();
			MyForm.DialogResult = DialogResult.OK;
			MyForm.Close();
		}

		/// <summary>
		/// Builds a two-row table. Row 0 holds a module-number badge and row 1 holds that module's
		/// button column, with one table column per menu.
		/// </summary>
		private void CreateButtonPanel(List<SscButtonMenue> sscButtonMenues)
		{
			ButtonPanel = new TableLayoutPanel();
			ButtonPanel.BorderStyle = BorderStyle.None;
			ButtonPanel.Dock = DockStyle.Fill;
			ButtonPanel.Location = new Point(0, 0);
			ButtonPanel.Name = "pnlButtonMenue";
			ButtonPanel.AutoScroll = true;
			ButtonPanel.Padding = new Padding(0);
			ButtonPanel.Margin = new Padding(0);
			// The column count is one more than the number of menus, and two column styles are
			// added per menu.
			ButtonPanel.ColumnCount = sscButtonMenues.Count + 1;
			ButtonPanel.RowCount = 2;

			int counter = 0;
			foreach (SscButtonMenue sscButtonMenue in sscButtonMenues)
			{
				sscButtonMenue.BorderStyle = BorderStyle.None;

				Panel pnlModulNr = new System.Windows.Forms.Panel();
				pnlModulNr.BackgroundImage = global::ObsaTra.Properties.Resources.ActModulNr;
				pnlModulNr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
				pnlModulNr.Dock = System.Windows.Forms.DockStyle.Top;
				pnlModulNr.Location = new System.Drawing.Point(0, 0);
				pnlModulNr.Name = "pnlModulNr";
				pnlModulNr.Size = new System.Drawing.Size(45, 45);
				System.Windows.Forms.Label lblModulNr = new System.Windows.Forms.Label();
				lblModulNr.BackColor = System.Drawing.Color.Transparent;
				lblModulNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				lblModulNr.ForeColor = System.Drawing.Color.Black;
				lblModulNr.Name = "lblModulNr";
				lblModulNr.TabIndex = 2;
				// The badge shows the menu's name, which is the two-digit module number.
				lblModulNr.Text = sscButtonMenue.Name;
				lblModulNr.Dock = System.Windows.Forms.DockStyle.Fill;
				lblModulNr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				pnlModulNr.Controls.Add(lblModulNr);

				ButtonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
				ButtonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
				ButtonPanel.RowStyles.Add(new RowStyle());
				ButtonPanel.RowStyles.Add(new RowStyle());
				ButtonPanel.Controls.Add(pnlModulNr, counter, 0);
				ButtonPanel.Controls.Add(sscButtonMenue, counter, 1);
				counter++;
			}
		}

		/// <summary>
		/// This view has no fields of its own to write back.
		/// </summary>
		protected override void UpdateData()
		{
		}

		/// <summary>
		/// Reports no change, since a selection alone is not treated as an edit.
		/// </summary>
		internal override bool DataChanged()
		{
			return false;
		}

		private void TranslateComponent()
		{
			lblSelectType.Text = Ausgabetexte.Select;
		}

		/// <summary>
		/// Changing the type rebuilds every column for the new selection.
		/// </summary>
		private void DrpSelectType_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetEditable(LoadData());
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlEntitys = new System.Windows.Forms.Panel();
			this.lblSelectType = new System.Windows.Forms.Label();
			this.drpSelectType = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// pnlEntitys
			// 
			this.pnlEntitys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlEntitys.AutoScroll = true;
			this.pnlEntitys.Location = new System.Drawing.Point(12, 57);
			this.pnlEntitys.Name = "pnlEntitys";
			this.pnlEntitys.Size = new System.Drawing.Size(440, 446);
			this.pnlEntitys.TabIndex = 0;			
			// 
			// lblSelectType
			// 
			this.lblSelectType.AutoSize = true;
			this.lblSelectType.Location = new System.Drawing.Point(18, 21);
			this.lblSelectType.Name = "lblSelectType";
			this.lblSelectType.Size = new System.Drawing.Size(71, 13);
			this.lblSelectType.TabIndex = 12;
			this.lblSelectType.Text = "lblSelectType";
			// 
			// drpSelectType
			// 
			this.drpSelectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.drpSelectType.FormattingEnabled = true;
			this.drpSelectType.Location = new System.Drawing.Point(95, 18);
			this.drpSelectType.Name = "drpSelectType";
			this.drpSelectType.Size = new System.Drawing.Size(195, 21);
			this.drpSelectType.TabIndex = 11;
			this.drpSelectType.SelectedIndexChanged += new System.EventHandler(this.DrpSelectType_SelectedIndexChanged);
			// 
			// UcDomainCanNodeEntitys
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.lblSelectType);
			this.Controls.Add(this.drpSelectType);
			this.Controls.Add(this.pnlEntitys);
			this.Name = "UcDomainCanNodeEntitys";
			this.Size = new System.Drawing.Size(466, 517);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
				
		#endregion
	}
}
