/*
 * Loads the product images from the image configuration database in a temporary folder and shows
 * them as tiles, then copies the selected ones into the image controller of the shared data
 * loader. LoadImages and the select handler each build their own SmartImageCtl and fill it with
 * DataLoader52 over a SQLite connection to the CONFIG_IMAGES database in actTmpFolder. Each tile's
 * ImageKey is the product Id as text, which links the tile to its image and is parsed back to an
 * int when saving.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    public partial class FrmSelectImages : Form
    {
        /// <summary>
        /// Must be set before LoadImages, which builds the connection string from it.
        /// </summary>
        private readonly string actTmpFolder = string.Empty;
        public FrmSelectImages(string tmpFolder)
        {
            InitializeComponent();

            actTmpFolder = tmpFolder;
            LoadImages();

            StartPosition = FormStartPosition.CenterParent;
            // Replaces the designer's MultiSelect = false so several images can be copied at once.
            lstvImages.MultiSelect = true;

            btnSelectImages.Text = Ausgabetexte.Select;
        }

        private void LoadImages()
        {
            ImageFactory imageFactory = new ImageFactory();
            SmartImageCtl imageCtl = new SmartImageCtl(imageFactory, new SmartImageReservoir());

            DataLoader52 dl52 = new DataLoader52();
            SQLiteSscConnection sqLiteSscConnection = new SQLiteSscConnection(DBUtilities.CrtConnectionString(DbId.CONFIG_IMAGES, actTmpFolder), 0);
            sqLiteSscConnection.Open();
            dl52.DatenEinlesen(imageFactory, imageCtl, sqLiteSscConnection);
            sqLiteSscConnection.Close();

            //IconSize of standard product image
            imglstsmartImages.ImageSize = new Size(50, 50);
            System.Drawing.Image image;
            lstvImages.Items.Clear();
            imglstsmartImages.Images.Clear();
            imglstsmartImages.Images.Clear();
            // Only products with an image get an image list entry, but the second loop adds a tile
            // for every product, so a product without an image gets a tile whose key has no image.
            foreach (var product in imageCtl.GetReservoir().GetSmartProducts(ImageType.PRODUCT_IMAGE))
            {
                // get image
                image = ImageUtils.GetImage(imageCtl, product.Id);
                string strId = product.Id.ToString();
                if (image != null)
                {
                    imglstsmartImages.Images.Add(strId, image);
                }
            }

            foreach (var Product in imageCtl.GetReservoir().GetSmartProducts(ImageType.PRODUCT_IMAGE))
            {
                ListViewItem list = new ListViewItem();
                list.ImageKey = Product.Id.ToString();
                list.Tag = Product;
                lstvImages.Items.Add(list);
            }
        }

        private void BtnSelectImages_Click(object sender, EventArgs e)
        {
            ImageFactory imageFactory = new ImageFactory();
            SmartImageCtl imageCtl = new SmartImageCtl(imageFactory, new SmartImageReservoir());

            DataLoader52 dl52 = new DataLoader52();
            SQLiteSscConnection sqLiteSscConnection = new SQLiteSscConnection(DBUtilities.CrtConnectionString(DbId.CONFIG_IMAGES, actTmpFolder), 0);
            sqLiteSscConnection.Open();
            dl52.DatenEinlesen(imageFactory, imageCtl, sqLiteSscConnection);
            var imgCtl = DataLoaderFactory.Instance.GetDataLoader().GetSmartImageCtl();
            foreach (ListViewItem item in lstvImages.SelectedItems)
            {
                // The key is the product Id written in LoadImages, so "12" gives 12; that image is
                // read as Base64 from the local controller and saved with int.MinValue and
                // PRODUCT_IMAGE.
                int selectedValue = Convert.ToInt32(item.ImageKey);
                imgCtl.SaveImage(imageCtl.GetImageBase64(selectedValue), int.MinValue, ImageType.PRODUCT_IMAGE);
            }
            // The connection closes after all selected images have been read, and the form then
            // closes whether or not anything was selected.
            sqLiteSscConnection.Close();

            Close();
        }
    }
}
