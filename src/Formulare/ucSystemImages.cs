/*
 * A WinForms control for editing four system images: background, self-service login, screensaver
 * logo and header logo. LoadData reads each image's system-wide and current-module version through
 * smartImageCtl into an ImageSlot. Edits stay in the slot as drafts, and ShowImages and DataValid
 * render and check them. SaveData turns the drafts into one change list, may ask for confirmation,
 * writes the list and then reloads, which drops the drafts. The moduleView flag is shared by
 * display, validation and the click handlers, and it decides whether "set" writes a module draft
 * or a system-wide draft.
 */
using System.Linq;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Systembilder bearbeiten: Hintergrund, Self-Service-Login, Screensaver-Logo, Header-Logo.
    /// Nur wenn das System Modulbilder unterstützt, kann ein Bild
    /// für das aktuelle Modul vom systemweiten Bild abweichen.
    /// </summary>
    public class UcSystemImages : SmartUserControl
    {
        /// <summary>Vorschau-Deckkraft eines Bildes, das beim aktuellen Modul nicht eingesetzt wird.</summary>
        private const float FADED_OPACITY = 0.3f;

        /// <summary>
        /// Bearbeitbarer Zustand eines einzelnen Bildes inkl. Entwürfen; wird erst beim Speichern geschrieben.
        /// </summary>
        private sealed class ImageSlot
        {
            /// <summary>Entwürfe einer Bearbeitungssitzung; nach dem Speichern wird neu geladen.</summary>
            internal string SharedDraft { get; set; }

            /// <summary>
            /// Base64 image chosen for the current module in this session. When set, it overrides
            /// both the loaded module image and RemoveModuleImage.
            /// </summary>
            internal string ModuleDraft { get; set; }
            /// <summary>
            /// Set by the use-default button only when a loaded module image exists. A new module
            /// draft clears it again.
            /// </summary>
            internal bool RemoveModuleImage { get; set; }

            /// <summary>
            /// The controls are fixed per slot, so the handlers can find the slot by comparing
            /// sender against them.
            /// </summary>
            internal ImageSlot(ObsaTra.Model.ImageType type, System.Windows.Forms.Label title,
                System.Windows.Forms.PictureBox pictureBox, System.Windows.Forms.Button set, System.Windows.Forms.Button useDefault)
            {
                Type = type;
                Title = title;
                PictureBox = pictureBox;
                Set = set;
                UseDefault = useDefault;
            }

            /// <summary>
            /// Used to load the images, to look up the size limit and to tag each change.
            /// </summary>
            internal ObsaTra.Model.ImageType Type { get; }
            internal System.Windows.Forms.Label Title { get; }
            internal System.Windows.Forms.PictureBox PictureBox { get; }
            internal System.Windows.Forms.Button Set { get; }
            internal System.Windows.Forms.Button UseDefault { get; }

            /// <summary>Beim Laden gelesenes systemweites Bild (null wenn keines konfiguriert).</summary>
            internal ObsaTra.Model.Data.SmartImage SharedImage { get; set; }
            /// <summary>Beim Laden gelesenes Modulbild für das aktuelle Modul (null wenn keines).</summary>
            internal ObsaTra.Model.Data.SmartImage ModuleImage { get; set; }

            /// <summary>
            /// DataChanged relies on this, so any single draft kind is enough to make the control
            /// dirty.
            /// </summary>
            internal bool HasDraft() { return SharedDraft != null || ModuleDraft != null || RemoveModuleImage; }

            internal void ClearDrafts()
            {
                SharedDraft = null;
                ModuleDraft = null;
                RemoveModuleImage = false;
            }

            /// <summary>Gibt es aktuell (Laden + Entwurf) ein Modulbild für dieses Bild?</summary>
            internal bool HasModuleImage()
            {
                // A pending removal hides the loaded module image. Example: loaded module image,
                // RemoveModuleImage true, no draft gives false.
                return ModuleDraft != null || (ModuleImage != null && !RemoveModuleImage);
            }

            /// <summary>Base64 des systemweiten Bildes (Entwurf wenn vorhanden, sonst geladenes).</summary>
            internal string GetSharedBase64()
            {
                // No removal flag exists for the system-wide image, so this falls back to the
                // loaded one.
                return SharedDraft ?? SharedImage?.Image;
            }

            /// <summary>Base64 des Modulbildes (Entwurf wenn vorhanden, sonst geladenes), sonst null.</summary>
            internal string GetModuleBase64()
            {
                // Same precedence as HasModuleImage: draft first, then the loaded image unless it
                // is marked for removal.
                return ModuleDraft ?? (RemoveModuleImage ? null : ModuleImage?.Image);
            }

            /// <summary>Entwurf als SmartImageCtl-Änderung.</summary>
            internal System.Collections.Generic.IEnumerable<ObsaTra.Model.DataCtl.SmartImageCtl.SystemImageChange> GetChanges()
            {
                // Yields at most two changes: the system-wide one first, then either SET_MODULE or
                // USE_DEFAULT. A slot with a shared draft and a pending removal yields SET_SHARED
                // followed by USE_DEFAULT.
                if (SharedDraft != null)
                {
                    yield return new ObsaTra.Model.DataCtl.SmartImageCtl.SystemImageChange(Type,
                        ObsaTra.Model.DataCtl.SmartImageCtl.SystemImageChangeKind.SET_SHARED, SharedDraft);
                }

                // The module draft wins over the removal flag, so both are never emitted together.
                if (ModuleDraft != null)
                {
                    yield return new ObsaTra.Model.DataCtl.SmartImageCtl.SystemImageChange(Type,
                        ObsaTra.Model.DataCtl.SmartImageCtl.SystemImageChangeKind.SET_MODULE, ModuleDraft);
                }
                else if (RemoveModuleImage)
                {
                    yield return new ObsaTra.Model.DataCtl.SmartImageCtl.SystemImageChange(Type,
                        ObsaTra.Model.DataCtl.SmartImageCtl.SystemImageChangeKind.USE_DEFAULT, null);
                }
            }
        }

        /// <summary>
        /// Null when the data loader provides none. Every entry point checks this, and the control
        /// then hides the view panel and reports no changes.
        /// </summary>
        private readonly ObsaTra.Model.DataCtl.SmartImageCtl smartImageCtl;
        /// <summary>
        /// Filled in the constructor in a fixed order: background, self-service, screensaver,
        /// header. This order is also the order of the saved changes.
        /// </summary>
        private readonly System.Collections.Generic.List<ImageSlot> slots;
        private readonly UcHeader ucHeader;
        /// <summary>
        /// True when edits target the current module. It selects which draft the set button writes
        /// and which previews are faded.
        /// </summary>
        private bool moduleView;
        /// <summary>
        /// Raised while ShowView sets the radio buttons, so RdbView_CheckedChanged ignores those
        /// programmatic changes.
        /// </summary>
        private bool syncingView;

        public UcSystemImages(FormConnector formConnector)
        {
            slots = new System.Collections.Generic.List<ImageSlot>();
            // Slots are created before this call, but filled only after smartImageCtl is fetched
            // further down.
            InitializeComponent();
            NewEntryMode = false;

            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += new System.EventHandler(SaveData);
            ucSaveCancel.btnCancel.Click += new System.EventHandler(Cancel);
            ucSaveCancel.Dock = System.Windows.Forms.DockStyle.Top;
            // Save and cancel are routed to SaveData and Cancel of this control.
            this.SetButtomControl(ucSaveCancel);

            this.ucHeader = new UcHeader(formConnector);
            this.ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            this.ucHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.SetTopControl(this.ucHeader);

            this.SetFormConnector(formConnector);
            this.smartImageCtl = this.GetDataLoader().GetSmartImageCtl();
            // The slots must exist before TranslateComponent and LoadData, because both iterate
            // over them.
            this.slots.Add(new ImageSlot(ObsaTra.Model.ImageType.BACKGROUND_IMAGE, this.lblBackground, this.pbxBackground, this.btnSetBackground, this.btnUseDefaultBackground));
            this.slots.Add(new ImageSlot(ObsaTra.Model.ImageType.SELF_SERVICE_LOGIN, this.lblSelfService, this.pbxSelfService, this.btnSetSelfService, this.btnUseDefaultSelfService));
            this.slots.Add(new ImageSlot(ObsaTra.Model.ImageType.SCREENSAVER_LOGO, this.lblScreenSaver, this.pbxScreenSaver, this.btnSetScreenSaver, this.btnUseDefaultScreenSaver));
            this.slots.Add(new ImageSlot(ObsaTra.Model.ImageType.HEADER_LOGO, this.lblHeader, this.pbxHeader, this.btnSetHeader, this.btnUseDefaultHeader));
            this.TranslateComponent();
            this.SetEditable(this.LoadData());
        }

        /// <summary>
        /// Prüft die lokalen Entwürfe und zeigt ungültige als Icon-Fehlermeldung am Bild.
        /// </summary>
        protected override bool DataValid()
        {
            // A fresh container per run, so messages from earlier edits do not pile up.
            SscMessageContainer = new SscMessageContainer("System Images");
            foreach (ImageSlot slot in slots)
            {
                // Each slot also updates its own set-button icon and tooltip.
                SscMessageContainer.Add(CheckImageSize(slot), true);
            }

            FormConnector.ValidateTreeNode();
            // Warnings are shown but do not make the data invalid; only errors do.
            return !SscMessageContainer.HasError();
        }

        /// <summary>
        /// Prüft die Größe des im Slot sichtbaren Bildes (Entwurf oder geladen).
        /// Ohne Bild wird nichts geprüft.
        /// </summary>
        private SscMessageContainer CheckImageSize(ImageSlot slot)
        {
            SscMessageContainer messageContainer = new SscMessageContainer("System Images");
            // Only the image currently shown is checked. A slot with a module image shows that
            // image in both views, so its system-wide image is not checked then.
            string base64 = GetShownBase64(slot, out _);
            if (base64 != null)
            {
                ObsaTra.Model.Data.SmartImage smartImage = new ObsaTra.Model.Data.SmartImage();
                smartImage.Type = slot.Type;
                smartImage.Image = base64;

                ObsaTra.Model.Validater.SscValidator sscValidator = base.FormConnector.SscValidator;
                // The type-specific validator receives the per-type size limit; any other
                // validator gets the image alone.
                if (sscValidator is ObsaTra.Model.Validater.SystemImageValidator systemImageValidator)
                {
                    systemImageValidator.Validate(smartImage, messageContainer, ObsaTra.Model.DataCtl.SmartImageCtl.GetMaxImageSizeKb(slot.Type));
                }
                else
                {
                    sscValidator.Validate(smartImage, messageContainer);
                }
            }

            // The folder icon on the set button is swapped for an error or warning icon, and the
            // tooltip carries the message text.
            if (messageContainer.HasErrorOrWarning())
            {
                slot.Set.Image = messageContainer.HasError()
                    ? ObsaTra.Properties.Resources.Error_On_16px
                    : ObsaTra.Properties.Resources.Warning_On_16px;
                toolTip.SetToolTip(slot.Set, messageContainer.GetMessageErrorWarning(false, 5));
            }
            else
            {
                // Restores the designer's folder icon and clears the tooltip once the problem is
                // gone.
                slot.Set.Image = ObsaTra.Properties.Resources.folder_16px;
                toolTip.SetToolTip(slot.Set, null);
            }

            return messageContainer;
        }

        public override bool SaveData()
        {
            // Nothing to write counts as success.
            if (smartImageCtl == null || !DataChanged())
                return true;

            // The module number is read again here, so it is the same one LoadData just used for
            // reading.
            short actModuleNr = GetActModuleNr();
            System.Collections.Generic.List<ObsaTra.Model.DataCtl.SmartImageCtl.SystemImageChange> changes =
                slots.SelectMany(x => x.GetChanges()).ToList();

            // The size warning covers the whole change list at once. Cancelling returns false and
            // keeps the drafts for further editing.
            string fileSizeWarning = smartImageCtl.GetImageFileSizeWarning(actModuleNr, changes);
            if (fileSizeWarning != null
                && System.Windows.Forms.MessageBox.Show(fileSizeWarning,
                        Ausgabetexte.Info,
                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }

            // The result of SaveSystemImages is returned as is. ResetData reloads in any case, and
            // the drafts are gone afterwards.
            bool error = smartImageCtl.SaveSystemImages(actModuleNr, changes);
            ResetData();
            return error;
        }

        internal override bool DataChanged()
        {
            // Any draft in any slot counts, including a pending removal.
            return smartImageCtl != null && slots.Any(x => x.HasDraft());
        }

        protected override ObsaTra.Model.SmartProduct LoadData()
        {
            // Without the image control, nothing is loaded, and the global/module switch is
            // hidden.
            if (smartImageCtl == null)
            {
                pnlView.Visible = false;
                return null;
            }

            short actModuleNr = GetActModuleNr();
            foreach (ImageSlot slot in slots)
            {
                slot.SharedImage = smartImageCtl.GetSharedSystemImage(slot.Type);
                slot.ModuleImage = smartImageCtl.GetModuleSystemImage(slot.Type, actModuleNr);
                // Drafts are cleared here, so both reset and a completed save discard unsaved
                // edits.
                slot.ClearDrafts();
            }

            bool supportsModuleImages = smartImageCtl.SupportsModuleImages();
            pnlView.Visible = supportsModuleImages;
            // In der Modulansicht eingeblendet, wenn bereits eine Modulausnahme existiert;
            // sonst wird — egal welche Ansicht beim letzten Mal aktiv war — die systemweite gezeigt.
            moduleView = supportsModuleImages && slots.Any(x => x.ModuleImage != null);

            // ShowView must run before ShowImages, and ShowImages before DataValid, because both
            // of the latter read moduleView and the freshly loaded slots.
            ShowView();
            ShowImages();
            SetVisible();
            DataValid();
            return null;
        }

        private void SetVisible()
        {
            SetComponentVisible(false);
        }

        /// <summary>
        /// Welches Bild ein Slot in der aktuellen Ansicht zeigt; faded = trifft nicht auf das aktuelle Modul zu.
        /// Fehlt in der Modulansicht ein Modulbild, zeigt der Slot das systemweite (faded).
        /// </summary>
        private string GetShownBase64(ImageSlot slot, out bool faded)
        {
            // A slot with a module image shows it in both views. It is faded only in the global
            // view, where it does not apply.
            if (slot.HasModuleImage())
            {
                faded = !moduleView;
                return slot.GetModuleBase64();
            }

            // Without a module image, the system-wide image applies, but in module view it is
            // faded as an inherited value.
            faded = moduleView;
            return slot.GetSharedBase64();
        }

        private void ShowImages()
        {
            // Computed over all slots: the use-default buttons appear in module view as soon as
            // any slot has a module image, but each one is enabled only for its own slot.
            bool defaultVisible = slots.Any(x => x.HasModuleImage());
            foreach (ImageSlot slot in slots)
            {
                string base64 = GetShownBase64(slot, out bool faded);
                // The new preview is assigned before the old one is disposed, so the picture box
                // never holds a disposed image.
                System.Drawing.Image oldImage = slot.PictureBox.Image;
                slot.PictureBox.Image = ToPreview(base64, faded);
                oldImage?.Dispose();

                bool hasModuleImage = slot.HasModuleImage();
                bool onModuleWithImage = moduleView && hasModuleImage;
                slot.Set.Text = moduleView ? Ausgabetexte.SystemImageSetForThisModule : Ausgabetexte.SystemImageSetForAllModules;
                // In global view, a slot with a module image keeps its set button disabled,
                // because the image shown is the module one.
                slot.Set.Enabled = moduleView || !hasModuleImage;
                slot.UseDefault.Visible = moduleView && defaultVisible;
                slot.UseDefault.Enabled = onModuleWithImage;
            }
        }

        /// <summary>Liefert ein neues Vorschau-Bild (blass bei nicht wirksamem Bild).</summary>
        private static System.Drawing.Image ToPreview(string base64, bool faded)
        {
            // A null result leaves the picture box empty, showing its black background.
            if (base64 == null)
                return null;

            System.Drawing.Image bitmap = ImageUtils.Base64ToImage(base64);
            // A decode failure also yields null. Unfaded images are handed over unchanged and are
            // owned by the picture box from then on.
            if (bitmap == null || !faded)
                return bitmap;

            // FadeImage produces a separate image, so the decoded one is disposed here.
            using (bitmap)
            {
                return ImageUtils.FadeImage(bitmap, FADED_OPACITY);
            }
        }

        private void ShowView()
        {
            // Setting Checked fires CheckedChanged. The flag keeps the handler from redrawing and
            // revalidating in the middle of LoadData.
            syncingView = true;
            rdbGlobalView.Checked = !moduleView;
            rdbModuleView.Checked = moduleView;
            syncingView = false;
        }

        private void TranslateComponent()
        {
            rdbGlobalView.Text = Ausgabetexte.SystemImagesGlobal;
            rdbModuleView.Text = Ausgabetexte.SystemImagesPerModule;
            foreach (ImageSlot slot in slots)
            {
                slot.Title.Text = ObsaTra.Model.Data.SmartImage.GetTypeName(slot.Type);
                slot.UseDefault.Text = Ausgabetexte.SystemImageUseDefault;
            }
        }

        internal override void ResetData()
        {
            // Reloads from smartImageCtl and may switch the view back, according to the rule in
            // LoadData.
            this.SetEditable(this.LoadData());
        }

        /// <summary>
        /// Left empty; the click handlers write their edits directly into the slot drafts.
        /// </summary>
        protected override void UpdateData()
        {
        }

        private void BtnSetImage_Click(object sender, System.EventArgs e)
        {
            // Both the set button and the picture box route here.
            ImageSlot slot = slots.FirstOrDefault(x => x.Set == sender || x.PictureBox == sender);
            // The picture box cannot be disabled along with the button, so this check blocks
            // clicks on it in the same cases.
            if (slot == null || !slot.Set.Enabled)
                return;

            string base64 = LoadImage(slot.Type);
            if (base64 == null)
                return;

            // In module view the image becomes a module draft and cancels any pending removal;
            // otherwise it replaces the system-wide image.
            if (moduleView)
            {
                slot.ModuleDraft = base64;
                slot.RemoveModuleImage = false;
            }
            else
            {
                slot.SharedDraft = base64;
            }

            ShowImages();
            DataValid();
        }

        private void BtnUseDefault_Click(object sender, System.EventArgs e)
        {
            ImageSlot slot = slots.FirstOrDefault(x => x.UseDefault == sender);
            if (slot == null)
                return;

            // Clears the draft, and schedules deletion only when a loaded module image exists.
            // Example: a module image chosen only in this session is simply dropped, and no
            // USE_DEFAULT change is produced.
            slot.ModuleDraft = null;
            slot.RemoveModuleImage = slot.ModuleImage != null;
            ShowImages();
            DataValid();
        }

        private void RdbView_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons fire on a switch. Only the newly checked one is handled, so each
            // switch is processed once.
            if (smartImageCtl == null || syncingView || !(sender is System.Windows.Forms.RadioButton radioButton) || !radioButton.Checked)
                return;

            moduleView = radioButton == rdbModuleView;
            ShowImages();
            DataValid();
        }

        /// <summary>
        /// Lädt ein Bild von der Festplatte als Base64 (PNG) und prüft es — vor dem Übernehmen — auf Größe.
        /// Im Fehlerfall bleibt das bisherige Bild unverändert.
        /// </summary>
        private string LoadImage(ObsaTra.Model.ImageType type)
        {
            // Starts in the program folder's Images subfolder; only the first selected file is
            // used.
            string[] files = ObsaTra.Basic.DialogHelper.PickImageFile(false, System.IO.Path.Combine(ObsaTra.Model.Util.GetSscPgmFolder(), "Images"));
            if (files == null)
                return null;

            string base64;
            // The file is re-encoded as PNG, so the size checks below measure the PNG data and not
            // the file on disk.
            using (System.Drawing.Image image = ImageUtils.GetFileImageByName(files[0]))
            {
                if (image == null)
                    return null;
                base64 = ImageUtils.ImageToBase64(image, System.Drawing.Imaging.ImageFormat.Png);
            }

            // A rejection is final. The question below lets the user accept an oversized image,
            // with No as the default button.
            string sizeRejection = smartImageCtl.GetImageSizeRejectedMessage(base64, type);
            if (sizeRejection != null)
            {
                System.Windows.Forms.MessageBox.Show(sizeRejection, Ausgabetexte.Info,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return null;
            }

            string sizeQuestion = smartImageCtl.GetMaxImageSizeQuestion(base64, type);
            if (sizeQuestion != null
                && System.Windows.Forms.MessageBox.Show(sizeQuestion, Ausgabetexte.Question,
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
            {
                return null;
            }

            // Every other path returns null, which the caller treats as keeping the current image.
            return base64;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the tooltip, which was created with that
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlView = new System.Windows.Forms.Panel();
            this.rdbGlobalView = new System.Windows.Forms.RadioButton();
            this.rdbModuleView = new System.Windows.Forms.RadioButton();
            this.lblBackground = new System.Windows.Forms.Label();
            this.pbxBackground = new System.Windows.Forms.PictureBox();
            this.btnSetBackground = new System.Windows.Forms.Button();
            this.btnUseDefaultBackground = new System.Windows.Forms.Button();
            this.lblSelfService = new System.Windows.Forms.Label();
            this.pbxSelfService = new System.Windows.Forms.PictureBox();
            this.btnSetSelfService = new System.Windows.Forms.Button();
            this.btnUseDefaultSelfService = new System.Windows.Forms.Button();
            this.lblScreenSaver = new System.Windows.Forms.Label();
            this.pbxScreenSaver = new System.Windows.Forms.PictureBox();
            this.btnSetScreenSaver = new System.Windows.Forms.Button();
            this.btnUseDefaultScreenSaver = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pbxHeader = new System.Windows.Forms.PictureBox();
            this.btnSetHeader = new System.Windows.Forms.Button();
            this.btnUseDefaultHeader = new System.Windows.Forms.Button();
            this.pnlView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSelfService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenSaver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHeader)).BeginInit();
            this.SuspendLayout();
            //
            // pnlView
            //
            this.pnlView.Controls.Add(this.rdbGlobalView);
            this.pnlView.Controls.Add(this.rdbModuleView);
            this.pnlView.Location = new System.Drawing.Point(11, 8);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(954, 25);
            this.pnlView.TabIndex = 0;
            //
            // rdbGlobalView
            //
            this.rdbGlobalView.AutoSize = true;
            this.rdbGlobalView.Location = new System.Drawing.Point(3, 3);
            this.rdbGlobalView.Name = "rdbGlobalView";
            this.rdbGlobalView.Size = new System.Drawing.Size(96, 17);
            this.rdbGlobalView.TabIndex = 0;
            this.rdbGlobalView.Text = "rdbGlobalView";
            this.rdbGlobalView.UseVisualStyleBackColor = true;
            this.rdbGlobalView.CheckedChanged += new System.EventHandler(this.RdbView_CheckedChanged);
            //
            // rdbModuleView
            //
            this.rdbModuleView.AutoSize = true;
            this.rdbModuleView.Location = new System.Drawing.Point(265, 3);
            this.rdbModuleView.Name = "rdbModuleView";
            this.rdbModuleView.Size = new System.Drawing.Size(100, 17);
            this.rdbModuleView.TabIndex = 1;
            this.rdbModuleView.Text = "rdbModuleView";
            this.rdbModuleView.UseVisualStyleBackColor = true;
            this.rdbModuleView.CheckedChanged += new System.EventHandler(this.RdbView_CheckedChanged);
            //
            // lblBackground
            //
            this.lblBackground.AutoSize = true;
            this.lblBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBackground.Location = new System.Drawing.Point(11, 42);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(88, 13);
            this.lblBackground.TabIndex = 1;
            this.lblBackground.Text = "lblBackground";
            //
            // pbxBackground
            //
            this.pbxBackground.BackColor = System.Drawing.Color.Black;
            this.pbxBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxBackground.Location = new System.Drawing.Point(11, 63);
            this.pbxBackground.Name = "pbxBackground";
            this.pbxBackground.Size = new System.Drawing.Size(240, 400);
            this.pbxBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxBackground.TabIndex = 3;
            this.pbxBackground.TabStop = false;
            this.pbxBackground.Click += new System.EventHandler(this.BtnSetImage_Click);
            //
            // btnSetBackground
            //
            this.btnSetBackground.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnSetBackground.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetBackground.Location = new System.Drawing.Point(11, 478);
            this.btnSetBackground.Name = "btnSetBackground";
            this.btnSetBackground.Size = new System.Drawing.Size(240, 32);
            this.btnSetBackground.TabIndex = 4;
            this.btnSetBackground.Text = "btnSetBackground";
            this.btnSetBackground.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetBackground.UseVisualStyleBackColor = true;
            this.btnSetBackground.Click += new System.EventHandler(this.BtnSetImage_Click);
            //
            // btnUseDefaultBackground
            //
            this.btnUseDefaultBackground.Location = new System.Drawing.Point(11, 515);
            this.btnUseDefaultBackground.Name = "btnUseDefaultBackground";
            this.btnUseDefaultBackground.Size = new System.Drawing.Size(240, 32);
            this.btnUseDefaultBackground.TabIndex = 5;
            this.btnUseDefaultBackground.Text = "btnUseDefaultBackground";
            this.btnUseDefaultBackground.UseVisualStyleBackColor = true;
            this.btnUseDefaultBackground.Click += new System.EventHandler(this.BtnUseDefault_Click);
            //
            // lblSelfService
            //
            this.lblSelfService.AutoSize = true;
            this.lblSelfService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSelfService.Location = new System.Drawing.Point(276, 42);
            this.lblSelfService.Name = "lblSelfService";
            this.lblSelfService.Size = new System.Drawing.Size(84, 13);
            this.lblSelfService.TabIndex = 6;
            this.lblSelfService.Text = "lblSelfService";
            //
            // pbxSelfService
            //
            this.pbxSelfService.BackColor = System.Drawing.Color.Black;
            this.pbxSelfService.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSelfService.Location = new System.Drawing.Point(276, 63);
            this.pbxSelfService.Name = "pbxSelfService";
            this.pbxSelfService.Size = new System.Drawing.Size(240, 400);
            this.pbxSelfService.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxSelfService.TabIndex = 8;
            this.pbxSelfService.TabStop = false;
            this.pbxSelfService.Click += new System.EventHandler(this.BtnSetImage_Click);
            //
            // btnSetSelfService
            //
            this.btnSetSelfService.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnSetSelfService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetSelfService.Location = new System.Drawing.Point(276, 478);
            this.btnSetSelfService.Name = "btnSetSelfService";
            this.btnSetSelfService.Size = new System.Drawing.Size(240, 32);
            this.btnSetSelfService.TabIndex = 9;
            this.btnSetSelfService.Text = "btnSetSelfService";
            this.btnSetSelfService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetSelfService.UseVisualStyleBackColor = true;
            this.btnSetSelfService.Click += new System.EventHandler(this.BtnSetImage_Click);
            //
            // btnUseDefaultSelfService
            //
            this.btnUseDefaultSelfService.Location = new System.Drawing.Point(276, 515);
            this.btnUseDefaultSelfService.Name = "btnUseDefaultSelfService";
            this.btnUseDefaultSelfService.Size = new System.Drawing.Size(240, 32);
            this.btnUseDefaultSelfService.TabIndex = 10;
            this.btnUseDefaultSelfService.Text = "btnUseDefaultSelfService";
            this.btnUseDefaultSelfService.UseVisualStyleBackColor = true;
            this.btnUseDefaultSelfService.Click += new System.EventHandler(this.BtnUseDefault_Click);
            //
            // lblScreenSaver
            //
            this.lblScreenSaver.AutoSize = true;
            this.lblScreenSaver.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblScreenSaver.Location = new System.Drawing.Point(538, 42);
            this.lblScreenSaver.Name = "lblScreenSaver";
            this.lblScreenSaver.Size = new System.Drawing.Size(92, 13);
            this.lblScreenSaver.TabIndex = 11;
            this.lblScreenSaver.Text = "lblScreenSaver";
            //
            // pbxScreenSaver
            //
            this.pbxScreenSaver.BackColor = System.Drawing.Color.Black;
            this.pbxScreenSaver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxScreenSaver.Location = new System.Drawing.Point(538, 263);
            this.pbxScreenSaver.Name = "pbxScreenSaver";
            this.pbxScreenSaver.Size = new System.Drawing.Size(200, 200);
            this.pbxScreenSaver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxScreenSaver.TabIndex = 13;
            this.pbxScreenSaver.TabStop = false;
            this.pbxScreenSaver.Click += new System.EventHandler(this.BtnSetImage_Click);
            //
            // btnSetScreenSaver
            //
            this.btnSetScreenSaver.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnSetScreenSaver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetScreenSaver.Location = new System.Drawing.Point(538, 478);
            this.btnSetScreenSaver.Name = "btnSetScreenSaver";
            this.btnSetScreenSaver.Size = new System.Drawing.Size(200, 32);
            this.btnSetScreenSaver.TabIndex = 14;
            this.btnSetScreenSaver.Text = "btnSetScreenSaver";
            this.btnSetScreenSaver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetScreenSaver.UseVisualStyleBackColor = true;
            this.btnSetScreenSaver.Click += new System.EventHandler(this.BtnSetImage_Click);
            //
            // btnUseDefaultScreenSaver
            //
            this.btnUseDefaultScreenSaver.Location = new System.Drawing.Point(538, 515);
            this.btnUseDefaultScreenSaver.Name = "btnUseDefaultScreenSaver";
            this.btnUseDefaultScreenSaver.Size = new System.Drawing.Size(200, 32);
            this.btnUseDefaultScreenSaver.TabIndex = 15;
            this.btnUseDefaultScreenSaver.Text = "btnUseDefaultScreenSaver";
            this.btnUseDefaultScreenSaver.UseVisualStyleBackColor = true;
            this.btnUseDefaultScreenSaver.Click += new System.EventHandler(this.BtnUseDefault_Click);
            //
            // lblHeader
            //
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHeader.Location = new System.Drawing.Point(765, 42);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(62, 13);
            this.lblHeader.TabIndex = 16;
            this.lblHeader.Text = "lblHeader";
            //
            // pbxHeader
            //
            this.pbxHeader.BackColor = System.Drawing.Color.Black;
            this.pbxHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxHeader.Location = new System.Drawing.Point(765, 388);
            this.pbxHeader.Name = "pbxHeader";
            this.pbxHeader.Size = new System.Drawing.Size(150, 75);
            this.pbxHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxHeader.TabIndex = 18;
            this.pbxHeader.TabStop = false;
            this.pbxHeader.Click += new System.EventHandler(this.BtnSetImage_Click);
            //
            // btnSetHeader
            //
            this.btnSetHeader.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnSetHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetHeader.Location = new System.Drawing.Point(765, 478);
            this.btnSetHeader.Name = "btnSetHeader";
            this.btnSetHeader.Size = new System.Drawing.Size(200, 32);
            this.btnSetHeader.TabIndex = 19;
            this.btnSetHeader.Text = "btnSetHeader";
            this.btnSetHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetHeader.UseVisualStyleBackColor = true;
            this.btnSetHeader.Click += new System.EventHandler(this.BtnSetImage_Click);
            //
            // btnUseDefaultHeader
            //
            this.btnUseDefaultHeader.Location = new System.Drawing.Point(765, 515);
            this.btnUseDefaultHeader.Name = "btnUseDefaultHeader";
            this.btnUseDefaultHeader.Size = new System.Drawing.Size(200, 32);
            this.btnUseDefaultHeader.TabIndex = 20;
            this.btnUseDefaultHeader.Text = "btnUseDefaultHeader";
            this.btnUseDefaultHeader.UseVisualStyleBackColor = true;
            this.btnUseDefaultHeader.Click += new System.EventHandler(this.BtnUseDefault_Click);
            //
            // UcSystemImages
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnUseDefaultHeader);
            this.Controls.Add(this.btnSetHeader);
            this.Controls.Add(this.pbxHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnUseDefaultScreenSaver);
            this.Controls.Add(this.btnSetScreenSaver);
            this.Controls.Add(this.pbxScreenSaver);
            this.Controls.Add(this.lblScreenSaver);
            this.Controls.Add(this.btnUseDefaultSelfService);
            this.Controls.Add(this.btnSetSelfService);
            this.Controls.Add(this.pbxSelfService);
            this.Controls.Add(this.lblSelfService);
            this.Controls.Add(this.btnUseDefaultBackground);
            this.Controls.Add(this.btnSetBackground);
            this.Controls.Add(this.pbxBackground);
            this.Controls.Add(this.lblBackground);
            this.Controls.Add(this.pnlView);
            this.Name = "UcSystemImages";
            this.Size = new System.Drawing.Size(1161, 565);
            this.pnlView.ResumeLayout(false);
            this.pnlView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSelfService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenSaver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owned by components; carries the validation messages on the set buttons.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlView;
        private System.Windows.Forms.RadioButton rdbGlobalView;
        private System.Windows.Forms.RadioButton rdbModuleView;
        private System.Windows.Forms.Label lblBackground;
        private System.Windows.Forms.PictureBox pbxBackground;
        private System.Windows.Forms.Button btnSetBackground;
        private System.Windows.Forms.Button btnUseDefaultBackground;
        private System.Windows.Forms.Label lblSelfService;
        private System.Windows.Forms.PictureBox pbxSelfService;
        private System.Windows.Forms.Button btnSetSelfService;
        private System.Windows.Forms.Button btnUseDefaultSelfService;
        private System.Windows.Forms.Label lblScreenSaver;
        private System.Windows.Forms.PictureBox pbxScreenSaver;
        private System.Windows.Forms.Button btnSetScreenSaver;
        private System.Windows.Forms.Button btnUseDefaultScreenSaver;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.PictureBox pbxHeader;
        private System.Windows.Forms.Button btnSetHeader;
        private System.Windows.Forms.Button btnUseDefaultHeader;
    }
}
