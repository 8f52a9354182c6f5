/*
 * Builds and maintains a quality-filter drop-down on a given menu item, with one entry per
 * ShowTreeNodeState tagged with that state. Reset selects ALL and rebuilds the entries.
 * SetShowTreeNodeState records the chosen filter and shows it as the parent's icon. SetMaxState
 * tracks the highest level reported since the last rebuild. SettQualityToolsMenuItemVisible shows
 * or hides entries depending on whether any connector reports info, warnings or errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Properties;

namespace ObsaTra.Formulare
{
	class QualityTools
	{
		private readonly ToolStripMenuItem mniQualityTools;
		/// <summary>
		/// The filter currently chosen, set by SetShowTreeNodeState and read back by
		/// GetShowTreeNodeState.
		/// </summary>
		private ShowTreeNodeState myShowTreeNodeState;
		/// <summary>
		/// Highest state seen since the entries were last rebuilt; it only rises through
		/// SetMaxState, which compares enum values numerically.
		/// </summary>
		private ShowTreeNodeState maxShowTreeNodeState;
		private readonly bool shortLayout;

		public QualityTools(ToolStripMenuItem mniQualityTools, bool shortLayout)
		{
			this.mniQualityTools = mniQualityTools;
			this.shortLayout = shortLayout;
		}

		internal void Reset(EventHandler qualityToolsSelectedEvent)
		{
			// The selection returns to ALL before the rebuild, and the rebuild also lowers the
			// maximum back to ALL.
			SetShowTreeNodeState(ShowTreeNodeState.ALL);
			CreateQualityToolsMenuItems(qualityToolsSelectedEvent);
		}

		internal void CreateQualityToolsMenuItems(EventHandler qualityToolsSelectedEvent)
		{
			var dropDownItems = mniQualityTools.DropDownItems;
			dropDownItems.Clear();

			maxShowTreeNodeState = ShowTreeNodeState.ALL;
			// Enum.GetValues returns the members sorted by underlying value, so the entries appear
			// in that order.
			foreach (ShowTreeNodeState showTreeNodeState in Enum.GetValues(typeof(ShowTreeNodeState)))
			{
				dropDownItems.Add(CreateQualityToolsMenuItem(showTreeNodeState, qualityToolsSelectedEvent));
			}
		}

		internal void SetShowTreeNodeState(ShowTreeNodeState showTreeNodeState)
		{
			myShowTreeNodeState = showTreeNodeState;
			// Only the parent item's icon shows the choice; values outside the four listed members
			// clear it.
			switch (showTreeNodeState)
			{
				case ShowTreeNodeState.ALL:
					mniQualityTools.Image = Resources.Refresh_16px;
					break;
				case ShowTreeNodeState.INFO:
					mniQualityTools.Image = Resources.Info_On_16px;
					break;
				case ShowTreeNodeState.WARING:
					mniQualityTools.Image = Resources.Warning_On_16px;
					break;
				case ShowTreeNodeState.ERROR:
					mniQualityTools.Image = Resources.Error_On_16px;
					break;
				default:
					mniQualityTools.Image = null;
					break;
			}
		}

		internal ShowTreeNodeState GetShowTreeNodeState()
		{
			return myShowTreeNodeState;
		}

		internal ShowTreeNodeState GetMaxMessageLevel()
		{
			return maxShowTreeNodeState;
		}


		internal void SettQualityToolsMenuItemVisible(List<FormConnector> formConnectors)
		{
			// With no data loader or no connectors, the items and caption keep whatever visibility
			// and text they had before.
			if (DataLoaderFactory.Instance.GetDataLoader() != null && formConnectors != null)
			{
				// Each flag is true when at least one connector reports that level; an empty list
				// leaves all three false and hides the INFO, WARING and ERROR entries.
				bool showInfo = formConnectors.Any(x => x.HasInfo(true));
				bool hasError = formConnectors.Any(x => x.HasError(true));
				bool showWarning = formConnectors.Any(x => x.HasWarning(true));
				foreach (ToolStripMenuItem menuItem in mniQualityTools.DropDownItems)
				{
					// Entries without a Tag are skipped; CreateQualityToolsMenuItem stores each
					// entry's state there.
					if (menuItem.Tag != null)
					{
						switch ((ShowTreeNodeState)menuItem.Tag)
						{
							case ShowTreeNodeState.ALL:
								menuItem.Image = Resources.Refresh_16px;
								menuItem.Visible = true;
								break;

							case ShowTreeNodeState.INFO:
								menuItem.Image = Resources.Info_On_16px;
								menuItem.Visible = showInfo;
								break;

							case ShowTreeNodeState.WARING:
								menuItem.Image = Resources.Warning_On_16px;
								menuItem.Visible = showWarning;
								break;

							case ShowTreeNodeState.ERROR:
								menuItem.Image = Resources.Error_On_16px;
								menuItem.Visible = hasError;
								break;

							// Unlisted states lose their icon but keep their earlier visibility.
							default:
								menuItem.Image = null;
								break;
						}
					}
				}

				// The short layout shows the icon only; otherwise the caption switches to the
				// no-error text when no connector reports anything.
				if (shortLayout)
				{
					mniQualityTools.Text = "";
				}
				else if (hasError || showInfo || showWarning)
				{
					mniQualityTools.Text = Ausgabetexte.MN_mniQualityTools;
				}
				else
				{
					mniQualityTools.Text = Ausgabetexte.QualityToolsNoError;
				}
			}
		}

		public void SetMaxState(ShowTreeNodeState showTreeNodeState)
		{
			// Example: starting from ALL, SetMaxState(ERROR) raises the maximum, and a later
			// SetMaxState(INFO) leaves it at ERROR if ERROR has the higher value.
			if (showTreeNodeState > maxShowTreeNodeState)
			{
				maxShowTreeNodeState = showTreeNodeState;
			}
		}

		private ToolStripMenuItem CreateQualityToolsMenuItem(ShowTreeNodeState showTreeNodeState, EventHandler qualityToolsSelectedEvent)
		{
			var mniQualityToolsItem = new ToolStripMenuItem
			{
				Text = Util.EnumTranslate(showTreeNodeState),
				Name = showTreeNodeState.ToString(),
				Size = new Size(20, 22),
			};
			// The handler is bound through its Invoke method, so it must be non-null here; the
			// sender is this entry, whose Tag names the selected state.
			mniQualityToolsItem.Click += qualityToolsSelectedEvent.Invoke;
			mniQualityToolsItem.Tag = showTreeNodeState;

			return mniQualityToolsItem;
		}
	}
}
