/*
 * Lets the user link product images to drink articles in two directions. By default an article is
 * picked first, its current image is shown, and an image can then be set on it. After the switch
 * button, an image is picked first and the articles using it are listed so it can be unassigned,
 * replaced or deleted. LoadData fills the shared ImageList keyed by image id, FillLstvImages adds
 * one tile per image with that key, and GetSelectedImageId reads the id back from the key, so the
 * ImageList must be filled before the tiles. A second constructor runs the same view for one fixed
 * article as a popup.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Basic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class UcArticleImages : SmartUserControl
    {
        private readonly DrinkArticleCtl drinkArticlesCtl;
        private readonly SmartImageCtl smartImageCtl;
        private readonly UcHeader ucHeader;
        /// <summary>
        /// False means article first: selecting an article previews its image and Set is offered.
        /// True means image first: selecting an image lists the articles whose ImageId matches, and
        /// Remove, Replace and Delete are offered.
        /// </summary>
        private bool loadImagesThenArticle;
        /// <summary>
        /// Set only by the single-article constructor; it turns off the without-image filter and
        /// makes Set and Remove report OK to MyForm.
        /// </summary>
        private readonly bool popupMode;
        /// <summary>
        /// Non-null only in popup mode; the search box and the without-image checkbox handlers test
        /// it to leave the one-article list untouched.
        /// </summary>
        private DrinkArticle? actDrinkArticle;

        public UcArticleImages(FormConnector formConnector)
        {
            InitializeComponent();

            NewEntryMode = false;
            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);
            SetButtomControl(null);
            SetFormConnector(formConnector);
            drinkArticlesCtl = GetDataLoader().GetDrinkArticleCtl();
            smartImageCtl = GetDataLoader().GetSmartImageCtl();
            // Clearing the text fires TextChanged, which rebuilds the article list, so
            // drinkArticlesCtl must already be assigned above; it also drops the designer's
            // placeholder text.
            searchTextBox.Text = "";
            imglstsmartImages.ImageSize = new Size(50, 50);
            // Removes the designer's sample tiles and images; LoadData adds the real ones, scaled
            // to the 50 by 50 size set just above.
            lstvImages.Items.Clear();
            imglstsmartImages.Images.Clear();
            TranslateComponent();
            ResetData();
        }

        /// <summary>
        /// Artikelbild-Zuordnung für einen einzelnen Artikel.
        /// </summary>
        public UcArticleImages(DrinkArticle drinkArticle)
        {
            InitializeComponent();

            NewEntryMode = false;
            popupMode = true;
            // Assigned before the search text is cleared below, so TextChanged returns early
            // instead of loading every article into the list.
            actDrinkArticle = drinkArticle;
            SetButtomControl(null);
            SetFormConnector(new FormConnector(FormConnectorEnum.ARTICLE_IMAGE_GALERY, drinkArticle.DBKey));
            drinkArticlesCtl = GetDataLoader().GetDrinkArticleCtl();
            smartImageCtl = GetDataLoader().GetSmartImageCtl();
            searchTextBox.Text = "";
            imglstsmartImages.ImageSize = new Size(50, 50);
            lstvImages.Items.Clear();
            imglstsmartImages.Images.Clear();
            chkOnlyArticlesWithoutImage.Visible = false;
            btnSwitch.Visible = false;
            btnReplaceImage.Visible = false;
            btnDeleteImage.Visible = false;
            btnDeleteUnusedImages.Visible = false;
            // The article column gets a fixed width of one pixel, which hides the article list,
            // while the image list and the action panel share the remaining width equally.
            tableLayoutPanel1.ColumnStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 1F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TranslateComponent();
            ResetData();
        }

        protected override bool DataValid()
        {
            return true;
        }

        /// <summary>
        /// Nothing is stored here, because the buttons call drinkArticlesCtl and smartImageCtl
        /// straight away; it runs the empty UpdateData and DataValid and returns false.
        /// </summary>
        public override bool SaveData()
        {
            bool ret = false;

            UpdateData();
            DataValid();

            return ret;
        }

        internal override bool DataChanged()
        {
            return false;
        }

        /// <summary>
        /// Rebuilds the ImageList from the product images in the reservoir, keyed by image id as
        /// text, then the tiles and, in article-first mode only, the article list; in image-first
        /// mode that list stays empty until an image is selected. It returns null, which ResetData
        /// passes to SetEditable.
        /// </summary>
        protected override SmartProduct? LoadData()
        {
            if (smartImageCtl == null)
            {
                return null;
            }

            imglstsmartImages.Images.Clear();

            // Images Produtkt
            foreach (SmartImage image in smartImageCtl.GetReservoir().GetSmartProducts(ImageType.PRODUCT_IMAGE))
            {
                Image? picture = ImageUtils.GetImage(smartImageCtl, image.Id);
                string key = image.Id.ToString();
                //Add the image to the ImageList.
                if (picture != null)
                {
                    imglstsmartImages.Images.Add(key, picture);
                }
            }

            lstvArticle.Items.Clear();

            FillLstvImages();

            if (!loadImagesThenArticle)
            {
                if (actDrinkArticle != null)
                {
                    FillLstArticle(actDrinkArticle);
                }
                else
                {
                    FillLstvArticle();
                }
            }

            return null;
        }

        /// <summary>
        /// Each tile carries only the image id in ImageKey; the checkbox state is passed to
        /// GetProductImages to choose which images are listed.
        /// </summary>
        private void FillLstvImages()
        {
            lstvImages.Items.Clear();

            if (smartImageCtl == null)
            {
                return;
            }

            IEnumerable<SmartImage> drinkArticles = smartImageCtl.GetProductImages(chkOnlyUnusedImages.Checked);

            foreach (SmartImage image in drinkArticles)
            {
                ListViewItem item = new ListViewItem();

                item.ImageKey = image.Id.ToString();
                lstvImages.Items.Add(item);
            }
        }

        /// <summary>
        /// The without-image filter applies only in article-first mode outside the popup; in the
        /// other cases the checkbox is ignored even if it stays checked.
        /// </summary>
        private bool IsArticleFilterActive()
        {
            return !loadImagesThenArticle && !popupMode && chkOnlyArticlesWithoutImage.Checked;
        }

        private void SetFilterAvailability()
        {
            chkOnlyArticlesWithoutImage.Enabled = !loadImagesThenArticle;
        }

        /// <summary>
        /// Called after an assignment changes; only lists whose filter may now drop an entry are
        /// rebuilt, for example an article that just got an image must leave the without-image
        /// list.
        /// </summary>
        private void RefreshFilteredLists()
        {
            if (IsArticleFilterActive())
            {
                FillLstvArticle();
            }

            if (chkOnlyUnusedImages.Checked)
            {
                FillLstvImages();
            }
        }

        private void ChkOnlyArticlesWithoutImage_CheckedChanged(object sender, EventArgs e)
        {
            // Im Artikel-zu-Bild-Modus ist der Artikel fix – nichts zu tun.
            if (actDrinkArticle != null)
            {
                return;
            }

            FillLstvArticle();
        }

        private void ChkOnlyUnusedImages_CheckedChanged(object sender, EventArgs e)
        {
            // Reloading the tiles loses the image selection, so the preview is cleared and the
            // image buttons disabled below; in image-first mode the rebuilt article list stays
            // empty because no image is selected.
            FillLstvImages();

            if (loadImagesThenArticle)
            {
                FillLstvArticle();
            }

            pictureBox1.Image = null;
            SetSizeInfo(pictureBox1.Image);
            btnSetImage.Enabled = false;
            btnRemoveImage.Enabled = false;
            btnReplaceImage.Enabled = false;
            btnDeleteImage.Enabled = false;
        }

        private void SetSwitchTxt()
        {
            if (loadImagesThenArticle)
            {
                btnSwitch.Text = Ausgabetexte.ArticleImageSwitchToArticle;
            }
            else
            {
                btnSwitch.Text = Ausgabetexte.ArticleImageSwitchToImage;
            }
        }

        private void TranslateComponent()
        {
            btnDeleteImage.Text = Ausgabetexte.DeleteImage;
            btnLoadNewImage.Text = Ausgabetexte.LoadNewImage;
            btnRemoveImage.Text = Ausgabetexte.RemoveImage;
            btnReplaceImage.Text = Ausgabetexte.ReplaceImage;
            btnDeleteUnusedImages.Text = Ausgabetexte.UnusedImages + " " + Ausgabetexte.Delete.ToLower();
            btnSetImage.Text = Ausgabetexte.SetImage;
            btnLoadImagesFromSsc.Text = Ausgabetexte.LoadImage + " SSC";
            chkOnlyArticlesWithoutImage.Text = Ausgabetexte.OnlyArticlesWithoutImage;
            chkOnlyUnusedImages.Text = Ausgabetexte.OnlyUnusedImages;

            SetSwitchTxt();
        }

        /// <summary>
        /// Shared by every reload: the lists come back without a selection, so the preview and
        /// image buttons are reset to match.
        /// </summary>
        internal override void ResetData()
        {
            SetEditable(LoadData());
            SetComponentVisible(false);
            pictureBox1.Image = null;
            SetSizeInfo(pictureBox1.Image);
            btnSetImage.Enabled = false;
            btnRemoveImage.Enabled = false;
            btnReplaceImage.Enabled = false;
            btnDeleteImage.Enabled = false;
            SetSwitchTxt();
            SetFilterAvailability();
        }

        protected override void UpdateData()
        {
            // No Code
        }

        private void BtnSwitch_Click(object sender, EventArgs e)
        {
            // The mode flips, the two panels trade positions, and ResetData reloads the lists and
            // updates the switch text and filter availability for the new mode.
            loadImagesThenArticle = !loadImagesThenArticle;

            int artikelx = pnlArtikel.Location.X;
            int artikely = pnlArtikel.Location.Y;
            int imagesx = pnlImages.Location.X;
            int imagesy = pnlImages.Location.Y;

            pnlArtikel.Location = new Point(imagesx, imagesy);
            pnlImages.Location = new Point(artikelx, artikely);
            ResetData();
        }

        private void LstvImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In popup mode the single article is selected if nothing is, so Set applies to it.
            if (popupMode && actDrinkArticle != null && lstvArticle.SelectedItems.Count == 0)
            {
                lstvArticle.SelectedItems.Clear();
                lstvArticle.Items[0].Selected = true;
                lstvArticle.Items[0].Focused = true;
            }

            // Image first: the selected image drives the article list and the image actions.
            // Article first: Set is enabled once an article is selected.
            if (loadImagesThenArticle)
            {
                FillLstvArticle();
                
                btnSetImage.Enabled = false;
                btnRemoveImage.Enabled = true;
                btnReplaceImage.Enabled = true;
                btnDeleteImage.Enabled = true;
            }
            else
            {
                btnSetImage.Enabled = lstvArticle.SelectedItems.Count > 0;
                btnRemoveImage.Enabled = false;
                btnReplaceImage.Enabled = false;
                btnDeleteImage.Enabled = false;
            }

            int id = GetSelectedImageId();
            pictureBox1.Image = ImageUtils.GetImage(smartImageCtl, id);
            SetSizeInfo(pictureBox1.Image);
        }

        /// <summary>
        /// Shows the size in Size.ToString form, such as {Width=200, Height=200}, or clears the
        /// label for a null image.
        /// </summary>
        private void SetSizeInfo(Image? image)
        {
            if (image != null)
            {
                lblImageInfo.Text = image.Size.ToString();
            }
            else
            {
                lblImageInfo.Text = "";
            }
        }

        private void LstvArticle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In image-first mode the article list only shows which articles use the selected
            // image, so selecting there changes nothing.
            if (loadImagesThenArticle)
            {
                return;
            }

            // Clearing the tile selection raises LstvImages_SelectedIndexChanged, which sets the
            // buttons for an empty image selection; the disables below come after it and win.
            lstvImages.SelectedItems.Clear();
            btnRemoveImage.Enabled = false;
            btnSetImage.Enabled = false;
            btnReplaceImage.Enabled = false;
            btnDeleteImage.Enabled = false;

            // GetSelectedDrinkarticle gives null unless exactly one article is selected, so with
            // several selected the preview is not changed and Remove stays disabled.
            DrinkArticle? drinkArticle = GetSelectedDrinkarticle();

            if (drinkArticle != null)
            {
                pictureBox1.Image = ImageUtils.GetImage(drinkArticlesCtl, drinkArticle);
                SetSizeInfo(pictureBox1.Image);
            }

            // Remove is offered only when the article currently shows an image that can be
            // unassigned.
            if (drinkArticle != null && pictureBox1.Image != null)
            {
                btnRemoveImage.Enabled = true;
            }
        }
        /// <summary>
        /// Used in popup mode to show the single article and preselect it as the target of Set and
        /// Remove.
        /// </summary>
        private void FillLstArticle(DrinkArticle drinkArticle)
        {
            actDrinkArticle = drinkArticle;
            lstvArticle.Items.Clear();
            AddLstvArtikel(drinkArticle);
            lstvArticle.SelectedItems.Clear();
            lstvArticle.Items[0].Selected = true;
            lstvArticle.Items[0].Focused = true;
        }

        private void FillLstvArticle()
        {
            // Clear also drops columns, which the List view does not use. The source is articles
            // without an image when that filter is active, otherwise all articles eligible for
            // images; image-first mode narrows them to the selected image's users and leaves the
            // list empty with no image selected.
            lstvArticle.Clear();

            IEnumerable<DrinkArticle> drinkArticles = IsArticleFilterActive()
                ? drinkArticlesCtl.GetArticlesWithoutImage()
                : drinkArticlesCtl.GetArticlesEligibleForImages();

            if (loadImagesThenArticle)
            {
                int imageId = GetSelectedImageId();

                if (imageId == int.MinValue)
                {
                    return;
                }

                drinkArticles = drinkArticles.Where(item => item.ImageId == imageId);
            }

            // Case-insensitive substring match on DisplayMember: "co" keeps "Cola"; an empty box
            // keeps all.
            string searchText = searchTextBox.Text.ToLower();
            List<DrinkArticle> sortedDrinkArticles = drinkArticles.Where(item =>
                string.IsNullOrEmpty(searchText) || item.DisplayMember.ToLower().Contains(searchText)).OrderBy(item => item.Plu).ToList();

            // Articles with a PLU come first in PLU order; those with Plu int.MinValue would sort
            // to the top, so they are added afterwards. Example: PLUs 5, none, 2 give 2, 5, then
            // the one without.
            foreach (DrinkArticle item in sortedDrinkArticles.Where(item => item.Plu != int.MinValue))
            {
                AddLstvArtikel(item);
            }

            foreach (DrinkArticle item in sortedDrinkArticles.Where(item => item.Plu == int.MinValue))
            {
                AddLstvArtikel(item);
            }
        }

        /// <summary>
        /// The article object is kept in Tag, where the set and remove handlers read it back.
        /// </summary>
        private void AddLstvArtikel(DrinkArticle item)
        {
            ListViewItem lstvItem = new ListViewItem();

            lstvItem.Text = item.DisplayMember;
            lstvItem.Tag = item;
            lstvArticle.Items.Add(lstvItem);
        }

        private void BtnRemoveImage_Click(object sender, EventArgs e)
        {
            if (loadImagesThenArticle)
            {
                // In image-first mode the overload taking an image id is called for the selected
                // image, and the article list is emptied.
                int imageId = GetSelectedImageId();

                if (imageId != int.MinValue)
                {
                    drinkArticlesCtl.UnassignImage(imageId);
                }

                lstvArticle.Clear();
            }
            else
            {
                // In article-first mode each selected article has its image unassigned, and the
                // preview is cleared.
                foreach (object item in lstvArticle.SelectedItems)
                {
                    DrinkArticle? drinkArticle = (item as ListViewItem)!.Tag as DrinkArticle;
                    drinkArticlesCtl.UnassignImage(drinkArticle!);
                    pictureBox1.Image = null;
                    SetSizeInfo(pictureBox1.Image);
                }
            }

            RefreshFilteredLists();

            // Im Popup-Modus die Änderung an den Aufrufer melden.
            if (popupMode && MyForm != null)
            {
                MyForm.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Reads the image id back from the selected tile's ImageKey, with int.MinValue for no
        /// selection; callers that act on an image check for it first. The list allows a single
        /// selection, so the first item is the only one.
        /// </summary>
        private int GetSelectedImageId()
        {
            ListView.SelectedListViewItemCollection itemCollection = lstvImages.SelectedItems;

            if (itemCollection.Count >= 1)
            {
                return Convert.ToInt32(itemCollection[0].ImageKey);
            }
            else
            {
                return int.MinValue;
            }
        }

        private DrinkArticle? GetSelectedDrinkarticle()
        {
            ListView.SelectedListViewItemCollection itemCollection = lstvArticle.SelectedItems;

            if (itemCollection.Count == 1)
            {
                return itemCollection[0].Tag as DrinkArticle;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The picked files are imported as product images and the whole view is reloaded so they
        /// appear as tiles.
        /// </summary>
        private void BtnLoadNewImage_Click(object sender, EventArgs e)
        {
            string[]? files = DialogHelper.PickImageFile(true, null);

            if (files != null)
            {
                ImageUtils.ImportProductImages(smartImageCtl, files);
                ResetData();
            }
        }

        /// <summary>
        /// Replacing keeps the image id: the first picked file is loaded by GetFileImageByName with
        /// 200 and 200 and saved under the selected id, so each article assigned that id shows the
        /// new picture.
        /// </summary>
        private void BtnReplaceImage_Click(object sender, EventArgs e)
        {
            int ret = GetSelectedImageId();

            if (ret == int.MinValue)
            {
                return;
            }

            string[]? files = DialogHelper.PickImageFile(false, null);

            if (files != null)
            {
                Image? image = ImageUtils.GetFileImageByName(files[0], 200, 200);

                if (image != null)
                {
                    ImageUtils.SaveImage(smartImageCtl, image, ret, ImageType.PRODUCT_IMAGE);
                }

                ResetData();
            }
        }

        private void BtnSetImage_Click(object sender, EventArgs e)
        {
            SetDrinkArticlesImage();

            if (popupMode && MyForm != null)
            {
                MyForm.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Assigns the selected image to every selected article; without a selected image nothing
        /// happens.
        /// </summary>
        private void SetDrinkArticlesImage()
        {
            int imageId = GetSelectedImageId();

            if (imageId == int.MinValue)
            {
                return;
            }

            foreach (object item in lstvArticle.SelectedItems)
            {
                DrinkArticle? drinkArticle = (item as ListViewItem)!.Tag as DrinkArticle;
                drinkArticlesCtl.AssignImage(drinkArticle!, imageId);
            }

            RefreshFilteredLists();
        }

        /// <summary>
        /// Deletion needs a selected image and OK in the confirmation box; ResetData then reloads
        /// everything.
        /// </summary>
        private void BtnDeleteImage_Click(object sender, EventArgs e)
        {
            int id = GetSelectedImageId();

            if (id != int.MinValue && MessageBox.Show(Ausgabetexte.ConfirmDeleteImage, Ausgabetexte.Question, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                smartImageCtl.DeleteImage(id);
                ResetData();
            }
        }

        /// <summary>
        /// The search icon acts as a button: with empty text it focuses the box, otherwise it
        /// clears the text, and that change fires TextChanged to rebuild the list.
        /// </summary>
        private void PictureBox2_Click(object sender, EventArgs e)
        {
            if (searchTextBox.Text.Length == 0)
            {
                searchTextBox.Focus();
            }
            else
            {
                searchPictureBox.Image = (Image)ImageUtils.GetResourcesImageByName("Search_16px")!;
                searchTextBox.Text = "";
            }
        }

        private void TxtbxButtonMenueFilter_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                searchTextBox.Text = "";
            }
        }

        private void TxtbxButtonMenueFilter_TextChanged(object? sender, EventArgs e)
        {
            if (searchTextBox.Text.Length == 0)
            {
                // The cancel icon shows while text is present, marking that a click on it clears
                // the search.
                searchPictureBox.Image = (Image)ImageUtils.GetResourcesImageByName("Search_16px")!;
            }
            else
            {
                searchPictureBox.Image = (Image)ImageUtils.GetResourcesImageByName("Search_Cancel_16px")!;
            }

            // Im Artikel-zu-Bild-Modus ist der Artikel fix – keine Filter-Neuberechnung.
            if (actDrinkArticle != null)
            {
                return;
            }

            FillLstvArticle();
        }

        /// <summary>
        /// Double-clicking a tile is a shortcut for Set in article-first mode.
        /// </summary>
        private void LstvImages_DoubleClick(object sender, EventArgs e)
        {
            if (!loadImagesThenArticle)
            {
                SetDrinkArticlesImage();
            }
        }

        /// <summary>
        /// Images are chosen from the picked file in FrmSelectImages; the view is reloaded after
        /// that dialog closes, whatever was chosen.
        /// </summary>
        private void BtnLoadImagesFromSsc_Click(object sender, EventArgs e)
        {
            string? file = DialogHelper.PickSscFile(ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY, null, true), "obsatra|*.ssc");

            if (file != null)
            {
                using (Form frmSelectImages = new ObsaTra.Formulare.Auswahllisten_und_Forms.FrmSelectImages(smartImageCtl.ExtractImageSource(file!)))
                {
                    frmSelectImages.ShowDialog();
                }

                ResetData();
            }
        }

        private void BtnDeleteUnusedImages_Click(object sender, EventArgs e)
        {
            // The ids are collected before confirming, so exactly this set is deleted and its
            // count fills the message.
            List<int> unusedIds = smartImageCtl.GetUnusedImageIds();

            if (unusedIds.Count == 0)
            {
                MessageBox.Show(Ausgabetexte.AllImagesInUse, Ausgabetexte.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Bestätigung erst beim Löschen, nur Liste bleibt live
                chkOnlyUnusedImages.Checked = true;
                // Checking the box above runs its handler if the state changed, listing only
                // unused images; Refresh paints that before the modal box opens, so the user sees
                // what will be deleted.
                lstvImages.Refresh();

                if (MessageBox.Show(string.Format(Ausgabetexte.ConfirmDeleteUnusedImages, unusedIds.Count),
                                    Ausgabetexte.Question, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    smartImageCtl.DeleteImages(unusedIds);
                    ResetData();
                }
            }
        }
    }
}
