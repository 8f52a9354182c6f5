/*
 * Serves as the base class for the editing screens: subclasses override LoadData, DisplayData,
 * SaveData and related hooks, and ResetData runs them as a fixed reload cycle. Footer button
 * handlers and keyboard shortcuts from ProcessCmdKey lead into the same Save, Cancel, Exit and
 * Delete paths. A message filter, installed once, swaps registered button captions to shortcut
 * badges while Ctrl is held. When more than one menu button is selected, ApplyMultiselectLock
 * disables the editor and allows only deletion, and its multiselectLocked flag also makes
 * SaveDataAndNotify refuse to save; DeleteMultiselect confirms, deletes and reports for the whole
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.ContextArea;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Domain;
using ObsaTra.Model.Mux;

namespace ObsaTra{
	public partial class SmartUserControl : UserControl {

		#region Variables
		/// <summary>
		/// Set by InitFirstFocused and read on the next Paint, which focuses FirstFocus and resets
		/// the flag, so each request moves focus only once.
		/// </summary>
		internal bool checkFirstFocus = false;
		private Control TopControl = null;
		private UcFooter ButtomControl = null;
		internal short TestModus = 0;
		internal FormComponentTracker formComponentTracker = null;
		protected bool dontDoProcessCmdKey = false;
		/// <summary>
		/// Created by the first SetStrgButton call and removed from the application's filter list
		/// when the control is disposed.
		/// </summary>
		private CtrlKeyMessageFilter _filter = null;
		/// <summary>
		/// Maps each registered button to its original caption and its Ctrl badge caption; it stays
		/// null until the first SetStrgButton call, like _filter.
		/// </summary>
		private Dictionary<Button, (string orig, string strg)> _badges = null;
		/// <summary>
		/// Created on demand with an empty name by SetHeaderInfos or DataValid, whichever runs
		/// first.
		/// </summary>
		protected SscMessageContainer SscMessageContainer { get; set; }
		public FormConnector FormConnector { get; private set; }
		public Form MyForm { get; set; }
		public SmartProduct SmartProductCompare { get; set; }
		public Control FirstFocus { get; private set; }
		/// <summary>
		/// Wenn im Programmcode der Messagestack benutzt wird, um Daten zu speichern statt sie sofort in die DB zu speichern
		/// kommt hier true hin. Dann wird die componente auch nicht sofort deletable, da die zur Abhängigkeit gehörenden Elemente
		/// im Messagestack sind und nicht in der DB stehen.
		/// </summary>
		internal bool Multiedited() { return IsActiveMultiedit; }
		#endregion Variables
		#region Events
		/// <summary>
		/// Raised only by SaveDataAndNotify, and only when SaveData returned true.
		/// </summary>
		public event EventHandler SmartUserControlDataSaved;
		#endregion Events

		#region Properties
		public string WikiPage { get; set; }
		public bool NewEntryMode { get; set; } = false;
		internal bool PopupMode { get; set; }
		public bool IsActiveMultiedit { get; set; } = false;
		public bool AbbruchTest { get; internal set; }
		#endregion Properties

		/// <summary>
		/// Load registers the control and wires the text boxes, Paint applies the pending first
		/// focus, and Disposed undoes the registration.
		/// </summary>
		public SmartUserControl() {
			InitializeComponent();
			checkFirstFocus = false;
			PopupMode = false;
			this.Paint += UcCheckFirstFocusOnPaint;
			this.Load += UserControl_Load;
			this.Disposed += UserControl_Disposed;
		}
		/// <summary>
		/// Builds the badge by putting a hyphen after the first character, so "Save" becomes
		/// "S-ave"; the empty-text check protects Text[0].
		/// </summary>
		public void SetStrgButton(Button btn) {
			if (btn == null || string.IsNullOrEmpty(btn.Text)) return;
			SetStrgButton(btn, string.Format("{0}-{1}", btn.Text[0], btn.Text.Substring(1)));
		}

		/// <summary>
		/// Registering the same button again replaces its entry. Every registration refreshes all
		/// badges to the current Ctrl state.
		/// </summary>
		public void SetStrgButton(Button btn, string strgText) {
			if (btn == null || string.IsNullOrEmpty(btn.Text))
				return;

			// einmalig: Filter installieren + Mapping vorbereiten
			if (_filter == null) {
				_filter = new CtrlKeyMessageFilter();
				_badges = new Dictionary<Button, (string orig, string strg)>();
				Application.AddMessageFilter(_filter);

				// One handler serves all registered buttons, because ToggleBadges walks the whole
				// dictionary.
				_filter.CtrlStateChanged += (_, isDown) => {
					if (isDown) {
						ToggleBadges(true);
					}
					else {
						ToggleBadges(false);
					}
				};
			}

			_badges[btn] = (btn.Text, strgText);                 // Original + Badge merken
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control) {
				ToggleBadges(true);
			}
			else {
				ToggleBadges(false);
			}                        // falls Strg schon gedrückt ist
		}

		/// <summary>
		/// With show true, only enabled buttons get their badge and disabled ones keep the original
		/// caption; with show false, every button gets its original caption back.
		/// </summary>
		private void ToggleBadges(bool show) {
			foreach (var kvp in _badges) {
				if (show && kvp.Key.Enabled) {
					kvp.Key.Text = kvp.Value.strg;
				}
				else {
					kvp.Key.Text = kvp.Value.orig;
				}
			}
		}

		/// <summary>
		/// Skipped in the designer, so design-time instances are never registered with FormUtils
		/// and get no Enter handlers.
		/// </summary>
		private void UserControl_Load(Object sender, EventArgs e) {
			if (!this.DesignMode) {
				FormUtils.RegisterUserControl(this);
				MachTextBoxenTest(this);
			}
		}
		/// <summary>
		/// Walks the whole control tree once, at load. Only text boxes that exist and are not
		/// ReadOnly at that moment get the select-all handler; controls added later get nothing.
		/// </summary>
		private void MachTextBoxenTest(Control root) {
			foreach (Control c in root.Controls) {
				if (c is TextBox tb && !tb.ReadOnly) {
					// Markieren beim (Wieder-)Eintritt – aber NICHT beim Klick
					tb.Enter += (s, e) => {


						// Während eine Maustaste gedrückt ist, ignorieren
						// - ob der User bereits in der Box war, ist dann egal (Nullplatz-Klick zählt auch)
						if (Control.MouseButtons != MouseButtons.None)
							return;

						// Post an die GUI‑Queue, damit es NACH Focuswechsel greift
						tb.BeginInvoke((Action)(() => {
							tb.SelectAll();
						}));
					};
				}
				// Rekursiv in alle Child‑Controls absteigen
				if (c.HasChildren) {
					MachTextBoxenTest(c);
				}
			}
		}
		/// <summary>
		/// Mirrors UserControl_Load: it stops the Ctrl filter and unregisters the control outside
		/// the designer.
		/// </summary>
		private void UserControl_Disposed(Object sender, EventArgs e) {
			if (_filter != null) {
				Application.RemoveMessageFilter(_filter);
				_filter = null;
			}
			if (!this.DesignMode) {
				FormUtils.UnregisterUserControl(this);
			}
		}
		public DataLoader GetDataLoader() {
			return DataLoaderFactory.Instance.GetDataLoader();
		}
		public DomainManager GetDomainManager() {
			return DataLoaderFactory.Instance.GetDataLoader().GetDomainManager();
		}
		protected short GetActModuleNr() {
			return DataLoaderFactory.Instance.GetActiveModuleNr();
		}
		/// <summary>
		/// A null connector only disables the control and keeps the previous connector. Without a
		/// DBKey, an empty key is created and the control is editable; otherwise editability
		/// follows the key's module number.
		/// </summary>
		internal void SetFormConnector(FormConnector formConnector) {
			if (formConnector == null) {
				SetEditable(false);
				return;
			}

			this.FormConnector = formConnector;
			this.WikiPage = formConnector.WikiPage;

			if (FormConnector.DBKey != null) {
				SetEditable(FormConnector.DBKey.ModuleNr);
			}
			else {
				FormConnector.DBKey = new DBKey();
				SetEditable(true);
			}
		}
		/// <summary>
		/// A null product leaves Enabled unchanged, for example when LoadData returns null during
		/// ResetData.
		/// </summary>
		protected void SetEditable(SmartProduct smartProduct) {
			if (smartProduct == null) return;
			SetEditable(smartProduct.ModuleNr);

		}
		/// <summary>
		/// Editability is decided by comparing the record's module with the module that is active
		/// now.
		/// </summary>
		private void SetEditable(short moduleNr) {
			SetEditable(MuxModule.IsEditableInModule(moduleNr, DataLoaderFactory.Instance.GetActiveModuleNr()));
		}
		/// <summary>
		/// Setting Enabled on the whole user control also disables every child control.
		/// </summary>
		internal void SetEditable(bool isEditable) {
			Enabled = isEditable;
		}
		public void InitFirstFocused(Control control) {
			this.FirstFocus = control;
			checkFirstFocus = true;
		}
		/// <summary>
		/// A visible argument takes precedence. If the argument is null or hidden, the stored
		/// FirstFocus is used instead, and a hidden control is never focused.
		/// </summary>
		public void SetFirstFocused(Control firstFocus = null) {
			if (firstFocus != null && firstFocus.Visible) {
				firstFocus.Focus();
			}
			else if (FirstFocus != null) {
				if (FirstFocus.Visible) {
					FirstFocus.Focus();
				}
			}
		}
		/// <summary>
		/// Focus is deferred to the paint after InitFirstFocused, so the target is already on
		/// screen when Focus is called.
		/// </summary>
		private void UcCheckFirstFocusOnPaint(Object sender, PaintEventArgs e) {
			if (checkFirstFocus) {
				SetFirstFocused();
				checkFirstFocus = false;
			}
		}
		/// <summary>
		/// LoadData, UpdateData and SaveData must be overridden because the base versions throw.
		/// DataChanged returns true by default, so Cancel and Exit always ask before discarding.
		/// </summary>
		protected virtual SmartProduct LoadData() {
			throw new NotImplementedException("LoadData has to be override");
		}
		protected virtual void DisplayData() {
		}
		protected virtual void UpdateData() {
			throw new NotImplementedException("UpdateData has to be override");
		}
		internal virtual bool DataChanged() {
			return true;
		}
		public virtual bool SaveData() {
			throw new NotImplementedException("SaveData has to be override");
		}
		protected virtual bool DataValid() {
			return true;
		}
		/// <summary>
		/// Shows the current messages in the header without validating again.
		/// </summary>
		protected void SetHeaderInfos(SmartProduct smartProduct, UcHeader ucHeader, bool showProductId = true) {
			if (this.SscMessageContainer is null) {
				this.SscMessageContainer = new SscMessageContainer("");
			}
			ucHeader?.SetHeaderInfo(this.SscMessageContainer, smartProduct, showProductId);
		}
		/// <summary>
		/// FormConnector must be set here, because it is read without a null check. Validation runs
		/// only when a validator exists; keepPriorMessages keeps messages added earlier. The header
		/// and highlighting are refreshed with whatever messages the container holds either way.
		/// </summary>
		protected bool DataValid(SmartProduct smartProduct, UcHeader ucHeader, bool showProductId = true, bool ShowError = false, bool keepPriorMessages = false) {
			if (this.SscMessageContainer is null) {
				this.SscMessageContainer = new SscMessageContainer("");
			}
			if (this.FormConnector.SscValidator != null) {
				if (!keepPriorMessages) {
					this.SscMessageContainer.Clear();
				}
				this.FormConnector.SscValidator.Validate(smartProduct, this.SscMessageContainer);
			}

			ucHeader?.SetHeaderInfo(this.SscMessageContainer, smartProduct, showProductId);
			HighlightInvalidControls(this.SscMessageContainer);
			if (this.SscMessageContainer.HasError()) {
				// A popup without a header has nowhere else to show errors, so it gets the dialog
				// even when ShowError is false.
				if (ShowError || ((ucHeader == null) && PopupMode)) {
					// The title puts the product's runtime type name in place of {0}, so
					// smartProduct must not be null when errors exist.
					MessageBox.Show(this.SscMessageContainer.GetMessageErrorWarning(false, 5), Ausgabetexte.InvalidThing.Replace("{0}", smartProduct.GetType().ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}
			return true;
		}
		#region Events Buttons UcFooter.cs For Events
		/// <summary>
		/// Adapter with the event signature so a footer button can be wired to the save path.
		/// </summary>
		internal void SaveData(object sender, EventArgs e) {
			SaveDataAndNotify();
		}
		/// <summary>
		/// While multiselect is locked, saving is refused and returns false without calling
		/// SaveData.
		/// </summary>
		internal bool SaveDataAndNotify() {
			if (multiselectLocked)
				return false;
			bool ret = SaveData();
			if (ret) {
				// Notify subscribers that data has been saved
				SmartUserControlDataSaved?.Invoke(this, EventArgs.Empty);
			}
			return ret;
		}
		internal virtual void AddNewEntry(object sender, EventArgs e) {
		}
		internal virtual void DeleteData(object sender, EventArgs e) {
		}
		internal virtual void EditData(object sender, EventArgs e) {
		}
		/// <summary>
		/// With changes, Yes closes a popup or reloads the data in place, and No keeps the edits.
		/// Without changes, the data is reloaded directly.
		/// </summary>
		internal virtual void Cancel(object sender, EventArgs e) {
			if (DataChanged()) {
				if (MessageBox.Show(Ausgabetexte.DatenAenderungenVerwerfen, Ausgabetexte.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
					if (PopupMode && MyForm != null) {
						MyForm.Close();
					}
					else {
						ResetData();
					}
				}
			}
			else {
				ResetData();
			}
		}
		/// <summary>
		/// Unlike Cancel, this always closes MyForm once the user confirms, so MyForm must be set.
		/// </summary>
		internal virtual void Exit(object sender, EventArgs e) {
			if (DataChanged()) {
				if (MessageBox.Show(Ausgabetexte.DatenAenderungenVerwerfen, Ausgabetexte.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) {
					return;
				}
			}
			MyForm.Close();
		}
		/// <summary>
		/// Does nothing when DataChanged is false, unlike Cancel, which reloads anyway.
		/// </summary>
		internal void AskDataToReset(object sender, EventArgs e) {
			if (DataChanged()) {
				if (MessageBox.Show(Ausgabetexte.DatenAenderungenVerwerfen, Ausgabetexte.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
					ResetData();
				}
			}
		}
		#endregion Events Buttons
		/// <summary>
		/// New-entry mode is left first, before anything is loaded. The loaded product decides
		/// editability before display and validation. The multiselect state is applied last, so its
		/// lock comes after editability and display have been refreshed.
		/// </summary>
		internal virtual void ResetData() {
			SetNewEditMode(false);
			SetEditable(LoadData());
			DisplayData();
			DataValid();
			ApplyMultiselectState();
		}

		/// <summary>
		/// True from the first lock call with more than one selection until a later call finds one
		/// or none selected.
		/// </summary>
		private bool multiselectLocked = false;
		/// <summary>
		/// Header text captured when the lock begins. Repeated lock calls append the count to this
		/// text instead of to the already extended header.
		/// </summary>
		private string headerTextBeforeMultiselect = null;

		internal bool IsMultiselectLocked { get { return multiselectLocked; } }

		protected bool IsMultiselectActive() {
			return FormConnector?.SscButtonMenue != null && FormConnector.SscButtonMenue.GetSelected().Count > 1;
		}
		/// <summary>
		/// An entry is deletable exactly when BlockedReason is null.
		/// </summary>
		protected sealed class MultiselectDeleteEntry {
			public SscButton SscButton { get; }
			public SmartProductCtl Ctl { get; }
			public SmartProduct SmartProduct { get; }
			public string BlockedReason { get; }
			public bool IsDeletable { get { return BlockedReason == null; } }

			public MultiselectDeleteEntry(SscButton sscButton, SmartProductCtl ctl, SmartProduct smartProduct, string blockedReason = null) {
				SscButton = sscButton;
				Ctl = ctl;
				SmartProduct = smartProduct;
				BlockedReason = blockedReason;
			}
		}

		/// <summary>
		/// Returns an empty list when there is no menu; otherwise only selected buttons whose
		/// product is a T.
		/// </summary>
		protected List<SscButton> GetMultiselectButtons<T>() where T : SmartProduct {
			if (FormConnector?.SscButtonMenue == null)
				return new List<SscButton>();
			return FormConnector.SscButtonMenue.GetSelected()
								  .Where(x => x.SscButtonData?.SmartProduct is T)
								  .ToList();
		}

		protected virtual void ApplyMultiselectState() {
		}

		/// <summary>
		/// Example: with 3 selected and header "Tap", the header becomes "Tap - " plus
		/// EntriesSelected formatted with 3. Only the delete button can stay visible, and only if
		/// anyDeletable.
		/// </summary>
		protected void ApplyMultiselectLock(Control editor, UcHeader header, UcSaveCancelDelete footer, bool anyDeletable) {
			int count = FormConnector?.SscButtonMenue != null ? FormConnector.SscButtonMenue.GetSelected().Count : 0;

			if (count > 1) {
				if (!multiselectLocked) {
					headerTextBeforeMultiselect = header?.GetHeaderText();
					multiselectLocked = true;
				}

				editor.Enabled = false;

				string countInfo = string.Format(Ausgabetexte.EntriesSelected, count);
				if (header != null) {
					header.SetHeaderText(headerTextBeforeMultiselect + " - " + countInfo);
					SscMessageContainer infoContainer = new SscMessageContainer("Multiselect");
					infoContainer.Add(MessageType.INFO, countInfo + " - " + Ausgabetexte.MultiSelectionOnlyDelete);
					header.SetHeaderInfo(infoContainer, null, true);
				}

				if (footer != null) {
					footer.SetSaveVisible(false);
					footer.SetCancelVisible(false);
					footer.SetNewEntryVisible(false);
					footer.SetBtnDuplicateVisible(false);
					footer.SetSpecialVisible(false);
					footer.SetDeleteVisible(anyDeletable);
				}
			}
			else if (multiselectLocked) {
				multiselectLocked = false;
				editor.Enabled = true;
				header?.SetHeaderText(headerTextBeforeMultiselect);
				headerTextBeforeMultiselect = null;
			}
		}

		/// <summary>
		/// Returns null when nothing is deletable or the answer is not Yes, since both No and
		/// Cancel abort. Otherwise it returns the entries that were actually deleted.
		/// </summary>
		protected List<MultiselectDeleteEntry> DeleteMultiselect(string caption, List<MultiselectDeleteEntry> entries) {
			List<MultiselectDeleteEntry> deletableEntries = entries.Where(x => x.IsDeletable).ToList();
			List<string> blockedEntries = entries.Where(x => !x.IsDeletable)
													.Select(x => GetMultiselectEntryText(x) + ": " + x.BlockedReason)
													.ToList();

			if (deletableEntries.Count == 0) {
				FormUtils.ShowInfo(Ausgabetexte.MultiselectNothingDeletable + Environment.NewLine + GetLimitedLines(blockedEntries));
				return null;
			}

			ReportQueue reportQueue = new ReportQueue();
			reportQueue.Add(Ausgabetexte.AskDelete);
			reportQueue.Add("");
			// First pass: Delete is called with the report queue, and the text it collects becomes
			// the confirmation question.
			foreach (MultiselectDeleteEntry entry in deletableEntries) {
				entry.Ctl.Delete(entry.SmartProduct, reportQueue);
			}
			string askText = reportQueue.GetReportString(35);
			if (blockedEntries.Count > 0) {
				askText += Environment.NewLine + Environment.NewLine
							+ Ausgabetexte.MultiselectNotDeletable + Environment.NewLine
							+ GetLimitedLines(blockedEntries);
			}

			if (MessageBox.Show(askText, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) {
				return null;
			}

			List<MultiselectDeleteEntry> deletedEntries = new List<MultiselectDeleteEntry>();
			List<string> failedEntries = new List<string>();
			// Second pass: Delete is called with null, and its result decides whether the entry's
			// button is removed or the entry is reported as failed.
			foreach (MultiselectDeleteEntry entry in deletableEntries) {
				if (entry.Ctl.Delete(entry.SmartProduct, null)) {
					deletedEntries.Add(entry);
					FormConnector.RemoveSscButton(entry.SscButton);
				}
				else {
					failedEntries.Add(GetMultiselectEntryText(entry));
				}
			}
			// The selection is cleared after the loop, even when some deletions failed.
			FormConnector.SscButtonMenue?.ClearMultiselect();
			if (failedEntries.Count != 0) {
				// The format receives the failed count and the attempted count, for example 2 and
				// 5.
				MessageBox.Show(string.Format(Ausgabetexte.DeleteEntriesFailed, failedEntries.Count, deletableEntries.Count) + Environment.NewLine + GetLimitedLines(failedEntries),
								Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return deletedEntries;
		}

		/// <summary>
		/// If the current button is still in the menu, the menu is re-sorted and the data reloaded;
		/// otherwise the selection moves to the next or previous button.
		/// </summary>
		protected bool SelectAfterMultiselectDelete() {
			if (FormConnector.SscButtonMenue != null
				&& FormConnector.SscButton != null
				&& FormConnector.SscButtonMenue.GetButtons().Contains(FormConnector.SscButton)) {
				FormConnector.SortAndDisplayButtonMenue();
				ResetData();
				return true;
			}
			return FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true);
		}

		/// <summary>
		/// Prefers the product held by the button over the entry's own product, and joins only the
		/// non-blank info texts with single spaces.
		/// </summary>
		private static string GetMultiselectEntryText(MultiselectDeleteEntry entry) {
			SmartProduct smartProduct = entry.SscButton?.SscButtonData?.SmartProduct ?? entry.SmartProduct;
			return string.Join(" ", new string[] {
				smartProduct.GetTopInfo(),
				smartProduct.GetMiddleInfo(),
				smartProduct.GetButtonInfo()
			}.Where(x => !string.IsNullOrWhiteSpace(x)));
		}

		/// <summary>
		/// Shows at most 10 lines. With 14 lines, 10 are shown plus AndMoreEntrys with {0} replaced
		/// by 4.
		/// </summary>
		private static string GetLimitedLines(List<string> lines) {
			string text = string.Join(Environment.NewLine, lines.Take(10));
			if (lines.Count > 10) {
				text += Environment.NewLine + Ausgabetexte.AndMoreEntrys.Replace("{0}", (lines.Count - 10).ToString());
			}
			return text;
		}
		internal virtual void SetNewEditMode(bool newEntryMode) {
		}
		#region Event Handling
		/// <summary>
		/// Only logs whether data changed; e.Cancel is never set, so focus is never held back.
		/// </summary>
		private void SmartUserControl_Validating(object sender, CancelEventArgs e) {
			if (this.FormConnector == null) {
				return;
			}
			LogWriter.Instance.Log(MessageType.INFO, "SmartUserControl_Validating " + this.FormConnector.ToString());
			if (this.DataChanged()) {

				LogWriter.Instance.Log(MessageType.INFO, "SmartUserControl_Validating " + this.FormConnector.ToString() + (" Daten geändert!"));
			}
			else {
				LogWriter.Instance.Log(MessageType.INFO, "SmartUserControl_Validating " + this.FormConnector.ToString() + " Nix geändert.");
			}
		}
		#endregion Event Handling
		/// <summary>
		/// Ctrl+S, N, D and L are passed on with only the key code; WasWirdJetztPassieren reads the
		/// Ctrl state from Control.ModifierKeys. F1 does not return true, so that key still reaches
		/// the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (dontDoProcessCmdKey) { return base.ProcessCmdKey(ref msg, keyData); }
			if (keyData == (Keys.Control | Keys.S)) {
				WasWirdJetztPassieren(this, new KeyEventArgs(Keys.S));
				return true;
			}
			if (keyData == (Keys.Control | Keys.N)) {
				WasWirdJetztPassieren(this, new KeyEventArgs(Keys.N));
				return true;
			}
			if (keyData == (Keys.Control | Keys.D)) {
				WasWirdJetztPassieren(this, new KeyEventArgs(Keys.D));
				return true;
			}
			if (keyData == (Keys.Control | Keys.L)) {
				WasWirdJetztPassieren(this, new KeyEventArgs(Keys.L));
				return true;
			}
			if (keyData == Keys.F1) {
				if (this is UserControl childControl && WikiPage != null) {
					// A page that already contains an anchor is opened as is; otherwise the active
					// control's name is added as the anchor.
					if (WikiPage.Contains("#")) {
						FormUtils.CalInfoPage(WikiPage);
					}
					else {
						FormUtils.CalInfoPage(WikiPage + "#" + FormUtils.GetActiveControlName(childControl.ActiveControl));
					}
				}
			}
			if (keyData == Keys.F6) {
				FormConnector?.GetTreeView()?.Focus();
				return true;
			}

			// In the main form, Escape cancels and reloads; in any other form, it exits and closes
			// that form.
			if (keyData == Keys.Escape && MyForm != null) {
				if (MyForm.Name == "FrmMain") {
					Cancel("ProcessCmdKey", null);
				}
				else {
					Exit("ProcessCmdKey", null);
				}

				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// The modifier tests need exactly Ctrl, so Ctrl+Shift combinations do not match. Ctrl+D
		/// and Ctrl+L both lead to DeleteData.
		/// </summary>
		protected void WasWirdJetztPassieren(object sender, KeyEventArgs e) {
			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N) {
				AddNewEntry(null, null);
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S) {
				SaveDataAndNotify();
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
			if (e.KeyCode == Keys.Escape) {
				Cancel(null, null);
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
			if (Control.ModifierKeys == Keys.Control) {
				if (e.KeyCode == Keys.D || e.KeyCode == Keys.L) {
					DeleteData(null, null);
					e.Handled = true;
					e.SuppressKeyPress = true;
				}
			}
			if ((Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E) || (Control.ModifierKeys == Keys.F2)) {
				EditData(null, null);
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}
		/// <summary>
		/// A null answer from the config keeps the control's current visibility.
		/// </summary>
		internal void SetComponentVisible(bool extendetVisible = false) {
			if (FormConnector == null) {
				return;
			}
			ObsaTraConfig sscConfig = ObsaTraConfig.Instance;
			foreach (Control control in FormUtils.GetAllControlls(this)) {
				bool? isVisible = sscConfig.GetFieldVisible(FormConnector.FormConnectorEnum, control.Name, control.Visible, extendetVisible);
				if (isVisible != null)
					control.Visible = (bool)isVisible;
			}
		}
		/// <summary>
		/// Nothing is highlighted until a tracker has been assigned.
		/// </summary>
		internal void HighlightInvalidControls(SscMessageContainer sscMessageContainer) {
			if (formComponentTracker == null) {
				return;
			}
			this.formComponentTracker.HighlightInvalidControls(sscMessageContainer);
		}
		internal void SetTopControl(Control control) {
			TopControl = control;
		}
		/// <summary>
		/// Unlike SetBottomControl, myForm must not be null here.
		/// </summary>
		internal void SetTopControl(Form myForm, Control control) {
			TopControl = control;
			myForm.Controls.Add(control);
		}
		public Control GetTopControl() {
			return TopControl;
		}
		internal void SetButtomControl(UcFooter control) {
			ButtomControl = control;
		}
		internal void SetBottomControl(Form myForm, UcFooter control) {
			ButtomControl = control;
			myForm?.Controls.Add(control);
		}
		internal virtual void AfterShowNewForm() {

		}
		#region Popup Size
		/// <summary>
		/// Liefert die Größe, die die Popup-Form für den eigentlichen Inhalt braucht
		/// (ohne Titelleiste/Rand, bevor AutoSize sie um Header + Footer vergrößert).
		/// </summary>
		internal virtual Size GetPopupContentSize() {
			// Size.Empty is the default when a subclass gives no popup content size.
			return Size.Empty;
		}

		internal event EventHandler PopupContentChanged;

		/// <summary>
		/// Subclasses call this when their content changes, so that listeners can react to the new
		/// GetPopupContentSize.
		/// </summary>
		protected void RaisePopupContentChanged() {
			PopupContentChanged?.Invoke(this, EventArgs.Empty);
		}
		#endregion Popup Size
		/// <summary>
		/// Default: no context information.
		/// </summary>
		internal virtual ContextInfo GetContextInfo() {
			return null;
		}
		internal UcFooter GetButtomControl() {
			return ButtomControl;
		}
	}
}
