using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Getränkeartikel: Laden, Speichern, Bildzuordnung und Art (bekannt/unbekannt/ignoriert/nicht zugeordnet).
    /// </summary>
    public partial class DrinkArticleCtl : SmartProductCtl
    {
        public DrinkArticleCtl(DrinkArticleFactory smartFactory, DrinkArticleReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public DrinkArticleReservoir GetReservoir()
        {
            return smartReservoir as DrinkArticleReservoir;
        }

        /// <summary>
        /// Ersetzt die beim Laden angelegten Gruppen-Platzhalter durch die Gruppen aus dem Reservoir;
        /// Artikel ohne (gültige) Gruppe erhalten die Gruppe "nicht zugeordnet".
        /// </summary>
        internal void SetDrinkArticleGroups(DrinkArticleGroupReservoir drinkArticleGroupReservoir)
        {
            foreach (DrinkArticle drinkArticle in GetReservoir().GetSmartProducts())
            {
                SetDrinkArticleGroup(drinkArticle, drinkArticleGroupReservoir);
            }
        }

        private static void SetDrinkArticleGroup(DrinkArticle drinkArticle, DrinkArticleGroupReservoir drinkArticleGroupReservoir)
        {
            DrinkArticleGroup drinkArticleGroup = null;
            if (drinkArticle.DrinkArticleGroup != null && !drinkArticle.DrinkArticleGroup.DBKey.IsEmpty)
            {
                drinkArticleGroup = drinkArticleGroupReservoir.GetSmartProduct(drinkArticle.DrinkArticleGroup.DBKey, false);
            }
            if (drinkArticleGroup == null)
            {
                drinkArticleGroup = drinkArticleGroupReservoir.NotAssigned(
                    drinkArticle.Type == DrinkArticleTypeEnum.CODECAP ? DrinkArticleGroupTypeEnum.POOL : DrinkArticleGroupTypeEnum.PRODUCT);
            }
            drinkArticle.DrinkArticleGroup = drinkArticleGroup;
        }

        /// <summary>
        /// Alle vom Benutzer verwalteten Artikel (siehe DrinkArticle.IsDrinkArticle).
        /// </summary>
        public List<DrinkArticle> GetDrinkArticles()
        {
            return GetReservoir().GetSmartProducts().Where(x => x.IsDrinkArticle()).ToList();
        }

        public List<DrinkArticle> GetDrinkArticles(DrinkArticleTypeEnum[] drinkArticleTypes)
        {
            return GetReservoir().GetSmartProducts().Where(x => drinkArticleTypes.Contains(x.Type)).ToList();
        }

        public List<DrinkArticle> GetDrinkArticlesUnknownOrNotAssigned()
        {
            return GetDrinkArticles(new DrinkArticleTypeEnum[] { DrinkArticleTypeEnum.UNKNOWN, DrinkArticleTypeEnum.NOT_ASSIGNED });
        }

        public DrinkArticle GetArticleByPlu(int plu)
        {
            return GetArticleByPlu(plu, GetReservoir().GetSmartProducts());
        }

        /// <summary>
        /// Erster Artikel der Liste mit der PLU; eine fehlende PLU (Int32.MinValue) findet nie einen Artikel.
        /// </summary>
        public DrinkArticle GetArticleByPlu(int plu, List<DrinkArticle> drinkArticles)
        {
            if (plu == Int32.MinValue || drinkArticles == null)
            {
                return null;
            }
            return drinkArticles.FirstOrDefault(x => x != null && x.Plu == plu);
        }

        /// <summary>
        /// Grösste PLU + 1 (1, wenn noch kein Artikel eine PLU hat).
        /// </summary>
        public int GetNextPlu()
        {
            List<int> plus = GetReservoir().GetSmartProducts().Where(x => x.Plu != Int32.MinValue).Select(x => x.Plu).ToList();
            if (plus.Count == 0)
            {
                return 1;
            }
            int max = plus.Max();
            return max < Int32.MaxValue ? Math.Max(max + 1, 1) : max;
        }

        /// <summary>
        /// Liest den Artikel neu aus der Datenbank in das Reservoir.
        /// </summary>
        internal override void ReloadData(SmartProduct smartProduct)
        {
            DrinkArticle drinkArticle = smartProduct as DrinkArticle;
            if (drinkArticle == null || drinkArticle.DBKey.IsEmpty)
            {
                return;
            }
            smartFactory.ReloadData(this, drinkArticle);
            DrinkArticle stored = GetReservoir().GetSmartProduct(drinkArticle.DBKey, false);
            if (stored != null)
            {
                SetDrinkArticleGroup(stored, GetDataLoader().GetDrinkArticleGroupsCtl().GetReservoir());
                if (!ReferenceEquals(stored, drinkArticle))
                {
                    drinkArticle.Update(stored);
                }
            }
        }

        public List<DrinkArticle> GetArticlesEligibleForImages()
        {
            return GetDrinkArticles();
        }

        public List<DrinkArticle> GetArticlesWithoutImage()
        {
            return GetArticlesEligibleForImages().Where(x => x.ImageId == Int32.MinValue).ToList();
        }

        public bool AssignImage(DrinkArticle drinkArticle, int imageId)
        {
            return SetImageId(drinkArticle, imageId);
        }

        public bool UnassignImage(DrinkArticle drinkArticle)
        {
            return SetImageId(drinkArticle, Int32.MinValue);
        }

        /// <summary>
        /// Entfernt das Bild bei allen Artikeln, die es verwenden.
        /// </summary>
        public void UnassignImage(int imageId)
        {
            foreach (DrinkArticle drinkArticle in GetReservoir().GetSmartProducts().Where(x => x.ImageId == imageId).ToList())
            {
                SetImageId(drinkArticle, Int32.MinValue);
            }
        }

        private bool SetImageId(DrinkArticle drinkArticle, int imageId)
        {
            if (drinkArticle == null)
            {
                return false;
            }
            DrinkArticle edit = DrinkArticle.Clone(drinkArticle);
            edit.ImageId = imageId;
            if (Update(edit, edit.DBKey))
            {
                drinkArticle.ImageId = imageId;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setzt den Artikel auf bekannt und speichert dies, wenn er gespeichert ist.
        /// </summary>
        public void MarkAsKnown(DrinkArticle drinkArticle)
        {
            if (drinkArticle == null || drinkArticle.Type == DrinkArticleTypeEnum.KNOWN)
            {
                return;
            }
            if (!drinkArticle.IsDrinkArticle())
            {
                return;
            }
            drinkArticle.SetType(DrinkArticleTypeEnum.KNOWN);
            if (!drinkArticle.DBKeyIsEmpty())
            {
                DrinkArticle stored = GetReservoir().GetSmartProduct(drinkArticle.DBKey, false);
                if (stored != null)
                {
                    DrinkArticle edit = DrinkArticle.Clone(stored);
                    edit.SetType(DrinkArticleTypeEnum.KNOWN);
                    Update(edit, edit.DBKey);
                }
            }
        }

        /// <summary>
        /// Schlägt für einen Artikel ohne Gruppe eine Getränkegruppe vor: die unter den Code-Cap-Artikeln
        /// häufigste, sonst "nicht zugeordnet".
        /// </summary>
        public void ForecastDrinkArticleGroup(DrinkArticle drinkArticle)
        {
            if (drinkArticle == null)
            {
                return;
            }
            DrinkArticleGroupsCtl drinkArticleGroupsCtl = GetDataLoader().GetDrinkArticleGroupsCtl();
            DrinkArticleGroup notAssigned = drinkArticleGroupsCtl.NotAssigned(DrinkArticleGroupTypeEnum.POOL);
            if (drinkArticle.DrinkArticleGroup != null && !drinkArticle.DrinkArticleGroup.Equals(notAssigned)
                && drinkArticle.DrinkArticleGroup.Type == DrinkArticleGroupTypeEnum.POOL)
            {
                return;
            }
            DrinkArticleGroup forecast = GetReservoir().GetSmartProducts(DrinkArticleTypeEnum.CODECAP)
                .Where(x => x.DrinkArticleGroup != null && x.DrinkArticleGroup.Type == DrinkArticleGroupTypeEnum.POOL && !x.DrinkArticleGroup.Equals(notAssigned))
                .GroupBy(x => x.DrinkArticleGroup.Id)
                .OrderByDescending(g => g.Count())
                .Select(g => g.First().DrinkArticleGroup)
                .FirstOrDefault();
            drinkArticle.DrinkArticleGroup = forecast ?? notAssigned;
        }

        /// <summary>
        /// Prüft einen Artikel: Name vorhanden und nicht zu lang, Kurznamen nicht zu lang, PLU nicht negativ.
        /// </summary>
        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            DrinkArticle drinkArticle = smartProduct as DrinkArticle;
            if (errors == null)
            {
                errors = new SscMessage();
            }
            if (drinkArticle == null)
            {
                errors.Add(MessageType.ERROR, Ausgabetexte.MissingInput);
                return;
            }
            string prefix = GetPrefixMessage(drinkArticle, printKey);

            if (string.IsNullOrEmpty(drinkArticle.Name))
            {
                errors.Add(MessageType.ERROR, prefix + Ausgabetexte.Name + ": " + Ausgabetexte.MissingInput);
            }
            else if (drinkArticle.Name.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength)
            {
                errors.Add(MessageType.ERROR, prefix + Ausgabetexte.Name + ": " + Ausgabetexte.ImportArtikel_TextToLong.Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength.ToString()));
            }
            if (drinkArticle.ShortName1 != null && drinkArticle.ShortName1.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength)
            {
                errors.Add(MessageType.ERROR, prefix + Ausgabetexte.ShortName1 + ": " + Ausgabetexte.ImportArtikel_TextToLong.Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength.ToString()));
            }
            if (drinkArticle.ShortName2 != null && drinkArticle.ShortName2.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength)
            {
                errors.Add(MessageType.ERROR, prefix + Ausgabetexte.ShortName2 + ": " + Ausgabetexte.ImportArtikel_TextToLong.Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength.ToString()));
            }
            if (drinkArticle.Plu != Int32.MinValue && drinkArticle.Plu < 0)
            {
                errors.Add(MessageType.ERROR, prefix + Ausgabetexte.Plu + ": " + Ausgabetexte.NoNumber.Replace("{0}", drinkArticle.Plu.ToString()));
            }
        }

        /// <summary>
        /// Prüft zusätzlich, dass kein anderer Artikel dieselbe PLU hat.
        /// </summary>
        internal bool IsPluUsedByOther(DrinkArticle drinkArticle)
        {
            if (drinkArticle == null || drinkArticle.Plu == Int32.MinValue)
            {
                return false;
            }
            return GetReservoir().GetSmartProducts().Any(x => x.Plu == drinkArticle.Plu && x.Id != drinkArticle.Id);
        }
    }
}
