using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Bilder der Bilddatenbank (ConfigImages.sqlite): Produktbilder der Artikel und Systembilder
    /// (systemweit oder je Modul).
    /// </summary>
    public class SmartImageCtl : SmartProductCtl
    {
        public enum SystemImageChangeKind
        {
            /// <summary>systemweites Bild setzen</summary>
            SET_SHARED,
            /// <summary>Bild nur für das Modul setzen</summary>
            SET_MODULE,
            /// <summary>Modulbild entfernen, das systemweite Bild gilt wieder</summary>
            USE_DEFAULT
        }

        /// <summary>
        /// Eine Änderung eines Systembildes (Base64-PNG, bei USE_DEFAULT null).
        /// </summary>
        public class SystemImageChange
        {
            public ImageType Type { get; }
            public SystemImageChangeKind Kind { get; }
            public string Image { get; }

            public SystemImageChange(ImageType type, SystemImageChangeKind kind, string image)
            {
                Type = type;
                Kind = kind;
                Image = image;
            }
        }

        public SmartImageCtl(ImageFactory smartFactory, SmartImageReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public SmartImageReservoir GetReservoir()
        {
            return smartReservoir as SmartImageReservoir;
        }

        #region Produktbilder

        /// <summary>
        /// Produktbilder; mit onlyUnused nur die, die keinem Artikel zugeordnet sind.
        /// </summary>
        public IEnumerable<SmartImage> GetProductImages(bool onlyUnused)
        {
            List<SmartImage> productImages = GetReservoir().GetSmartProducts(ImageType.PRODUCT_IMAGE);
            if (!onlyUnused)
            {
                return productImages;
            }
            HashSet<int> usedIds = GetUsedImageIds();
            return productImages.Where(x => !usedIds.Contains(x.Id)).ToList();
        }

        private HashSet<int> GetUsedImageIds()
        {
            return new HashSet<int>(GetDataLoader().GetDrinkArticleCtl().GetReservoir().GetSmartProducts()
                .Where(x => x.ImageId != Int32.MinValue)
                .Select(x => x.ImageId));
        }

        public List<int> GetUnusedImageIds()
        {
            return GetProductImages(true).Select(x => x.Id).ToList();
        }

        public string GetImageBase64(int imageId)
        {
            SmartImage smartImage = GetReservoir().GetSmartImage(imageId);
            return smartImage?.Image;
        }

        /// <summary>
        /// Speichert das Bild unter imageId; gibt es diese Id nicht, wird ein neues Bild angelegt.
        /// Gibt die Id des Bildes zurück (Int32.MinValue bei Fehler).
        /// </summary>
        public int SaveImage(string base64, int imageId, ImageType imageType)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return Int32.MinValue;
            }
            SmartImage stored = GetReservoir().GetSmartImage(imageId);
            SmartImage smartImage = new SmartImage();
            if (stored != null)
            {
                smartImage.Id = stored.Id;
                smartImage.GlobalProdId = stored.GlobalProdId;
                smartImage.ImageModuleNr = stored.ImageModuleNr;
            }
            smartImage.Type = imageType;
            smartImage.Image = base64;
            smartImage.SetCloudTS(Convert.ToInt32(DBUtilities.ToUnixTime(DateTime.Now)));
            if (stored == null ? Insert(smartImage) : Update(smartImage, smartImage.DBKey))
            {
                return smartImage.Id;
            }
            return Int32.MinValue;
        }

        /// <summary>
        /// Löscht das Bild und entfernt es bei allen Artikeln.
        /// </summary>
        public bool DeleteImage(int imageId)
        {
            SmartImage smartImage = GetReservoir().GetSmartImage(imageId);
            if (smartImage == null)
            {
                return false;
            }
            GetDataLoader().GetDrinkArticleCtl().UnassignImage(imageId);
            return Delete(smartImage);
        }

        public void DeleteImages(List<int> imageIds)
        {
            foreach (int imageId in imageIds)
            {
                DeleteImage(imageId);
            }
        }

        /// <summary>
        /// Entpackt eine Konfigurationsdatei (.ssc) in einen Ordner unter dem temporären Ordner
        /// und gibt den Ordner zurück, der ConfigImages.sqlite enthält.
        /// </summary>
        public string ExtractImageSource(string sscFile)
        {
            string folder = FileUtilities.ExtractTarBZip2ToTempFolder(sscFile, "images");
            string imagesFile = Directory.GetFiles(folder, "ConfigImages.sqlite", SearchOption.AllDirectories).FirstOrDefault();
            if (imagesFile == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ConfigImages.sqlite wurde in " + sscFile + " nicht gefunden.");
                return folder;
            }
            return Path.GetDirectoryName(imagesFile);
        }

        #endregion

        #region Systembilder

        public SmartImage GetSharedSystemImage(ImageType imageType)
        {
            return GetReservoir().GetSmartProducts(imageType).FirstOrDefault(x => x.ImageModuleNr == 0);
        }

        public SmartImage GetModuleSystemImage(ImageType imageType, short moduleNr)
        {
            if (moduleNr == 0)
            {
                return null;
            }
            return GetReservoir().GetSmartProducts(imageType).FirstOrDefault(x => x.ImageModuleNr == moduleNr);
        }

        /// <summary>
        /// Modulbilder gibt es nur in einer Konfiguration mit mehr als einem Modul.
        /// </summary>
        public bool SupportsModuleImages()
        {
            return DataLoaderFactory.Instance.GetModuls().Count > 1;
        }

        /// <summary>
        /// Empfohlene Höchstgrösse eines Bildes in KB.
        /// </summary>
        public static int GetMaxImageSizeKb(ImageType imageType)
        {
            switch (imageType)
            {
                case ImageType.PRODUCT_IMAGE:
                    return 100;
                case ImageType.HEADER_LOGO:
                    return 200;
                case ImageType.SCREENSAVER_LOGO:
                case ImageType.SELF_SERVICE_LOGIN:
                    return 500;
                case ImageType.BACKGROUND_IMAGE:
                default:
                    return 1000;
            }
        }

        private static int GetSizeKb(string base64)
        {
            SmartImage smartImage = new SmartImage { Image = base64 };
            return (smartImage.Size + 1023) / 1024;
        }

        /// <summary>
        /// Meldung, wenn das Bild mehr als das Vierfache der Höchstgrösse hat und nicht übernommen wird; sonst null.
        /// </summary>
        public string GetImageSizeRejectedMessage(string base64, ImageType imageType)
        {
            int sizeKb = GetSizeKb(base64);
            int maxKb = GetMaxImageSizeKb(imageType);
            if (sizeKb > 4 * maxKb)
            {
                return SmartImage.GetTypeName(imageType) + ": " + Ausgabetexte.Size + " " + sizeKb + " KB > " + (4 * maxKb) + " KB";
            }
            return null;
        }

        /// <summary>
        /// Frage, ob ein Bild über der Höchstgrösse trotzdem übernommen werden soll; sonst null.
        /// </summary>
        public string GetMaxImageSizeQuestion(string base64, ImageType imageType)
        {
            int sizeKb = GetSizeKb(base64);
            int maxKb = GetMaxImageSizeKb(imageType);
            if (sizeKb > maxKb)
            {
                return SmartImage.GetTypeName(imageType) + ": " + Ausgabetexte.Size + " " + sizeKb + " KB > " + maxKb + " KB. " + Ausgabetexte.Question + "?";
            }
            return null;
        }

        /// <summary>
        /// Hinweis auf Bilder über der Höchstgrösse unter den Änderungen; sonst null.
        /// </summary>
        public string GetImageFileSizeWarning(short moduleNr, List<SystemImageChange> changes)
        {
            List<string> lines = new List<string>();
            foreach (SystemImageChange change in changes.Where(x => x.Image != null))
            {
                int sizeKb = GetSizeKb(change.Image);
                int maxKb = GetMaxImageSizeKb(change.Type);
                if (sizeKb > maxKb)
                {
                    lines.Add(SmartImage.GetTypeName(change.Type) + ": " + Ausgabetexte.Size + " " + sizeKb + " KB > " + maxKb + " KB");
                }
            }
            return lines.Count == 0 ? null : string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Schreibt die Änderungen der Systembilder; true, wenn alle gespeichert wurden.
        /// </summary>
        public bool SaveSystemImages(short moduleNr, List<SystemImageChange> changes)
        {
            bool ok = true;
            foreach (SystemImageChange change in changes)
            {
                switch (change.Kind)
                {
                    case SystemImageChangeKind.SET_SHARED:
                        ok &= SaveSystemImage(GetSharedSystemImage(change.Type), change.Type, 0, change.Image);
                        break;
                    case SystemImageChangeKind.SET_MODULE:
                        ok &= SaveSystemImage(GetModuleSystemImage(change.Type, moduleNr), change.Type, moduleNr, change.Image);
                        break;
                    case SystemImageChangeKind.USE_DEFAULT:
                        SmartImage moduleImage = GetModuleSystemImage(change.Type, moduleNr);
                        if (moduleImage != null)
                        {
                            ok &= Delete(moduleImage);
                        }
                        break;
                }
            }
            return ok;
        }

        private bool SaveSystemImage(SmartImage stored, ImageType imageType, short moduleNr, string base64)
        {
            SmartImage smartImage = new SmartImage();
            if (stored != null)
            {
                smartImage.Id = stored.Id;
                smartImage.GlobalProdId = stored.GlobalProdId;
            }
            smartImage.Type = imageType;
            smartImage.ImageModuleNr = moduleNr;
            smartImage.Image = base64;
            smartImage.SetCloudTS(Convert.ToInt32(DBUtilities.ToUnixTime(DateTime.Now)));
            return stored == null ? Insert(smartImage) : Update(smartImage, smartImage.DBKey);
        }

        #endregion
    }
}
