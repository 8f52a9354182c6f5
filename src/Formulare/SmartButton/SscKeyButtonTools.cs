/*
 * Builds and refreshes the WinForms key buttons (SscButtonKey) that show Key records: placement,
 * colours, text lines, side texts and a row of small status icons. CreateKeyButton sizes a button
 * from its UltraLightCell, scaled by the zoom values, then hands it to UpdateSscButton, which also
 * serves later refreshes. UpdateSscButton first sets the article picture, then creates the icon
 * slots, then sets the colours, and last writes the texts and fills the icons. The icon setters
 * leave a slot alone when it is null, so slots must be created before SetImages runs. Buttons made
 * through CreateKeyButton with a known key type have their change events passed on through
 * SscButtonToolsChanged.
 */
using ObsaTra.AppLog;
using ObsaTra.DataManager;
using ObsaTra.Formulare.DrinkArticleCataloge;
using ObsaTra.Model;
using ObsaTra.Model.ArticleTypes;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;
using ObsaTra.Model.UltraLight;
using ObsaTra.Model.Validater;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SmartButton
{
    /// <summary>
    /// Holds the data controllers, the rendering catalog and the config, fetched once per instance
    /// and shared by all the buttons it builds or updates.
    /// </summary>
    public class SscKeyButtonTools
    {
        /// <summary>
        /// Raised through OnKeyChanged whenever a subscribed button reports SscButtonKeyChanged;
        /// the forwarded message gets a timestamp appended.
        /// </summary>
        public event EventHandler<KeyChangedEventArgs> SscButtonToolsChanged;

        /// <summary>
        /// Normal border width; the hover border is this plus 2, so 3 becomes 5.
        /// </summary>
        private readonly int sscButtonBorderThickness = 3;

        /// <summary>
        /// Used to create the empty replacement key in DeleteSscButton and to test for empty keys
        /// before icon slots are created.
        /// </summary>
        private readonly KeyCtl keyCtl;
        /// <summary>
        /// Passed to ImageUtils.GetImage to load an article's picture.
        /// </summary>
        private readonly DrinkArticleCtl drinkArticleCtl;
        private readonly KeyColorCtl keyColorCtl;
        /// <summary>
        /// Looked up by a cell's R value to choose the rendering a new button gets.
        /// </summary>
        private readonly SscButtonRenderingCatalog renderingCatalog;
        private readonly ToolTip toolTip;
        private readonly ObsaTraConfig obsaTraConfig;
        /// <summary>
        /// Passed to MuxSscButtonText.GetSscButtonTexts so the main text lines follow the active
        /// module's QT5 support.
        /// </summary>
        private readonly bool qt5Mode;

        /// <summary>
        /// One font instance shared by the side texts of every button CreateKeyButton makes.
        /// </summary>
        private readonly System.Drawing.Font ButtonSideFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);

        /// <summary>
        /// All controllers come from the DataLoaderFactory and ObsaTraConfig singletons, so they
        /// must be set up before an instance is built; the tooltip is handed on to each created
        /// button.
        /// </summary>
        public SscKeyButtonTools(ToolTip argToolTip)
        {
            this.keyCtl = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl(null);
            this.drinkArticleCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();
            this.renderingCatalog = SscButtonRenderingCatalog.GetCatalog(false);
            this.keyColorCtl = new KeyColorCtl();
            this.toolTip = argToolTip;
            this.obsaTraConfig = ObsaTraConfig.Instance;
            this.qt5Mode = DataLoaderFactory.Instance.GetActModule().SupportsQT5();
        }

        /// <summary>
        /// Copies the event to a local first, so a handler removed between the null check and the
        /// call cannot cause a null call. The timestamp is added only when someone listens, and it
        /// changes the args object itself, so the same args passed here twice would carry two
        /// timestamps.
        /// </summary>
        protected virtual void OnKeyChanged(KeyChangedEventArgs e)
        {
            EventHandler<KeyChangedEventArgs> handler = SscButtonToolsChanged;

            if (handler != null)
            {
                e.Message += $" at {DateTime.Now}";
                handler(this, e);
            }
        }

        /// <summary>
        /// Keys whose type is in MuxKey's valid list, or NEW_EMPTY, get a rendering from the cell
        /// and a subscription to their change event. Any other type gets a null rendering and no
        /// subscription, so its changes never reach SscButtonToolsChanged. The three side texts are
        /// created here because SetSideText writes into RightText1, RightText3 and LeftText1
        /// without checking them for null.
        /// </summary>
        public SscButtonKey CreateKeyButton(Key key, UltraLightCell ultraLightCell, UltraLightPage ultraLightPage, bool pbVisible, int zoomH, int zoomW)
        {
            SscButtonKey sscButton = null;

            if (MuxKey.GetValidKeyTypeEnums().Contains(key.Type) || key.Type == KeyTypeEnum.NEW_EMPTY)
            {
                sscButton = new SscButtonKey(true, GetButtonRendering(ultraLightCell));
                sscButton.SscButtonKeyChanged += SscButtonKeyChanged;
            }
            else
            {
                sscButton = new SscButtonKey(true, null);
            }
            sscButton.UltraLightCell = ultraLightCell;
            sscButton.Dock = DockStyle.None;

            // Inner spacing comes from the page, so all buttons on one page share it.
            sscButton.Padding = new Padding(ultraLightPage.ButtonPadding);
            sscButton.SscBorderThickness = sscButtonBorderThickness;
            sscButton.ToolTip = this.toolTip;
            sscButton.SscButtonData.RightText1 = new SscButtonText(string.Empty, ButtonSideFont);
            sscButton.SscButtonData.RightText3 = new SscButtonText(string.Empty, ButtonSideFont);
            sscButton.SscButtonData.LeftText1 = new SscButtonText(string.Empty, ButtonSideFont);

            // Sizing runs before UpdateSscButton; the update only changes content and colours, not
            // bounds.
            SetButtonSize(sscButton, zoomH, zoomW);
            UpdateSscButton(sscButton, key, ultraLightCell, pbVisible);

            return sscButton;
        }

        /// <summary>
        /// The cell's top, left, height and width are multiplied by the zoom value and divided by
        /// 100; heights and tops use zoomH, widths and lefts use zoomW. For example TP 50 at zoomH
        /// 120 gives a top of 60. Convert.ToInt32 rounds halves to the even number, so LP 25 at
        /// zoomW 90 gives 22.5 and a left of 22.
        /// </summary>
        private void SetButtonSize(SscButtonKey sscButton, int zoomH, int zoomW)
        {
            int iTop = Convert.ToInt32((sscButton.UltraLightCell.TP * zoomH) / 100d);
            int iLeft = Convert.ToInt32((sscButton.UltraLightCell.LP * zoomW) / 100d);
            int iHeight = Convert.ToInt32((sscButton.UltraLightCell.HP * zoomH) / 100d);
            int iWidth = Convert.ToInt32((sscButton.UltraLightCell.WP * zoomW) / 100d);

            sscButton.Location = new Point(iLeft, iTop);
            sscButton.Size = new Size(iWidth, iHeight);
        }

        /// <summary>
        /// Handler attached in CreateKeyButton; it only passes the button's event on to this
        /// class's own event.
        /// </summary>
        private void SscButtonKeyChanged(object sender, KeyChangedEventArgs e)
        {
            this.OnKeyChanged(e);
        }

        /// <summary>
        /// Builds the placeholder button at an absolute pixel position with grey fill, black text
        /// and the same border widths as regular buttons. It replaces SscButtonData with a fresh
        /// instance from FormFonts before writing MainText2. It is not subscribed to
        /// SscButtonKeyChanged.
        /// </summary>
        public SscButtonKey CreateKeyButton_NewButton(Key key, int startX, int startY, int dspWidth, int dspHeight, SscButtonRendering sscButtonRendering)
        {
            SscButtonKey sscKey1 = new SscButtonKey(false, sscButtonRendering);
            sscKey1.Dock = DockStyle.None;

            sscKey1.Location = new Point(startX, startY);
            sscKey1.Name = "Key_New";
            sscKey1.Size = new Size(dspWidth, dspHeight);
            sscKey1.TabIndex = 0;
            sscKey1.Key = key;
            sscKey1.SscButtonColor = SystemColors.ControlDark;
            sscKey1.ForeColor = Color.Black;
            sscKey1.Text = Ausgabetexte.NewProductKey;
            sscKey1.SscButtonData = new SscButtonData(FormFonts.GetSscButtonFonts(true), FormFonts.GetSscButtonFonts(false));
            sscKey1.SscButtonData.MainText2.Text = Ausgabetexte.NewProductKey;
            sscKey1.SscButtonData.MainText2.Color = sscKey1.ForeColor;
            sscKey1.SscBorderColor = Color.White;
            sscKey1.SscBorderThickness = sscButtonBorderThickness;
            sscKey1.SscBorderColorHover = Color.White;
            sscKey1.SscBorderThicknessHover = sscButtonBorderThickness + 2;
            sscKey1.SscButtonColorHover = SystemColors.ControlLight;

            return sscKey1;
        }

        /// <summary>
        /// Shows an empty key in place of the given one, at the same sequence number. The key's own
        /// CanNode is used when it has one; otherwise the main module for its ModuleNr is fetched.
        /// The refresh passes no cell and false for pbVisible, so the main texts are built without
        /// cell data, and no change event is raised here.
        /// </summary>
        internal void DeleteSscButton(SscButtonKey sscButton, Key key)
        {
            CanNode canNode = key.CanNode ?? DataLoaderFactory.Instance.GetDataLoader().GetCanNodeCtl().GetMainModule(key.ModuleNr);
            key = keyCtl.CreateNewKey(key.SequenceNumber, canNode, KeyTypeEnum.NEW_EMPTY);
            UpdateSscButton(sscButton, key, null, false);
        }

        /// <summary>
        /// The order matters. AddImage sets SscImage before SetButtonData reads it to decide
        /// whether to set Text. AddSscuttonImages creates the icon slots that SetImages then fills.
        /// SetButtonColor sets ForeColor before ClearSscButtonData copies it into every text
        /// colour. Invalidate marks the control for a repaint. A key with ParentId 7 and
        /// SequenceNumber 12 gets the name "Key_7_12" and tab index 12.
        /// </summary>
        internal void UpdateSscButton(SscButtonKey sscButton, Key key, UltraLightCell ultraLightCell, bool pbVisible)
        {
            sscButton.Invalidate();
            sscButton.Name = "Key_" + key.ParentId.ToString() + "_" + key.SequenceNumber.ToString();
            sscButton.TabIndex = key.SequenceNumber;
            this.AddImage(sscButton, key);
            this.AddSscuttonImages(sscButton, key, pbVisible);
            this.SetButtonColor(sscButton, key, ultraLightCell);

            this.SetButtonData(sscButton, key, ultraLightCell);
        }

        /// <summary>
        /// Clears the old texts, attaches the key, then writes the main texts, side texts and
        /// icons. The key is also stored as SmartProduct in the button data.
        /// </summary>
        private void SetButtonData(SscButtonKey sscButton, Key key, UltraLightCell ultraLightCell)
        {
            this.ClearSscButtonData(sscButton);
            sscButton.Key = key;
            if (key.Type == KeyTypeEnum.POURER)
            {
                key.Type = KeyTypeEnum.POURER;
            }

            // The plain Text fallback, for example "Cola 42" from description and Id, is set only
            // for a non-empty key that has no picture. Otherwise Text keeps its previous value.
            if (!key.DBKeyIsEmpty() && sscButton.SscButtonData.SscImage == null)
            {
                sscButton.Text = key.Description + " " + key.Id.ToString();
            }

            SetSscButtonDataMainText(sscButton.SscButtonData, key, ultraLightCell);

            SetSideText(key, sscButton);
            SetImages(key, sscButton);
            sscButton.SscButtonData.SmartProduct = key;

        }

        /// <summary>
        /// Expects GetSscButtonTexts to return at least four lines, since indexes 0 to 3 are read.
        /// MainText0 is written here even though ClearSscButtonData does not clear it.
        /// </summary>
        public void SetSscButtonDataMainText(SscButtonData sscButtonData, Key key, UltraLightCell ultraLightCell)
        {
            string[] textLines = MuxSscButtonText.GetSscButtonTexts(key, ultraLightCell, this.qt5Mode);
            sscButtonData.MainText0.Text = textLines[0];
            sscButtonData.MainText1.Text = textLines[1];
            sscButtonData.MainText2.Text = textLines[2];
            sscButtonData.MainText3.Text = textLines[3];
        }

        /// <summary>
        /// RightText1 always shows the sequence number, for example "#12". RightText3 is reset,
        /// then filled with the amount, such as " ml" or " l" wording from Util.MlToAmountString,
        /// when Amount is not zero, and then extended with the price when GetPrice is not zero.
        /// LeftText1 is written only when a drink article is attached; otherwise it stays as
        /// ClearSscButtonData left it.
        /// </summary>
        private void SetSideText(Key key, SscButtonKey sscButton)
        {
            sscButton.SscButtonData.RightText1.Text = "#" + key.SequenceNumber.ToString();
            sscButton.SscButtonData.RightText3.Text = "";
            if (key.Amount != 0)
            {
                sscButton.SscButtonData.RightText3.Text = Util.MlToAmountString(key.Amount, " ml", " l") + " ";
            }
            if (key.GetPrice() != 0)
            {
                sscButton.SscButtonData.RightText3.Text = sscButton.SscButtonData.RightText3?.ToString() + Util.CentToCurrencyString(key.GetPrice(), true);
            }

            if (key.DrinkArticle != null)
            {
                sscButton.SscButtonData.LeftText1.Text = key.DrinkArticle.PluDescription;
            }
        }

        /// <summary>
        /// Every setter checks its own slot and does nothing when the slot is null, so which icons
        /// appear depends on what AddSscuttonImages created. The key state icon runs the validator
        /// and goes last.
        /// </summary>
        private void SetImages(Key key, SscButtonKey sscButton)
        {
            this.SetImageFollowLoans(key, sscButton);
            this.SetPictureBoxBreakfirst(key, sscButton);
            this.SetPictureBoxDauerportion(key, sscButton);
            this.SetPictureBoxKreditautostart(key, sscButton);
            this.SetPictureBoxPersonal(key, sscButton);
            this.SetPictureBoxStartStopVerthalten(key, sscButton);

            this.SetPictureBoxKeyState(key, sscButton);
            this.SetPictureKeyType(key, sscButton);
        }

        /// <summary>
        /// The hover fill is taken from the key's ColorScheme through KeyColor.GetColorById. The
        /// normal start, end and text colours come from keyColorCtl, which is asked for its default
        /// colours when the key's bus id is 0 and the active module uses Ultralight.
        /// </summary>
        private void SetButtonColor(SscButtonKey sscButton, Key key, UltraLightCell ultraLightCell)
        {
            sscButton.SscBorderColor = Color.White;
            sscButton.SscBorderThickness = sscButtonBorderThickness;
            sscButton.SscBorderColorHover = Color.White;
            sscButton.SscBorderThicknessHover = sscButtonBorderThickness + 2;
            sscButton.SscButtonColorHover = KeyColor.GetColorById(key.ColorScheme);

            bool defaultColor = key.GetBusId() == 0 && DataLoaderFactory.Instance.GetActModule().UseUltralight();
            KeyColor kc = this.keyColorCtl.GetColor(key.ColorScheme, defaultColor);
            sscButton.SscButtonColor = kc.ColorStart;
            sscButton.SscButtonColorVerlaufEnd = kc.ColorEnd;
            sscButton.ForeColor = kc.ColorText;

        }

        /// <summary>
        /// A missing cell looks up the rendering stored under an empty name; otherwise the cell's R
        /// value picks the entry.
        /// </summary>
        private SscButtonRendering GetButtonRendering(UltraLightCell ultraLightCell)
        {
            if (ultraLightCell == null)
            {
                return this.renderingCatalog.GetRendering("");
            }
            return this.renderingCatalog.GetRendering(ultraLightCell.R);
        }

        /// <summary>
        /// Resets the main texts and each side text present to empty, coloured with the current
        /// ForeColor. MainText1 to MainText3 are assumed to exist; the six side texts may be null
        /// and are checked one by one.
        /// </summary>
        private void ClearSscButtonData(SscButtonKey sscButton)
        {
            sscButton.SscButtonData.MainText1.Text = string.Empty;
            sscButton.SscButtonData.MainText1.Color = sscButton.ForeColor;
            sscButton.SscButtonData.MainText2.Text = string.Empty;
            sscButton.SscButtonData.MainText2.Color = sscButton.ForeColor;
            sscButton.SscButtonData.MainText3.Text = string.Empty;
            sscButton.SscButtonData.MainText3.Color = sscButton.ForeColor;
            if (sscButton.SscButtonData.LeftText1 != null)
            {
                sscButton.SscButtonData.LeftText1.Text = string.Empty;
                sscButton.SscButtonData.LeftText1.Color = sscButton.ForeColor;
            }
            if (sscButton.SscButtonData.LeftText2 != null)
            {
                sscButton.SscButtonData.LeftText2.Text = string.Empty;
                sscButton.SscButtonData.LeftText2.Color = sscButton.ForeColor;
            }
            if (sscButton.SscButtonData.LeftText3 != null)
            {
                sscButton.SscButtonData.LeftText3.Text = string.Empty;
                sscButton.SscButtonData.LeftText3.Color = sscButton.ForeColor;
            }
            if (sscButton.SscButtonData.RightText1 != null)
            {
                sscButton.SscButtonData.RightText1.Text = string.Empty;
                sscButton.SscButtonData.RightText1.Color = sscButton.ForeColor;
            }
            if (sscButton.SscButtonData.RightText2 != null)
            {
                sscButton.SscButtonData.RightText2.Text = string.Empty;
                sscButton.SscButtonData.RightText2.Color = sscButton.ForeColor;
            }
            if (sscButton.SscButtonData.RightText3 != null)
            {
                sscButton.SscButtonData.RightText3.Text = string.Empty;
                sscButton.SscButtonData.RightText3.Color = sscButton.ForeColor;
            }
        }

        /// <summary>
        /// An ImageId of int.MaxValue counts as no picture, as does a missing drink article. Either
        /// case sets SscImage to null, which lets SetButtonData fall back to plain Text.
        /// </summary>
        private void AddImage(SscButtonKey sscButton, Key key)
        {
            if (key.DrinkArticle != null && key.DrinkArticle.ImageId != int.MaxValue)
            {
                sscButton.SscButtonData.SscImage = ImageUtils.GetImage(this.drinkArticleCtl, key.DrinkArticle);
            }
            else
            {
                sscButton.SscButtonData.SscImage = null;
            }
        }

        /// <summary>
        /// For an empty key every slot is set to null, so all icon setters skip it. For any other
        /// key the slots are created anew only when the rendering's ShowButtonKeySymbols is set;
        /// otherwise slots from an earlier update stay as they were. Each new slot gets the
        /// pbVisible flag.
        /// </summary>
        private void AddSscuttonImages(SscButtonKey sscButton, Key key, bool pbVisible)
        {
            if (this.keyCtl.IsEmpty(key))
            {
                sscButton.SetImageKeyType(null);
                sscButton.SetImageWarning(null);
                sscButton.SetImagePersonal(null);
                sscButton.SetImageBreakfirst(null);
                sscButton.SetImageKreditautostart(null);
                sscButton.SetImageFollowLoans(null);
                sscButton.SetImageDauerportion(null);
                sscButton.SetImageStartStopVerthalten(null);
            }
            else
            {
                if (sscButton.GetRendering().ShowButtonKeySymbols)
                {
                    sscButton.SetImageKeyType(this.CreateSscButtonImage(pbVisible));
                    sscButton.SetImageWarning(this.CreateSscButtonImage(pbVisible));
                    sscButton.SetImagePersonal(this.CreateSscButtonImage(pbVisible));
                    sscButton.SetImageBreakfirst(this.CreateSscButtonImage(pbVisible));
                    sscButton.SetImageKreditautostart(this.CreateSscButtonImage(pbVisible));
                    sscButton.SetImageFollowLoans(this.CreateSscButtonImage(pbVisible));

                    // These two slots are cleared first so a key that changed type loses them.
                    // Dauerportion comes back only for TAPPOOL and TAP, and StartStopVerthalten
                    // only for TAP.
                    sscButton.SetImageDauerportion(null);
                    sscButton.SetImageStartStopVerthalten(null);
                    if (key.Type == KeyTypeEnum.TAPPOOL || key.Type == KeyTypeEnum.TAP)
                    {
                        sscButton.SetImageDauerportion(this.CreateSscButtonImage(pbVisible));
                    }
                    if (key.Type == KeyTypeEnum.TAP)
                    {
                        sscButton.SetImageStartStopVerthalten(this.CreateSscButtonImage(pbVisible));
                    }
                }
            }
        }

        /// <summary>
        /// Picks one icon and tooltip per key type. DEVICE and CODECAP share an icon, as do
        /// VNC_CASH and SELF_INFO. Any type not listed gets the error icon, with "{0}" in the
        /// InvalidThing text replaced by "Key Type".
        /// </summary>
        private void SetPictureKeyType(Key key, SscButtonKey sscButtonKey)
        {
            if (sscButtonKey != null && sscButtonKey.ImageKeyType != null)
            {
                if (key.Type == KeyTypeEnum.MODULE)
                {
                    sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Buchungstaste_On_32px;
                    sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.MODULE);
                }
                else
                {
                    if (key.Type == KeyTypeEnum.TAPPOOL)
                    {
                        sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Pooltaste_On_32px;
                        sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.TAPPOOL);
                    }
                    else
                    {
                        if (key.Type == KeyTypeEnum.TAP)
                        {
                            // For a TAP key, ALWAYS and DEBITLOCK have their own icons; any other
                            // Restrictions value, not only STANDARD, shows the STANDARD icon and
                            // tooltip.
                            if (key.Restrictions == TastenfreigabeEnum.ALWAYS)
                            {
                                sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Zapftaste_On_FR_AL_32px;
                                sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.TAP) + " " + Util.EnumTranslate(TastenfreigabeEnum.ALWAYS);
                            }
                            else
                            {
                                if (key.Restrictions == TastenfreigabeEnum.DEBITLOCK)
                                {
                                    sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Zapftaste_On_FR_DL_32px;
                                    sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.TAP) + " " + Util.EnumTranslate(TastenfreigabeEnum.DEBITLOCK);
                                }
                                else
                                {
                                    sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Zapftaste_On_FR_ST_32px;
                                    sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.TAP) + " " + Util.EnumTranslate(TastenfreigabeEnum.STANDARD);
                                }
                            }
                        }
                        else
                        {
                            if (key.Type == KeyTypeEnum.CONTAINER)
                            {
                                sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Offenausschank_On_32px;
                                sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.CONTAINER);
                            }
                            else
                            {
                                if (key.Type == KeyTypeEnum.DEVICE)
                                {
                                    sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Device_On_32px;
                                    sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.DEVICE);
                                }
                                else
                                {
                                    if (key.Type == KeyTypeEnum.PIECES)
                                    {
                                        sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Scale_On_32px;
                                        sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.PIECES);
                                    }
                                    else
                                    {
                                        if (key.Type == KeyTypeEnum.POURER)
                                        {
                                            sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Pourer_On_32px;
                                            sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.POURER);
                                        }
                                        else
                                        {
                                            if (key.Type == KeyTypeEnum.CODECAP)
                                            {
                                                sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Device_On_32px;
                                                sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.CODECAP);
                                            }
                                            else
                                            {
                                                if (key.Type == KeyTypeEnum.NAVIGATION)
                                                {
                                                    sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Search_16px;
                                                    sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.NAVIGATION);
                                                }
                                                else if (key.Type == KeyTypeEnum.VNC_CASH)
                                                {
                                                    sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.next_16px;
                                                    sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.VNC_CASH);
                                                }
                                                else if (key.Type == KeyTypeEnum.SELF_INFO)
                                                {
                                                    sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.next_16px;
                                                    sscButtonKey.ImageKeyType.ToolTipText = Util.EnumTranslate(KeyTypeEnum.SELF_INFO);
                                                }
                                                else
                                                {
                                                    sscButtonKey.ImageKeyType.Image = ObsaTra.Properties.Resources.Error_On_32px;
                                                    sscButtonKey.ImageKeyType.ToolTipText = Ausgabetexte.InvalidThing.Replace("{0}", "Key Type");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each call returns a new image slot, so the slots on a button are never shared with
        /// another button.
        /// </summary>
        private SscButtonImage CreateSscButtonImage(bool pbVisible)
        {
            return new SscButtonImage(pbVisible);
        }

        /// <summary>
        /// Validates the key into a new message container on every refresh. Error outranks warning,
        /// warning outranks info, and info outranks the OK icon. The OK icon appears only while
        /// KEY_LISTSHOW_PICTURE_CONF_VALID is true, its default; otherwise the icon is cleared.
        /// Errors and warnings are flagged to show even on small buttons, while info and OK are
        /// not.
        /// </summary>
        private void SetPictureBoxKeyState(Key key, SscButtonKey sscButtonKey)
        {
            if (sscButtonKey != null && sscButtonKey.ImageWarning != null)
            {
                SscMessageContainer sscMessageContainer = new SscMessageContainer("");
                new KeyValidator().Validate(key, sscMessageContainer);
                if (sscMessageContainer.HasError())
                {
                    this.SetKeyStateImage(sscButtonKey, ObsaTra.Properties.Resources.Error_On_32px, sscMessageContainer.GetMessageErrorWarning(false, 5), true);
                }
                else
                {
                    if (sscMessageContainer.HasWarning())
                    {
                        this.SetKeyStateImage(sscButtonKey, ObsaTra.Properties.Resources.Warning_On_32px, sscMessageContainer.GetMessageErrorWarning(false, 5), true);
                    }
                    else
                    {
                        if (sscMessageContainer.HasInfo())
                        {
                            this.SetKeyStateImage(sscButtonKey, ObsaTra.Properties.Resources.Info_On_32px, sscMessageContainer.GetMessageInfo(), false);
                        }
                        else
                        {
                            if (this.obsaTraConfig.GetConfigValueBool(ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_CONF_VALID, true))
                            {
                                this.SetKeyStateImage(sscButtonKey, ObsaTra.Properties.Resources.Ok_On_32px, Ausgabetexte.Configuration + " " + Ausgabetexte.Ok, false);
                            }
                            else
                            {
                                this.SetKeyStateImage(sscButtonKey, null, null, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// UpdateImageWarningVisible is called after the image, tooltip and flag are all set, so
        /// the visibility follows the new values.
        /// </summary>
        private void SetKeyStateImage(SscButtonKey sscButtonKey, Image image, string toolTipText, bool showEvenIfSmall)
        {
            sscButtonKey.ImageWarning.Image = image;
            sscButtonKey.ImageWarning.ToolTipText = toolTipText;
            sscButtonKey.ImageWarning.ShowEvenIfSmall = showEvenIfSmall;
            sscButtonKey.UpdateImageWarningVisible();
        }

        /// <summary>
        /// When staff is not allowed, the off icon appears only while
        /// KEY_LISTSHOW_PICTURE_NOT_ACTIVE is true, its default. When that setting is false, the
        /// image is set to null. The Kreditautostart, Dauerportion, Breakfirst and FollowLoans
        /// setters follow the same pattern.
        /// </summary>
        private void SetPictureBoxPersonal(Key key, SscButtonKey sscButtonKey)
        {
            if (sscButtonKey != null && sscButtonKey.ImagePersonal != null)
            {
                if (key.StaffAllowed)
                {
                    sscButtonKey.ImagePersonal.Image = ObsaTra.Properties.Resources.Personal_On_32px;
                    sscButtonKey.ImagePersonal.ToolTipText = Ausgabetexte.StaffAllowed + " :" + Ausgabetexte.Yes;
                }
                else
                {
                    if (this.obsaTraConfig.GetConfigValueBool(ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_NOT_ACTIVE, true))
                    {
                        sscButtonKey.ImagePersonal.Image = ObsaTra.Properties.Resources.Personal_Off_32px;
                        sscButtonKey.ImagePersonal.ToolTipText = Ausgabetexte.StaffAllowed + " :" + Ausgabetexte.No;
                    }
                    else
                    {
                        sscButtonKey.ImagePersonal.Image = null;
                    }
                }
            }
        }
        /// <summary>
        /// Looks up the tap settings for the key's DBKey in the TapKey reservoir. If no entry is
        /// found, or its StartStopBehaviour is none of the three handled values, the slot keeps
        /// whatever image it had, which after a fresh AddSscuttonImages is none.
        /// </summary>
        private void SetPictureBoxStartStopVerthalten(Key key, SscButtonKey sscButtonKey)
        {
            if (sscButtonKey != null && sscButtonKey.ImageStartStopVerthalten != null)
            {
                TapKey tapKey = DataLoaderFactory.Instance.GetDataLoader().GetTapKeyCtl().GetReservoir().GetSmartProduct(key.DBKey, true);
                if (tapKey != null)
                {
                    if (tapKey.StartStopBehaviour == StartStopBehaviourEnum.START_INSTANTLY_STOP_PAUSE)
                    {
                        sscButtonKey.ImageStartStopVerthalten.Image = ObsaTra.Properties.Resources.Start_Unterbrechung_On_32px;
                        sscButtonKey.ImageStartStopVerthalten.ToolTipText = Ausgabetexte.StartStopBehaviour + " " + Util.EnumTranslate(StartStopBehaviourEnum.START_INSTANTLY_STOP_PAUSE);
                    }
                    else if (tapKey.StartStopBehaviour == StartStopBehaviourEnum.START_INSTANDLY_STOP_ABORT)
                    {
                        sscButtonKey.ImageStartStopVerthalten.Image = ObsaTra.Properties.Resources.Start_Restmenge_On_32px;
                        sscButtonKey.ImageStartStopVerthalten.ToolTipText = Ausgabetexte.StartStopBehaviour + " " + Util.EnumTranslate(StartStopBehaviourEnum.START_INSTANDLY_STOP_ABORT);
                    }

                    else if (tapKey.StartStopBehaviour == StartStopBehaviourEnum.INTERNAL)
                    {
                        sscButtonKey.ImageStartStopVerthalten.Image = ObsaTra.Properties.Resources.Zapfmaske_Starttaste_On_32px;
                        sscButtonKey.ImageStartStopVerthalten.ToolTipText = Ausgabetexte.StartStopBehaviour + " " + Util.EnumTranslate(StartStopBehaviourEnum.INTERNAL);
                    }
                }
            }
        }
        /// <summary>
        /// ACTIVE and IMMEDIATELY both show the same active icon and the same ACTIVE tooltip.
        /// </summary>
        private void SetPictureBoxKreditautostart(Key key, SscButtonKey sscButtonKey)
        {
            if (sscButtonKey != null && sscButtonKey.ImageKreditautostart != null)
            {
                if (key.CreditAutomode == CreditAutomodeEnum.ACTIVE || key.CreditAutomode == CreditAutomodeEnum.IMMEDIATELY)
                {
                    sscButtonKey.ImageKreditautostart.Image = ObsaTra.Properties.Resources.Autostart_On_32px;
                    sscButtonKey.ImageKreditautostart.ToolTipText = Ausgabetexte.CreditAutomode + " " + Ausgabetexte.CreditAutomodeEnum_ACTIVE;
                }
                else
                {
                    if (this.obsaTraConfig.GetConfigValueBool(ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_NOT_ACTIVE, true))
                    {
                        sscButtonKey.ImageKreditautostart.Image = ObsaTra.Properties.Resources.Autostart_Off_16px;
                        sscButtonKey.ImageKreditautostart.ToolTipText = Ausgabetexte.CreditAutomode + " " + Ausgabetexte.Inactiv;
                    }
                    else
                    {
                        sscButtonKey.ImageKreditautostart.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// The active icon is shown when permanent debit is either active or merely allowed.
        /// </summary>
        private void SetPictureBoxDauerportion(Key key, SscButtonKey sscButtonKey)
        {
            if (sscButtonKey != null && sscButtonKey.ImageDauerportion != null)
            {
                if (key.PermanentDebitActive || key.PermanentDebitAllowed)
                {
                    sscButtonKey.ImageDauerportion.Image = ObsaTra.Properties.Resources.Dauerportion_On_32px;
                    sscButtonKey.ImageDauerportion.ToolTipText = Ausgabetexte.DebitPermanent + " " + Ausgabetexte.Active;
                }
                else
                {
                    if (this.obsaTraConfig.GetConfigValueBool(ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_NOT_ACTIVE, true))
                    {
                        sscButtonKey.ImageDauerportion.Image = ObsaTra.Properties.Resources.Dauerportion_Off_32px;
                        sscButtonKey.ImageDauerportion.ToolTipText = Ausgabetexte.DebitPermanent + " " + Ausgabetexte.Inactiv;
                    }
                    else
                    {
                        sscButtonKey.ImageDauerportion.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the staff icon, driven by BreakfastAllowed.
        /// </summary>
        private void SetPictureBoxBreakfirst(Key key, SscButtonKey sscButtonKey)
        {
            if (sscButtonKey != null && sscButtonKey.ImageBreakfirst != null)
            {
                if (key.BreakfastAllowed)
                {
                    sscButtonKey.ImageBreakfirst.Image = ObsaTra.Properties.Resources.Fruehstueck_On_32px;
                    sscButtonKey.ImageBreakfirst.ToolTipText = Ausgabetexte.BreakfastAllowed + ": " + Ausgabetexte.Yes;
                }
                else
                {
                    if (this.obsaTraConfig.GetConfigValueBool(ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_NOT_ACTIVE, true))
                    {
                        sscButtonKey.ImageBreakfirst.Image = ObsaTra.Properties.Resources.Fruehstueck_Off_32px;
                        sscButtonKey.ImageBreakfirst.ToolTipText = Ausgabetexte.BreakfastAllowed + ": " + Ausgabetexte.No;
                    }
                    else
                    {
                        sscButtonKey.ImageBreakfirst.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// Whether a key has follow loans is decided by the dedicated article controller. When it
        /// has, the icon's Visible flag follows KEY_LISTSHOW_PICTURE_FOLLOW_LOANS, default true.
        /// When it has none and KEY_LISTSHOW_PICTURE_NOT_ACTIVE is false, the slot itself is
        /// removed from the button instead of only having its image cleared.
        /// </summary>
        private void SetImageFollowLoans(Key key, SscButtonKey sscButtonKey)
        {
            if (sscButtonKey != null && sscButtonKey.ImageFollowLoans != null)
            {
                if (DataLoaderFactory.Instance.GetDataLoader().GetDedicatedArticleCtl().HasFollowLoans(key))
                {
                    sscButtonKey.ImageFollowLoans.Image = ObsaTra.Properties.Resources.Folgekredit_On_32px;
                    sscButtonKey.ImageFollowLoans.Visible = this.obsaTraConfig.GetConfigValueBool(ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_FOLLOW_LOANS, true);
                    sscButtonKey.ImageFollowLoans.ToolTipText = Ausgabetexte.Folgekredite + ": " + Ausgabetexte.Yes;
                }
                else
                {
                    if (this.obsaTraConfig.GetConfigValueBool(ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_NOT_ACTIVE, true))
                    {
                        sscButtonKey.ImageFollowLoans.Image = ObsaTra.Properties.Resources.Folgekredit_Off_32px;
                        sscButtonKey.ImageFollowLoans.ToolTipText = Ausgabetexte.Folgekredite + ": " + Ausgabetexte.No;
                    }
                    else
                    {
                        sscButtonKey.SetImageFollowLoans(null);
                    }
                }
            }
        }

    }
}
