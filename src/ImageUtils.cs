using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra
{
    /// <summary>
    /// Bildhilfen: Laden aus Dateien, Base64-Umwandlung, Bilder der Bilddatenbank lesen und speichern.
    /// </summary>
    internal static class ImageUtils
    {
        internal static Image GetResourcesImageByName(string name)
        {
            return Util.GetResourcesImageByName(name);
        }

        internal static string ImageToBase64(Image image, ImageFormat imageFormat)
        {
            return Util.ImageToBase64(image, imageFormat);
        }

        internal static Image Base64ToImage(string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }
            try
            {
                return Util.Base64ToImage(base64);
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Bild konnte nicht gelesen werden: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Bild der Bilddatenbank oder null.
        /// </summary>
        internal static Image GetImage(SmartImageCtl smartImageCtl, int imageId)
        {
            if (smartImageCtl == null || imageId == Int32.MinValue)
            {
                return null;
            }
            return Base64ToImage(smartImageCtl.GetImageBase64(imageId));
        }

        /// <summary>
        /// Produktbild des Artikels oder null.
        /// </summary>
        internal static Image GetImage(DrinkArticleCtl drinkArticleCtl, DrinkArticle drinkArticle)
        {
            if (drinkArticle == null || drinkArticle.ImageId == Int32.MinValue)
            {
                return null;
            }
            return GetImage(DataLoaderFactory.Instance.GetDataLoader().GetSmartImageCtl(), drinkArticle.ImageId);
        }

        /// <summary>
        /// Lädt ein Bild aus einer Datei (die Datei bleibt nicht gesperrt); null bei Fehler.
        /// </summary>
        internal static Image GetFileImageByName(string fileName)
        {
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Bild " + fileName + " konnte nicht geladen werden: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lädt ein Bild aus einer Datei und verkleinert es (Seitenverhältnis bleibt) auf höchstens maxWidth x maxHeight.
        /// </summary>
        internal static Image GetFileImageByName(string fileName, int maxWidth, int maxHeight)
        {
            Image image = GetFileImageByName(fileName);
            if (image == null || (image.Width <= maxWidth && image.Height <= maxHeight))
            {
                return image;
            }
            double scale = Math.Min((double)maxWidth / image.Width, (double)maxHeight / image.Height);
            int width = Math.Max(1, (int)Math.Round(image.Width * scale));
            int height = Math.Max(1, (int)Math.Round(image.Height * scale));
            Bitmap scaled = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(scaled))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, width, height);
            }
            image.Dispose();
            return scaled;
        }

        /// <summary>
        /// Speichert das Bild als PNG unter imageId (neu, wenn es die Id nicht gibt); gibt die Id zurück.
        /// </summary>
        internal static int SaveImage(SmartImageCtl smartImageCtl, Image image, int imageId, ImageType imageType)
        {
            if (smartImageCtl == null || image == null)
            {
                return Int32.MinValue;
            }
            return smartImageCtl.SaveImage(ImageToBase64(image, ImageFormat.Png), imageId, imageType);
        }

        /// <summary>
        /// Legt für jede Datei ein neues Produktbild an (auf 200 x 200 verkleinert).
        /// </summary>
        internal static void ImportProductImages(SmartImageCtl smartImageCtl, string[] files)
        {
            foreach (string file in files)
            {
                using (Image image = GetFileImageByName(file, 200, 200))
                {
                    if (image != null)
                    {
                        SaveImage(smartImageCtl, image, Int32.MinValue, ImageType.PRODUCT_IMAGE);
                    }
                }
            }
        }

        /// <summary>
        /// Neues Bild mit der angegebenen Deckkraft (0..1).
        /// </summary>
        internal static Image FadeImage(Image image, float opacity)
        {
            Bitmap faded = new Bitmap(image.Width, image.Height);
            using (Graphics graphics = Graphics.FromImage(faded))
            {
                ColorMatrix colorMatrix = new ColorMatrix { Matrix33 = opacity };
                using (ImageAttributes imageAttributes = new ImageAttributes())
                {
                    imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                    graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
                }
            }
            return faded;
        }
    }
}
