/*
 * Edits one CodeCap key through a working copy, cloneCodeKeyCap, which the controls fill and read
 * back, while SmartProductCompare holds the state it is compared against. The constructor,
 * AddNewEntry and ResetData all run LoadData, which picks or creates the key, then DisplayData,
 * which fills the controls. UpdateData writes the controls back into the copy before DataValid,
 * SaveData and DataChanged use it. When the button menu has more than one key selected, the data
 * fields are disabled and only the module checkboxes are applied, to every selected key. The
 * initDone flag is false while controls are being filled, so that programmatic checkbox changes do
 * not count as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

// ReSharper disable LocalizableElement

namespace ObsaTra.Formulare
{
    public partial class UcCodeCapKey : SmartUserControl
    {
        /// <summary>
        /// Header bar created in the constructor; it shows the title, the new-entry state and the
        /// validation messages from FormConnector.Validate.
        /// </summary>
        private readonly UcHeader ucHeader;

        /// <summary>
        /// Footer whose save, cancel, delete and new-entry buttons are wired to this control's
        /// methods in the constructor.
        /// </summary>
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// Data controller taken from the data loader; all loading, inserting, updating, deleting
        /// and module assignment of keys goes through it.
        /// </summary>
        private readonly CodeCapKeyCtl codeCapKeyCtl;

        /// <summary>
        /// The working copy the controls edit. It is null when no key is loaded, after a new entry
        /// has been saved and after a delete, and most methods return early in that case.
        /// </summary>
        private CodeCapKey cloneCodeKeyCap;

        /// <summary>
        /// Key list from CrtFirstOfCodeCapKeys, reloaded after each save and delete; LoadData looks
        /// keys up in it by DBKey and SetNewDrinkArticle uses it to check whether a drink article
        /// is already taken.
        /// </summary>
        private List<CodeCapKey> tmpCodeCapKeys;

        /// <summary>
        /// Guard for ChkbxModule_CheckedChanged: it is false while LoadData, DisplayData or
        /// SaveDataMultiselect set checkbox states, so those changes are not taken as user edits.
        /// </summary>
        private bool initDone = false;
        /// <summary>
        /// Set by the module checkboxes; DataChanged returns it in multiselect mode and when the
        /// working copy still equals the compare object, because module assignments are not part of
        /// that comparison.
        /// </summary>
        private bool dataIsChanged = false;

        /// <summary>
        /// The header and footer are built before LoadData and DisplayData run, because both use
        /// ucHeader and ucSaveCancelDelete.
        /// </summary>
        public UcCodeCapKey(FormConnector formConnector)
        {
            // Must run first, because every designer control used below is created here.
            InitializeComponent();
            //
            // Header
            //
            ucHeader = new UcHeader(formConnector);
            ucHeader.Dock = DockStyle.Top;
            ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.CODE_CAP_KEY));
            ucHeader.ModuleNrInfo = false;
            // The header is placed as the top control and the footer as the bottom control of the
            // base class.
            SetTopControl(ucHeader);
            //
            // Footer
            //
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);
            //
            // Datenholen
            //
            SetFormConnector(formConnector);
            // The form connector is set just before this, so the data loader and FormConnector can
            // be used from here on.
            codeCapKeyCtl = GetDataLoader().GetCodeCapKeyCtl();
            // Loaded before LoadData, which looks the current key up in this list.
            tmpCodeCapKeys = codeCapKeyCtl.CrtFirstOfCodeCapKeys();
            // The data table is undocked and placed at the top edge so that it keeps its designer
            // size and does not fill the control.
            tlpData.Dock = DockStyle.None;
            tlpData.Top = 2;

            //
            // Texte überall auf Sprache des Users setzen
            //
            TranslateComponent();

            // Multiselect-Mode für CodeCapKeys aktivieren
            FormConnector.SscButtonMenue?.SetSupportMultiselect(true);

            //
            // Daten laden
            //
            SetEditable(LoadData());
            // DisplayData returns at once when LoadData found no key.
            DisplayData();
        }

        /// <summary>
        /// Chooses the key to edit and sets up the working copy, the compare object and the change
        /// tracker; it returns the working copy, or null when nothing is loaded, and the callers
        /// pass that to SetEditable.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            // Both flags are cleared at the start so nothing from the previously shown key carries
            // over.
            initDone = false;
            dataIsChanged = false;

            if (NewEntryMode)
            {
                // neuer CodeCap Schlüssel; zuerst neuen Getränkeartikel (Fester Ausschank) generieren
                // Der Getränkeartikel muss einen eindeutigen Namen haben,
                // weil in der Artikelzentrale die Artikel nach Namen sortiert angezeigt werden
                // Der CodeCap-Schlüssel bekommt den Namen des generierten Artikels
                cloneCodeKeyCap = codeCapKeyCtl.CreateCodeCapKey(GetActModuleNr());
                // Getränkegruppe ermitteln
                GetDataLoader().GetDrinkArticleCtl().ForecastDrinkArticleGroup(cloneCodeKeyCap.DrinkArticleDedicated);
                // Kopie als Vergleichsobjekt speichern
                SmartProductCompare = CodeCapKey.Clone(cloneCodeKeyCap);
            }
            else
            {
                // Nothing is selected: the data area is hidden and null is returned so the control
                // is not editable.
                if (FormConnector.DBKeyIsEmpty())
                {
                    cloneCodeKeyCap = null;
                    SetVisible(false);
                    return null;
                }

                // Here the looked-up key becomes the compare object and the clone becomes the
                // working copy, the reverse of the new-entry branch; in both cases DataChanged
                // compares the two with Equals.
                CodeCapKey tmpCodeCapKey = codeCapKeyCtl.GetCodeCapKey(tmpCodeCapKeys, FormConnector.DBKey);

                // Kopie als Vergleichsobjekt speichern
                SmartProductCompare = tmpCodeCapKey;
                cloneCodeKeyCap = CodeCapKey.Clone(tmpCodeCapKey);
            }

            // Reached when the lookup or CreateCodeCapKey gave no key.
            if (cloneCodeKeyCap == null)
            {
                return null;
            }

            // The header info is set and the invalid controls are marked before the component
            // tracker is set up.
            SetHeaderInfos(cloneCodeKeyCap, ucHeader, true);
            HighlightInvalidControls(SscMessageContainer);

            // Die Control-Objekte der wichtigsten Felder auf Änderungen überwachen
            InitFormComponendTracker();

            // Module assignment is offered only for keys that already exist, so a new entry hides
            // the module panel.
            tlpModule.Visible = !NewEntryMode;

            // Only set once a key has been loaded; on every early return it stays false.
            initDone = true;
            return cloneCodeKeyCap;
        }

        /// <summary>
        /// Fills every control from the working copy, then sets visibility, dropdowns,
        /// transponders, module checkboxes and the footer; it does nothing without a loaded key.
        /// </summary>
        protected override void DisplayData()
        {
            if (cloneCodeKeyCap == null)
            {
                return;
            }

            // Cleared here because FillAvailableModuls sets checkbox states, which fire
            // ChkbxModule_CheckedChanged.
            initDone = false;
            chkAutomode.Checked = cloneCodeKeyCap.Key.AutomodeOn;
            // The key price is kept in cents; CentToCurrencyString turns it into the text shown in
            // the price field.
            edtPrice.Text = Util.CentToCurrencyString(cloneCodeKeyCap.Key.GetPrice(), true);
            edtKeyDescription.Text = cloneCodeKeyCap.Key.Description;
            edtDedicatedDescription.Text = cloneCodeKeyCap.DrinkArticleDedicated.Name;
            edtTimeEnabled.Text = cloneCodeKeyCap.Key.TimeEnabled;
            edtTimeDisabled.Text = cloneCodeKeyCap.Key.TimeDisabled;
            chkBreakfastAllowed.Checked = cloneCodeKeyCap.Key.BreakfastAllowed;
            chkStaffAllowed.Checked = cloneCodeKeyCap.Key.StaffAllowed;
            chkTimeLimitationActive.Checked = cloneCodeKeyCap.Key.TimeLimitationActive;

            // Getränkeartikel im Button anzeigen
            SetDrinkArticle(cloneCodeKeyCap.GetDrinkArticleKey());

            // Drop downs bereitstellen
            FillRestrictions();
            //
            // Daten enablen oder disablen
            //
            SetVisible(true);
            //
            // Drop down für die Getränkegruppe
            //
            FillDrpdrinkBeverageGroup();
            //
            // Füllstände für die Pouring Transponders
            //
            FillPouringTransponders(cloneCodeKeyCap.PouringTransponders);

            //
            // Fehlermeldungen anzeigen
            //
            if (ucHeader != null && !NewEntryMode)
            {
                // Validation messages are shown in the header only for existing keys, not while a
                // new entry is being made.
                SscMessageContainer container = new SscMessageContainer("CodeCap");
                FormConnector.Validate(cloneCodeKeyCap, container);
                ucHeader.SetHeaderInfo(container, cloneCodeKeyCap, true);
            }

            // Module anzeigen, welche diesen CodeCap-Key parametriert haben
            FillAvailableModuls();
            // The module debug info is shown only at the DEVELOPMENT login level and never for a
            // new entry.
            lblModuleInfo.Visible =
                ObsaTraConfig.Instance.GetLoginLevel() == SscUserLevel.DEVELOPMENT && !NewEntryMode;
            // The first line lists the module numbers joined by commas; for example, modules 1 and
            // 3 give the Modul text followed by "1, 3".
            lblModuleInfo.Text = Ausgabetexte.Modul + " " +
                                 string.Join(", ", codeCapKeyCtl.GetModules(cloneCodeKeyCap));
            // For each module one block is appended with the IDs of the key's drink article, of
            // its dedicated drink article and of the key itself, looked up per module by the
            // dedicated drink article.
            foreach (short nr in codeCapKeyCtl.GetModules(cloneCodeKeyCap))
            {
                lblModuleInfo.Text += Environment.NewLine + "-------------------------------------";
                lblModuleInfo.Text += Environment.NewLine + " Module:" + nr;
                CodeCapKey ccKey = codeCapKeyCtl.GetCodeCapKey(nr, cloneCodeKeyCap.DrinkArticleDedicated);
                lblModuleInfo.Text += Environment.NewLine + "DrinkArticle Key ID " +
                                      ccKey.GetDrinkArticleKey().Id;
                lblModuleInfo.Text += Environment.NewLine + "DrinkArticle Dedicated ID " +
                                      ccKey.DrinkArticleDedicated.Id;
                lblModuleInfo.Text += Environment.NewLine + "Key ID " + ccKey.Key.Id;
            }

            // From here on, changes to the module checkboxes set dataIsChanged.
            initDone = true;
            // Der Aufruf von SetEditable(LoadData()) durch AddNewEntry() setzt den Edit-Mode immer auf true,
            // daher hier nochmal setzen
            SetEditable(true);
            // The time fields are enabled only when time limitation is active, matching the
            // handler of chkTimeLimitationActive.
            SetTimeEnabled(cloneCodeKeyCap.Key.TimeLimitationActive);
            // Called last, so in multiselect mode it overrides the enabled state and the footer
            // set above.
            ApplyMultiselectMode();
        }

        // ggf. Multiselect-Modus für die SscButtons aktivieren (mehrere Buttons sind selektiert)
        private bool MultiselectActive()
        {
            // A single selected button still counts as single-select; the count has to be greater
            // than one.
            return FormConnector.SscButtonMenue != null && FormConnector.SscButtonMenue.GetSelected().Count > 1;
        }

        /// <summary>
        /// In multiselect mode the data table and the transponder grid are disabled, while the
        /// module panel stays enabled, so module checkboxes are the only editable part.
        /// </summary>
        private void ApplyMultiselectMode()
        {
            bool multiSelect = MultiselectActive();
            tlpData.Enabled = !multiSelect;
            grpPouringTransponders.Enabled = !multiSelect;
            if (multiSelect)
            {
                ucSaveCancelDelete.SetSaveVisible(true);
                ucSaveCancelDelete.SetCancelVisible(true);
                ucSaveCancelDelete.SetNewEntryVisible(false);
                ucSaveCancelDelete.SetDeleteVisible(true);
                // The header adds the selection count by replacing "{0}" in the XKeysSelected
                // text; for example, three selected buttons put "3" there.
                ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.CODE_CAP_KEY) + " - " +
                                       Ausgabetexte.XKeysSelected.Replace("{0}",
                                           FormConnector.SscButtonMenue.GetSelected().Count.ToString()));
            }
            else
            {
                // Outside multiselect the footer is set from whether a key is loaded and whether
                // new-entry mode is on, and the plain title is restored.
                ucSaveCancelDelete.SetButtonFooter(cloneCodeKeyCap != null, NewEntryMode);
                ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.CODE_CAP_KEY));
            }
        }


        /// <summary>
        /// <para>Zeigt alle vorhandenen Module in tblpModule mit CheckBoxen an</para>
        /// </summary>
        private void FillAvailableModuls()
        {
            // Clearing the panel also removes the designer's placeholder checkbox; two rows more
            // than the module count are requested.
            tlpModule.Controls.Clear();
            List<short> numbers = codeCapKeyCtl.GetModuleNumbers();
            tlpModule.RowCount = numbers.Count + 2;

            // One list of assigned module numbers per shown key: one list in single mode, one per
            // selected key in multiselect mode.
            List<List<short>> assignedModules = new List<List<short>>();
            foreach (CodeCapKey codeCapKey in GetSelectedCodeCapKeys())
            {
                assignedModules.Add(codeCapKeyCtl.GetModules(codeCapKey));
            }

            foreach (short moduleNr in numbers)
            {
                // The module number is kept as a short in Tag, which ChkbxModule_CheckedChanged
                // and ApplySelections test with "is short".
                CheckBox check = new CheckBox()
                {
                    Text = string.Format("Modul {0}", moduleNr), Tag = moduleNr, AutoSize = true
                };
                check.CheckedChanged += ChkbxModule_CheckedChanged;
                tlpModule.Controls.Add(check);
                // The handler is attached before the state is set, so setting it fires the
                // handler; only the initDone flag keeps this from counting as an edit.
                check.CheckState = GetModuleCheckState(moduleNr, assignedModules);
            }
        }

        /// <summary>
        /// Ermittelt die in der UI angezeigten CodeCapKeys, in der Singleselect-Ansicht nur den aktuellen CodeCapKey,
        /// im Multiselect-Modus alle selektierten CodeCapKeys
        /// </summary>
        /// <returns></returns>
        private List<CodeCapKey> GetSelectedCodeCapKeys()
        {
            // Returns an empty list when multiselect is off and no key is loaded.
            List<CodeCapKey> codeCapKeys = new List<CodeCapKey>();
            if (MultiselectActive())
            {
                // Buttons whose data is not a CodeCapKey are already skipped by GetCodeCapKeys, so
                // the cast cannot fail.
                foreach (SmartProduct codeCapKey in GetCodeCapKeys(GetSelectedSscButtons()))
                {
                    codeCapKeys.Add((CodeCapKey) codeCapKey);
                }
            }
            else if (cloneCodeKeyCap != null)
            {
                codeCapKeys.Add(cloneCodeKeyCap);
            }

            return codeCapKeys;
        }

        /// <summary>
        /// Counts how many of the shown keys have the module assigned. Example: with three keys,
        /// module 2 assigned to two of them gives found = 2, which is neither 0 nor 3, so the box
        /// is indeterminate.
        /// </summary>
        private CheckState GetModuleCheckState(short moduleNr, List<List<short>> assignedModules)
        {
            int found = 0;
            foreach (List<short> modules in assignedModules)
            {
                if (modules.Contains(moduleNr))
                {
                    found++;
                }
            }

            // Tested before the equality check, so an empty list (found = 0, Count = 0) gives
            // Unchecked and not Checked.
            if (found == 0)
            {
                return CheckState.Unchecked;
            }

            if (found == assignedModules.Count)
            {
                return CheckState.Checked;
            }

            return CheckState.Indeterminate;
        }

        private void ChkbxModule_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // Only module checkboxes (short Tag) count, and only after filling has finished.
            if (checkBox != null && checkBox.Tag is short && initDone)
            {
                dataIsChanged = true;
            }
        }

        /// <summary>
        /// Writes the module checkboxes to one key: each checked or unchecked box assigns or
        /// removes that module, while an indeterminate box leaves the key's assignment to that
        /// module as it is. It returns false if any single assignment call returned false.
        /// </summary>
        private bool ApplySelections(CodeCapKey codeCapKey)
        {
            bool success = true;
            foreach (Control control in tlpModule.Controls)
            {
                CheckBox check = control as CheckBox;
                if (check != null)
                {
                    object moduleNr = check.Tag;
                    if (moduleNr is short nr && check.CheckState != CheckState.Indeterminate)
                    {
                        // The &= operator still calls SetModuleAssignment after an earlier
                        // failure, so every module is processed; the callers react to a false
                        // result with the message about the last entry.
                        success &= codeCapKeyCtl.SetModuleAssignment(codeCapKey, nr, check.Checked);
                    }
                }
            }

            return success;
        }

        private void FillPouringTransponders(List<PouringTransponder> pouringTransponders)
        {
            // The grid shows one column, headed with the Ident text, with one row per transponder
            // holding its Id; an empty list gives an empty grid with the header only.
            DataTable dt = new DataTable();
            dt.Columns.Add(Ausgabetexte.Ident);
            grpPouringTransponders.Text = Ausgabetexte.PouringTransponders;
            foreach (PouringTransponder pouringTransponder in pouringTransponders)
            {
                dt.Rows.Add(new object[]
                {
                    pouringTransponder.Id
                });
            }

            dgvPouringTransponders.DataSource = dt;
            dgvPouringTransponders.Columns[0].Width = 400;
            dgvPouringTransponders.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            // The grid is for display only and is disabled after it has been filled.
            FormUtils.DisableGrid(dgvPouringTransponders);
        }

        private void FillDrpdrinkBeverageGroup()
        {
            drpBeverageGroup.Items.Clear();

            // Without a drink article group controller the dropdown stays empty; only POOL groups
            // are listed.
            if (GetDataLoader().GetDrinkArticleGroupsCtl() != null)
            {
                drpBeverageGroup.Items.AddRange(GetDataLoader().GetDrinkArticleGroupsCtl().GetReservoir()
                    .GetSmartProducts(DrinkArticleGroupTypeEnum.POOL, true).ToArray());
            }

            // Items show their DisplayMember property; the selected item is the dedicated
            // article's group, or the no-group placeholder when there is no dedicated article.
            drpBeverageGroup.DisplayMember = "DisplayMember";
            drpBeverageGroup.SelectedItem = GetBeverageGroup(cloneCodeKeyCap.DrinkArticleDedicated);
        }

        private void FillRestrictions()
        {
            drpRestrictions.Items.Clear();

            // The restriction choices come from TastenfreigabeEnum; the current value is selected
            // by its int value, and UpdateData reads it back through FormUtils.GetDrpValue.
            Selector tastenfreigabe = new Selector(typeof(TastenfreigabeEnum));
            drpRestrictions.Items.AddRange(tastenfreigabe.GetSelectors());
            drpRestrictions.DisplayMember = tastenfreigabe.DisplayMember;
            drpRestrictions.SelectedItem = tastenfreigabe.GetSelectorItem((int) cloneCodeKeyCap.Key.Restrictions);
        }


        /// <summary>
        /// Opens the drink article editor in a modal popup. On OK the article object is updated
        /// from the reservoir entry with the same DBKey, and then the button text and the dedicated
        /// description are set from it, which replaces any text typed into that field.
        /// </summary>
        private void CmdEditArtikel_Click(object sender, EventArgs e)
        {
            using (SmartUserControl drinkArticle = new UcArticle(cloneCodeKeyCap.GetDrinkArticleKey()))
            {
                using (SscPopupForm ascPopup = new SscPopupForm(MyForm.Icon, Ausgabetexte.Display, drinkArticle))
                {
                    if (ascPopup.ShowDialog(this) == DialogResult.OK)
                    {
                        DrinkArticle dri = cloneCodeKeyCap.GetDrinkArticleKey();
                        dri.Update(GetDataLoader()
                            .GetDrinkArticleCtl().GetReservoir().GetSmartProduct(dri.DBKey, true));
                        SetDrinkArticle(dri);
                        SetDedicatedDescription(dri.Name);
                    }
                }
            }
        }

        /// <summary>
        /// The article object is kept in the button's Tag, where AddNewEntry reads it back after
        /// the selection dialog; null clears the button text.
        /// </summary>
        private void SetDrinkArticle(DrinkArticle drinkArticle)
        {
            btnDrinkArticle.Tag = drinkArticle;
            if (drinkArticle != null)
            {
                btnDrinkArticle.Text = drinkArticle.DisplayMember;
            }
            else
            {
                btnDrinkArticle.Text = string.Empty;
            }
        }

        /// <summary>
        /// Ignored in multiselect mode. Otherwise it switches to new-entry mode, creates the new
        /// key through LoadData and opens the drink article browser at once; if that does not end
        /// with OK, ResetData leaves new-entry mode and reloads the selected key.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            if (MultiselectActive())
            {
                return;
            }

            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            //
            // sofort Getränkeartikel-Browser zeigen
            //
            if (SetNewDrinkArticle() == DialogResult.OK)
            {
                DrinkArticle newDrinkArticle = btnDrinkArticle.Tag as DrinkArticle;
                // The new key's description starts as the name of the chosen article.
                edtKeyDescription.Text = newDrinkArticle.Name;
                SetFirstFocused(null);
            }
            else
            {
                ResetData();
            }
        }

        /// <summary>
        /// Sets the mode flag and passes it on to the header and footer; the footer's first
        /// argument reflects whether a key was loaded before this call.
        /// </summary>
        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader.SetNewEditMode(state);
            ucSaveCancelDelete.SetButtonFooter(cloneCodeKeyCap != null, state);
        }

        /// <summary>
        /// In multiselect mode only module assignments are saved. Otherwise the controls are
        /// written into the working copy and validated, then the key is inserted or updated. The
        /// key list is reloaded and the saved key is looked up again by DBKey for the button menu.
        /// The result reflects only the insert or update, not the module assignment.
        /// </summary>
        public override bool SaveData()
        {
            if (MultiselectActive())
            {
                return SaveDataMultiselect();
            }

            bool retVal = false;
            // With no key loaded (empty page) there is nothing to save.
            if (cloneCodeKeyCap == null)
            {
                return retVal;
            }

            // Must run before DataValid, which validates the working copy and not the controls.
            UpdateData();
            //
            // Daten validieren
            //
            if (DataValid())
            {
                //
                // Daten speichern
                //
                if (NewEntryMode)
                {
                    retVal = codeCapKeyCtl.Insert(cloneCodeKeyCap);
                }
                else
                {
                    // Module selections are applied only for existing keys, since the module panel
                    // is hidden in new-entry mode; a refused assignment shows the message without
                    // article names.
                    retVal = codeCapKeyCtl.Update(cloneCodeKeyCap, cloneCodeKeyCap.DBKey);
                    if (!ApplySelections(cloneCodeKeyCap))
                    {
                        ShowLastEntryMessage(new List<string>());
                    }
                }

                // Reloaded so that the lookup below and later checks of drink articles in use see
                // the saved state.
                tmpCodeCapKeys = codeCapKeyCtl.CrtFirstOfCodeCapKeys();
                SmartProduct newCodeCapKey = codeCapKeyCtl.GetCodeCapKey(tmpCodeCapKeys, cloneCodeKeyCap.DBKey);
                if (NewEntryMode)
                {
                    cloneCodeKeyCap = null; // das verhindert das nochmalige Speichern dieses Objektes, wenn das AufrufFormular (UcUnterMenue) verlassen wird
                    // A new key gets its own button under the current parent; the menu is
                    // re-sorted and the new button gets the focus.
                    SscButton newButton = FormConnector.AddNewSscButton(FormConnector.GetParent(),
                        (CodeCapKey) newCodeCapKey);

                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(newButton);
                }
                else
                {
                    FormConnector.Update(newCodeCapKey);
                }

                // Hier den AddNewEntryMode-Schalter auf off setzen, denn
                // der apply-Button ist auch in diesem Modus freigeschalten
                if (!NewEntryMode)
                {
                    // For an existing key this reloads the saved state, so the compare object
                    // matches and DataChanged reports no change.
                    ResetData();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Applies the module checkboxes to every selected key, collects the dedicated article
        /// names of keys whose assignment was refused and shows them in one message. It always
        /// returns true.
        /// </summary>
        private bool SaveDataMultiselect()
        {
            List<string> refusedArticles = new List<string>();
            foreach (CodeCapKey codeCapKey in GetSelectedCodeCapKeys())
            {
                if (!ApplySelections(codeCapKey))
                {
                    refusedArticles.Add(codeCapKey.DrinkArticleDedicated.Name);
                }
            }

            if (refusedArticles.Count > 0)
            {
                ShowLastEntryMessage(refusedArticles);
            }

            tmpCodeCapKeys = codeCapKeyCtl.CrtFirstOfCodeCapKeys();

            // The checkboxes are rebuilt from the reloaded data with initDone off, so that setting
            // their states is not taken as a new edit.
            initDone = false;
            FillAvailableModuls();
            initDone = true;

            dataIsChanged = false;
            return true;
        }

        private void ShowLastEntryMessage(List<string> refusedArticles)
        {
            // With an empty list the message is shown as it stands; with names, a colon and one
            // name per line are appended.
            string message = "Der letzte Eintrag kann nicht entfernt werden. Löschen Sie den CodeCap stattdessen";
            if (refusedArticles.Count > 0)
            {
                message += ":" + Environment.NewLine + string.Join(Environment.NewLine, refusedArticles);
            }

            MessageBox.Show(message, Ausgabetexte.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Resets the dedicated description field to the name of the key's drink article.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            SetDedicatedDescription(cloneCodeKeyCap.GetDrinkArticleKey().Name);
        }

        private void SetDedicatedDescription(string text)
        {
            edtDedicatedDescription.Text = text;
        }

        protected override void UpdateData()
        {
            //
            // Formulardaten in cloneDrinCap reinschreiben 
            // Da ist alles drin, auch die nicht veränderbaren Properties.
            // NIEMALS cloneDrinCap = new DrinCap();
            //
            cloneCodeKeyCap.Key.SetAutomodeOn(chkAutomode.Checked);
            // DataValid parses the same text with -1 as the second argument and reports an error
            // when the result is negative; here the current price is passed instead.
            cloneCodeKeyCap.Key.Price_Obsolte = Util.CurrencyStringToCent(edtPrice.Text,
                cloneCodeKeyCap.Key.GetPrice());
            cloneCodeKeyCap.Key.Description = edtKeyDescription.Text;
            cloneCodeKeyCap.DrinkArticleDedicated.Name = edtDedicatedDescription.Text;
            cloneCodeKeyCap.Key.TimeEnabled = edtTimeEnabled.Text;
            cloneCodeKeyCap.Key.TimeDisabled = edtTimeDisabled.Text;
            cloneCodeKeyCap.Key.BreakfastAllowed = chkBreakfastAllowed.Checked;
            cloneCodeKeyCap.Key.StaffAllowed = chkStaffAllowed.Checked;
            cloneCodeKeyCap.Key.TimeLimitationActive = chkTimeLimitationActive.Checked;
            cloneCodeKeyCap.Key.Restrictions = (TastenfreigabeEnum) FormUtils.GetDrpValue(drpRestrictions);
            // The beverage group is written only when its dropdown is visible, which SetVisible
            // allows from major version 50 on, and only when a group is selected.
            if (cloneCodeKeyCap.DrinkArticleDedicated != null && drpBeverageGroup.Visible == true)
            {
                DrinkArticleGroup selectedGroup = drpBeverageGroup.SelectedItem as DrinkArticleGroup;
                if (selectedGroup != null)
                {
                    cloneCodeKeyCap.DrinkArticleDedicated.DrinkArticleGroup = selectedGroup;
                }
            }

            // Runs after the fields are written, so the tracker compares the new values against
            // those recorded by InitFormComponendTracker.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Reports unsaved changes. In single mode it calls UpdateData, so the controls are written
        /// into the working copy as a side effect, and then compares it with SmartProductCompare;
        /// for existing keys the differences are logged. In multiselect mode only the module
        /// checkbox flag counts.
        /// </summary>
        internal override bool DataChanged()
        {
            if (FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this);
                return false;
            }

            // With no key selected and not in new-entry mode there is nothing that could have
            // changed.
            if (FormConnector.DBKey == null && !NewEntryMode)
            {
                return false;
            }

            if (MultiselectActive())
            {
                return dataIsChanged;
            }

            if (cloneCodeKeyCap == null)
            {
                return false;
            }

            UpdateData();
            if (!cloneCodeKeyCap.Equals(SmartProductCompare))
            {
                if (!NewEntryMode)
                {
                    LogWriter.Instance.Log(MessageType.INFO,
                        DBUtilities.DeltaString(SmartProductCompare, cloneCodeKeyCap, true, true));
                }

                return true;
            }

            // Reached when the key data is unchanged; changed module checkboxes still count as a
            // change.
            return dataIsChanged;
        }

        /// <summary>
        /// enables/dienaples data
        /// </summary>
        /// <param name="visible"></param>
        private void SetVisible(bool visible)
        {
            // Besides showing or hiding the data area, it updates the footer and shows the module
            // controls only for existing keys. The module debug info needs the DEVELOPMENT login
            // level in addition.
            tlpData.Visible = visible;
            grpPouringTransponders.Visible = visible;
            if (ucSaveCancelDelete != null)
            {
                ucSaveCancelDelete.SetButtonFooter(cloneCodeKeyCap != null, NewEntryMode);
            }

            lblModule.Visible = visible && !NewEntryMode;
            tlpModule.Visible = visible && !NewEntryMode;
            lblModuleInfo.Visible = visible && ObsaTraConfig.Instance.GetLoginLevel() == SscUserLevel.DEVELOPMENT &&
                                    !NewEntryMode;

            // Getränkegruppe nur bei Version 5 anzeigen
            lblBeverageGroup.Visible = DataLoaderFactory.Instance.GetMajorVersion() >= 50;
            // The beverage group controls depend only on the major version (50 or higher), not on
            // the visible parameter.
            drpBeverageGroup.Visible = DataLoaderFactory.Instance.GetMajorVersion() >= 50;
            SetComponentVisible(false);
        }

        /// <summary>
        /// Deletes every selected key after one confirmation. A button is removed from the menu
        /// only when its key was actually deleted. Afterwards the next or previous button is
        /// selected, and when none is left the data area is hidden.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.NONE)
            {
                return;
            }

            // Without a button menu this is the current button alone, so single-select deletion
            // works the same way.
            List<SscButton> selectedButtons = GetSelectedSscButtons();
            if (selectedButtons.Count == 0)
            {
                return;
            }

            if (FormUtils.AskDelete(Ausgabetexte.CodeCapArticle, codeCapKeyCtl, GetCodeCapKeys(selectedButtons)))
            {
                foreach (SscButton button in selectedButtons)
                {
                    CodeCapKey codeCapKey = button.SscButtonData?.SmartProduct as CodeCapKey;
                    if (codeCapKey != null)
                    {
                        bool deleted = codeCapKeyCtl.Delete(codeCapKey, null);
                        if (deleted)
                        {
                            FormConnector.RemoveSscButton(button);
                        }
                    }
                }

                // The working copy is dropped so that nothing of a deleted key can be saved again;
                // the key list is reloaded for later lookups.
                cloneCodeKeyCap = null;
                FormConnector.SscButtonMenue?.ClearMultiselect();
                tmpCodeCapKeys = codeCapKeyCtl.CrtFirstOfCodeCapKeys();

                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton,
                    checkVisible: true)) // Liste ist leer, es konnte kein vorhergendes oder nachfolgenden Elment ausgewählt werden
                {
                    SetVisible(false);
                    // With the list empty, the footer and header are reset for the empty state.
                    ApplyMultiselectMode();
                }
            }
        }

        /// <summary>
        /// Returns the menu's selection when there is a button menu, otherwise the current button
        /// if there is one, and otherwise an empty list.
        /// </summary>
        private List<SscButton> GetSelectedSscButtons()
        {
            if (FormConnector.SscButtonMenue != null)
            {
                return FormConnector.SscButtonMenue.GetSelected();
            }

            List<SscButton> selectedButtons = new List<SscButton>();
            if (FormConnector.SscButton != null)
            {
                selectedButtons.Add(FormConnector.SscButton);
            }

            return selectedButtons;
        }

        /// <summary>
        /// Buttons without data or whose product is not a CodeCapKey are skipped, so the result can
        /// be shorter than the input.
        /// </summary>
        private List<SmartProduct> GetCodeCapKeys(List<SscButton> sscButtons)
        {
            List<SmartProduct> codeCapKeys = new List<SmartProduct>();
            foreach (SscButton sscButton in sscButtons)
            {
                CodeCapKey codeCapKey = sscButton.SscButtonData?.SmartProduct as CodeCapKey;
                if (codeCapKey != null)
                {
                    codeCapKeys.Add(codeCapKey);
                }
            }

            return codeCapKeys;
        }

        private void BtnDrinkArticle_Click(object sender, EventArgs e)
        {
            SetNewDrinkArticle();
        }

        /// <summary>
        /// Shows the drink article selection dialog. A chosen article is accepted only when no key
        /// in tmpCodeCapKeys already uses it; otherwise an error is shown and Cancel is returned,
        /// so AddNewEntry resets instead of keeping the new entry.
        /// </summary>
        private DialogResult SetNewDrinkArticle()
        {
            DialogResult retVal = DialogResult.None;
            using (FrmSelectArticle frmSelectDrinkArticle = new FrmSelectArticle(Ausgabetexte.DrinkArticle,
                GetDataLoader().GetDrinkArticleCtl().GetDrinkArticles(), null,
                SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDefault()))
            {
                retVal = frmSelectDrinkArticle.ShowDialog();
                if (retVal == DialogResult.OK && frmSelectDrinkArticle.GetSelectedDrinkArticle() != null)
                {
                    DrinkArticle changedDrinkArticle = frmSelectDrinkArticle.GetSelectedDrinkArticle();
                    if (!codeCapKeyCtl.IsDrinkArticleKeyInUse(tmpCodeCapKeys, changedDrinkArticle))
                    {
                        cloneCodeKeyCap.SetDrinkArticleKey(changedDrinkArticle);
                        // DisplayData refills the dedicated description from the dedicated
                        // article, so the new article's name is set only after it.
                        DisplayData();
                        SetDedicatedDescription(changedDrinkArticle.Name);
                    }
                    else
                    {
                        MessageBox.Show(changedDrinkArticle.DisplayMember + " " + Ausgabetexte.IsAlreadyUsed,
                            Ausgabetexte.Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        retVal = DialogResult.Cancel;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Replaces the designer's placeholder label texts with texts in the user's language.
        /// </summary>
        private void TranslateComponent()
        {
            lblDrinkArticle.Text = Ausgabetexte.DrinkArticle;
            lblDedicatedDescription.Text = Ausgabetexte.DedicatedArticle;
            lblPrice.Text = Ausgabetexte.Price;
            lblKeyDescription.Text = Ausgabetexte.KeyTypeEnum_CODECAP;
            lblAutomode.Text = Ausgabetexte.CreditAutomode;
            lblRestrictions.Text = Ausgabetexte.Restrictions;
            lblStaffAllowed.Text = Ausgabetexte.StaffAllowed;
            lblBreakfastAllowed.Text = Ausgabetexte.BreakfastAllowed;
            lblTimeLimitationActive.Text = Ausgabetexte.Timelimit;
            lblTimeEnabled.Text = Ausgabetexte.FreeFrom;
            lblTimeDisabled.Text = Ausgabetexte.LockedAfter;
            lblBeverageGroup.Text = Ausgabetexte.BeverageGroup; 
            lblModule.Text = Ausgabetexte.Select + " " + Ausgabetexte.Modul;
        }

        /// <summary>
        /// Validates the working copy through the form connector and adds an error when the price
        /// text does not parse to a value of at least zero. All messages go to the header, but only
        /// errors make the result false.
        /// </summary>
        protected override bool DataValid()
        {
            SscMessageContainer container = new SscMessageContainer("CodeCap");
            FormConnector.Validate(cloneCodeKeyCap, container);
            if (Util.CurrencyStringToCent(edtPrice.Text, -1) < 0)
            {
                container.Add(MessageType.ERROR, edtPrice.Text + " " + Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Price));
            }

            ucHeader?.SetHeaderInfo(container, cloneCodeKeyCap, true);

            if (container.HasError())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the group of the working copy's dedicated article; the argument is only tested
        /// for null, and null gives the no-group placeholder.
        /// </summary>
        private DrinkArticleGroup GetBeverageGroup(DrinkArticle drinkArticleDedicated)
        {
            if (drinkArticleDedicated != null)
            {
                return cloneCodeKeyCap.DrinkArticleDedicated.DrinkArticleGroup;
            }

            return SysPlaceholder.NoDrinkArticleGroup;
        }

        /// <summary>
        /// Leaves new-entry mode, reloads and redisplays the selected key, then validates again so
        /// the header messages match the reloaded data.
        /// </summary>
        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            DataValid();
        }

        /// <summary>
        /// Records the starting value of each tracked control together with its label, so
        /// CheckFormComponendTracker can compare later values. The price is tracked as an int in
        /// cents, the beverage group by Id and the automode checkbox through the key's
        /// CreditAutomode.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(edtKeyDescription, lblKeyDescription, cloneCodeKeyCap.Key.Description);
            formComponentTracker.InitComponentString(edtDedicatedDescription, lblDedicatedDescription,
                cloneCodeKeyCap.DrinkArticleDedicated.Name);
            formComponentTracker.InitComponentInt(chkAutomode, lblAutomode, (int)cloneCodeKeyCap.Key.CreditAutomode);
            formComponentTracker.InitComponentString(btnDrinkArticle, lblDrinkArticle,
                Util.ToTechStringOrEmpty(cloneCodeKeyCap.GetDrinkArticleKey()));
            formComponentTracker.InitComponentInt(drpRestrictions, lblRestrictions, (int) cloneCodeKeyCap.Key.Restrictions);
            formComponentTracker.InitComponentBool(chkStaffAllowed, lblStaffAllowed, cloneCodeKeyCap.Key.StaffAllowed);
            formComponentTracker.InitComponentBool(chkBreakfastAllowed, lblBreakfastAllowed,
                cloneCodeKeyCap.Key.BreakfastAllowed);
            formComponentTracker.InitComponentBool(chkTimeLimitationActive, lblTimeLimitationActive,
                cloneCodeKeyCap.Key.TimeLimitationActive);
            formComponentTracker.InitComponentString(edtTimeEnabled, lblTimeEnabled, cloneCodeKeyCap.Key.TimeEnabled);
            formComponentTracker.InitComponentString(edtTimeDisabled, lblTimeDisabled, cloneCodeKeyCap.Key.TimeDisabled);
            formComponentTracker.InitComponentInt(edtPrice, lblPrice, cloneCodeKeyCap.Key.GetPrice());
            formComponentTracker.InitComponentInt(drpBeverageGroup, lblBeverageGroup,
                GetBeverageGroup(cloneCodeKeyCap.DrinkArticleDedicated).Id);
        }

        /// <summary>
        /// Compares the current working copy values with those recorded at load time, field by
        /// field, through the tracker's SetColorIfChanged methods; it does nothing without a
        /// tracker or key.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneCodeKeyCap == null || cloneCodeKeyCap.Key == null)
            {
                return;
            }

            formComponentTracker.SetColorIfChangedString(edtKeyDescription, lblKeyDescription,
                cloneCodeKeyCap.Key.Description);
            formComponentTracker.SetColorIfChangedString(edtDedicatedDescription, lblDedicatedDescription,
                cloneCodeKeyCap.DrinkArticleDedicated.Name);
            formComponentTracker.SetColorIfChangedInt(chkAutomode, lblAutomode, (int) cloneCodeKeyCap.Key.CreditAutomode);
            formComponentTracker.SetColorIfChangedString(btnDrinkArticle, lblDrinkArticle,
                Util.ToTechStringOrEmpty(cloneCodeKeyCap.GetDrinkArticleKey()));
            formComponentTracker.SetColorIfChangedInt(drpRestrictions, lblRestrictions,
                (int) cloneCodeKeyCap.Key.Restrictions);
            formComponentTracker.SetColorIfChangedBool(chkStaffAllowed, lblStaffAllowed, cloneCodeKeyCap.Key.StaffAllowed);
            formComponentTracker.SetColorIfChangedBool(chkBreakfastAllowed, lblBreakfastAllowed,
                cloneCodeKeyCap.Key.BreakfastAllowed);
            formComponentTracker.SetColorIfChangedBool(chkTimeLimitationActive, lblTimeLimitationActive,
                cloneCodeKeyCap.Key.TimeLimitationActive);
            formComponentTracker.SetColorIfChangedString(edtTimeEnabled, lblTimeEnabled, cloneCodeKeyCap.Key.TimeEnabled);
            formComponentTracker.SetColorIfChangedString(edtTimeDisabled, lblTimeDisabled, cloneCodeKeyCap.Key.TimeDisabled);
            formComponentTracker.SetColorIfChangedInt(edtPrice, lblPrice, cloneCodeKeyCap.Key.GetPrice());
            formComponentTracker.SetColorIfChangedInt(drpBeverageGroup, lblBeverageGroup,
                GetBeverageGroup(cloneCodeKeyCap.DrinkArticleDedicated).Id);
        }

        private void ChkTimeLimitationActive_CheckedChanged(object sender, EventArgs e)
        {
            SetTimeEnabled(chkTimeLimitationActive.Checked);
        }

        /// <summary>
        /// Enables or disables the time-from and time-until fields together.
        /// </summary>
        private void SetTimeEnabled(bool enabled)
        {
            edtTimeDisabled.Enabled = enabled;
            edtTimeEnabled.Enabled = enabled;
        }
    }
}
