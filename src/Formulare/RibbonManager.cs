/*
 * Keeps a toolbar of shortcut buttons in sync with the list of entry names stored in
 * ObsaTraConfig. It also keeps a right-aligned button that shows the active module number.
 * LoadRibbon rebuilds the strip from the config list, and SaveRibbon writes the strip back into
 * that list. ToggleRibbonEntry changes the strip, saves it and then reloads it, so the config list
 * stays the source of truth. A shortcut click is passed on through ButtonActivated. A click on the
 * module-number button opens the dropdown of the module menu item that was handed in.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Properties;
using ObsaTra.Formulare;

namespace ObsaTra.Formulare
{
    class RibbonManager
    {
        /// <summary>
        /// Raised for each click on a shortcut button while the data loader is open. It carries the
        /// button's FormConnector, or a USER_GROUPS fallback.
        /// </summary>
        internal event EventHandler<RibbonButtonActivatedEventArgs> ButtonActivated;
        private readonly System.Windows.Forms.ToolStrip ribbonStrip;
        private readonly ToolStripMenuItem mniModule2;
        /// <summary>
        /// Current module-number button. It is kept here so SetRibbonNumber can remove it before
        /// adding a new one.
        /// </summary>
        private ToolStripButton ribbonMenueNr;

        internal RibbonManager(System.Windows.Forms.ToolStrip ribbonStrip, ToolStripMenuItem mniModule2)
        {
            this.ribbonStrip = ribbonStrip;
            this.mniModule2 = mniModule2;
        }

        internal void LoadRibbon()
        {
            // Clearing drops every item, including the module-number button, which SetRibbonNumber
            // adds back at the end.
            this.ribbonStrip.Items.Clear();

            if (ObsaTraConfig.Instance.RibbonEntrys == null)
                return;

            // Names that CreateRibbonButton cannot turn into a button come back as null and are
            // skipped, so unknown entries leave no gap.
            foreach (string item in ObsaTraConfig.Instance.RibbonEntrys)
            {
                ToolStripButton ribbonButton = CreateRibbonButton(item);
                if (ribbonButton != null)
                    this.ribbonStrip.Items.Add(ribbonButton);
            }

            // Runs even when the config list has no entries, so the module-number button is always
            // rebuilt after a load.
            SetRibbonNumber();

        }

        private short GetActModuleNr()
        {
            return DataLoaderFactory.Instance.GetActiveModuleNr();
        }

        internal void SaveRibbon()
        {
            // The list is rebuilt from scratch in strip order, so the saved order matches the
            // toolbar from left to right.
            ObsaTraConfig.Instance.RibbonEntrys.Clear();
            //gets the user RibbonEntrys
            foreach (Object item in this.ribbonStrip.Items)
            {
                var ribbonButton = item as ToolStripButton;
                if (ribbonButton != null)
                {
                    var myConnector = ribbonButton.Tag as FormConnector;
                    // The module-number button has a null Tag, so it is never written into the
                    // config list.
                    if (myConnector != null)
                    {
                        ObsaTraConfig.Instance.RibbonEntrys.Add(myConnector.FormConnectorEnum.ToString());
                    }
                }
            }
        }

        internal void SetRibbonNumber()
        {
            if (this.ribbonMenueNr != null)
                this.ribbonStrip.Items.Remove(ribbonMenueNr);

            // The number is read again on each call, so a module switch only shows up after this
            // method runs.
            this.ribbonMenueNr = this.CreateRibbonMenueNr(GetActModuleNr());

            this.ribbonStrip.Items.Add(this.ribbonMenueNr);
        }

        internal void SetButtonMenueNrVisible(bool visible)
        {
            this.ribbonMenueNr.Visible = visible;
        }

        /// <summary>
        /// Einträge aus dem Ribbonbereich entfernen oder hinzufügen
        /// </summary>
        /// <returns>wurde der Eintrag entfernt (true) oder hinzugefügt (false)</returns>
        internal bool ToggleRibbonEntry(FormConnector formConnector)
        {
            // The result says whether the entry was in the config list before the toggle. The
            // strip itself is not checked for this.
            string ribbonName = formConnector.FormConnectorEnum.ToString();
            var removed = ObsaTraConfig.Instance.RibbonEntrys.Contains(ribbonName);

            if (removed == true)
            {
                var toToolStripButton = this.GetRibbonButton(ribbonName);
                if (toToolStripButton != null)
                    this.ribbonStrip.Items.Remove(toToolStripButton);
            }
            else
            {
                var toToolStripButton = CreateRibbonButton(ribbonName);
                if (toToolStripButton != null)
                    this.ribbonStrip.Items.Add(toToolStripButton);
            }

            // Saving first copies the strip change into the config list, and loading then rebuilds
            // the strip from it. For example, with config [USER], toggling USER removes the
            // button, the save empties the list, and the load leaves only the module-number
            // button.
            SaveRibbon();
            
            LoadRibbon();

            return removed;
        }

        internal void RemoveButton(ToolStripButton toolStripButton)
        {
            this.ribbonStrip.Items.Remove(toolStripButton);
        }

        /// <summary>
        /// Finds a button by comparing the enum name in its FormConnector Tag with ribbonName. It
        /// returns the first match, or null if none matches.
        /// </summary>
        private ToolStripButton GetRibbonButton(string ribbonName)
        {
            foreach (var item in this.ribbonStrip.Items)
            {
                var button = item as ToolStripButton;
                if (button != null)
                {
                    var myConnector = button.Tag as FormConnector;

                    if (myConnector != null)
                    {
                        if (myConnector.FormConnectorEnum.ToString().Equals(ribbonName))
                            return item as ToolStripButton;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Any failure, such as a name that is not a FormConnectorEnum member, is caught and gives
        /// null. Callers treat null as "do not add".
        /// </summary>
        private ToolStripButton CreateRibbonButton(string ribbonName)
        {
            try
            {
                FormConnector formConnector = new FormConnector((FormConnectorEnum)Enum.Parse(typeof(FormConnectorEnum), (string)ribbonName), null);

                var ribbonButton = new ToolStripButton();
                ribbonButton.Image = formConnector.MyImage;
                // With no image, a fallback background image is used and the button shows its
                // translated text instead.
                if (ribbonButton.Image == null)
                {
                    LogWriter.Instance.Log(MessageType.WARNING, "There is no image with the name "+ ribbonName);

                    ribbonButton.BackgroundImage = Resources.dalretia_logo_blau;
                    ribbonButton.BackgroundImageLayout = ImageLayout.Center;
                    ribbonButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
                    ribbonButton.ForeColor = System.Drawing.SystemColors.Menu;
                }
                else
                {
                    ribbonButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                    ribbonButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                }
                ribbonButton.ImageTransparentColor = System.Drawing.Color.Magenta;
                ribbonButton.Name = "tstrbtn_" + Util.EnumTranslate(formConnector.FormConnectorEnum);
                ribbonButton.Size = new System.Drawing.Size(68, 54);
                ribbonButton.Text = Util.EnumTranslate(formConnector.FormConnectorEnum);
                // The Tag holds the FormConnector. SaveRibbon, GetRibbonButton and the click
                // handler all read it from there.
                ribbonButton.Tag = formConnector;
                ribbonButton.Margin = new Padding(10, 0, 0, 0);
                ribbonButton.ToolTipText = Util.EnumTranslate(formConnector.FormConnectorEnum);
                ribbonButton.Click += new EventHandler(this.RibbonButton_Click);

                return ribbonButton;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Text is the number padded to two digits, while the tooltip uses the plain number. For
        /// module 3 the text is "03" and the tooltip ends in "#3".
        /// </summary>
        private ToolStripButton CreateRibbonMenueNr(int moduleNr)
        {
            try
            {
                var ribbonMenueNr = new ToolStripButton
                {
                    BackgroundImage = Resources.ActModulNr,
                    BackgroundImageLayout = ImageLayout.Zoom,
                    DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text,
                    Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                    ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None,
                    ImageTransparentColor = System.Drawing.Color.Magenta,
                    Name = "tstrbtn_" + moduleNr.ToString("D2"),
                    Size = new System.Drawing.Size(60, 60),
                    Text = moduleNr.ToString("D2"),
                    Tag = null,
                    ToolTipText = Ausgabetexte.Modul + " #" + moduleNr.ToString(),
                    Alignment = ToolStripItemAlignment.Right,
                    Overflow = ToolStripItemOverflow.Never,
                    Margin = new Padding(5),
                    Padding = new Padding(10)
                };
                ribbonMenueNr.Click += new EventHandler(this.RibbonButtonMenueNr_Click);

                return ribbonMenueNr;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Clicks are ignored while the data loader reports closed.
        /// </summary>
        private void RibbonButton_Click(object sender, EventArgs e)
        {
            if (!DataLoaderFactory.Instance.IsClosed())
            {
                FormConnector formConnector = null;
                var button = sender as ToolStripButton;

                if (button != null)
                    formConnector = button.Tag as FormConnector;

                if (formConnector == null)
                    formConnector = new FormConnector(FormConnectorEnum.USER_GROUPS, null);

                // Button is null here when the sender is not a ToolStripButton.
                ButtonActivated?.Invoke(this, new RibbonButtonActivatedEventArgs(formConnector, sender as ToolStripButton));
            }

        }

        private void RibbonButtonMenueNr_Click(object sender, EventArgs e)
        {
            // The hidden module menu is briefly made visible so its dropdown can open at the
            // toolbar, and it is hidden again right after. Each item's Tag must be a
            // ObsaTraModule, otherwise this throws.
            this.mniModule2.Visible = true;

            foreach (Object item in this.mniModule2.DropDownItems)
            {
                var menuitem = item as ToolStripMenuItem;
                short moduleNr = (menuitem.Tag as ObsaTraModule).Number;

                // Every item whose module number equals the active one gets selected, so the open
                // dropdown marks the current module.
                if (moduleNr == GetActModuleNr())
                {
                    menuitem.Select();
                }
            }

            // The menu text is emptied before the width pass, so only the items' widths decide the
            // final width.
            this.mniModule2.Text = "";

            // Widens the menu to its widest dropdown item, and never narrows it.
            foreach (Object item in this.mniModule2.DropDownItems)
            {
                var menuitem = item as ToolStripMenuItem;
                if (menuitem.Width > this.mniModule2.Width)
                {
                    this.mniModule2.Width = menuitem.Width;
                }
            }

            mniModule2.ShowDropDown();
            mniModule2.Visible = false;
        }
    }

    /// <summary>
    /// Carries the activated connector and the clicked button to ButtonActivated subscribers.
    /// </summary>
    internal class RibbonButtonActivatedEventArgs : EventArgs
    {
        internal FormConnector FormConnector { get; }
        internal ToolStripButton Button { get; }

        internal RibbonButtonActivatedEventArgs(FormConnector formConnector, ToolStripButton button) : base()
        {
            FormConnector = formConnector;
            Button = button;
        }
    }

}
