using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    /// <summary>
    /// Bilder der Bilddatenbank, nach Id sortiert (siehe ProductImageReservoir).
    /// </summary>
    [Serializable]
    public class SmartImageReservoir : ProductImageReservoir
    {
        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            base.Update(smartProduct, dbKey);
            SmartImage stored = GetSmartProduct(dbKey, false) as SmartImage;
            SmartImage smartImage = smartProduct as SmartImage;
            if (stored != null && smartImage != null && !ReferenceEquals(stored, smartImage))
            {
                stored.Type = smartImage.Type;
                stored.ImageModuleNr = smartImage.ImageModuleNr;
            }
        }

        public List<SmartImage> GetSmartProducts(ImageType imageType)
        {
            return myList.OfType<SmartImage>().Where(x => x.Type == imageType).ToList();
        }

        public List<SmartImage> GetSmartImages()
        {
            return myList.OfType<SmartImage>().ToList();
        }

        public SmartImage GetSmartImage(int id, bool logError = false)
        {
            return GetSmartProduct(new DBKey(id), logError) as SmartImage;
        }
    }
}
