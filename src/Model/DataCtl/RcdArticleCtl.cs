using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// RCS-Produkte: Getränkeartikel der Art POURER mit ihren Programmzeilen. Eine Programmzeile ist eine Taste
    /// (Typ 6) mit einem fest zugeordneten Artikel auf das RCS-Produkt (Menge = Portionierzeit in ms) und
    /// weiteren fest zugeordneten Artikeln als Folgekredite. Ohne eigene Factory; gespeichert wird über die
    /// Key-, DrinkArticle- und DedicatedArticle-Ctls.
    /// </summary>
    public class RcdArticleCtl : SmartProductCtl
    {
        internal const int RCD_KEY_TYPE = 6;

        public RcdArticleCtl(RcdArticleReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(null);
        }

        public RcdArticleReservoir GetReservoir()
        {
            return smartReservoir as RcdArticleReservoir;
        }

        /// <summary>
        /// Baut die RCS-Produkte des Moduls neu auf (Reservoir) und gibt sie zurück.
        /// </summary>
        public List<RcdArticle> LoadRcdArticles(short moduleNr)
        {
            smartReservoir.Clear();
            List<DedicatedArticle> dedicatedArticles = GetDataLoader().GetDedicatedArticleCtl().GetReservoir().GetSmartProducts(moduleNr);
            foreach (DrinkArticle drinkArticle in GetDataLoader().GetDrinkArticleCtl().GetReservoir().GetSmartProducts(DrinkArticleTypeEnum.POURER))
            {
                RcdArticle rcdArticle = new RcdArticle();
                rcdArticle.RcdProducts = new List<RctProduct>();
                rcdArticle.SetDrinkArticle(drinkArticle);
                rcdArticle.ModuleNr = moduleNr;

                foreach (DedicatedArticle dedicatedArticle in dedicatedArticles.Where(x => x.Key != null && (int)x.Key.Type == RCD_KEY_TYPE
                    && x.DrinkArticle != null && x.DrinkArticle.Id == drinkArticle.Id))
                {
                    RctProduct rctProduct = new RctProduct();
                    rctProduct.Key = dedicatedArticle.Key;
                    rctProduct.DedicatedArticle_Amount = dedicatedArticle.Amount;
                    rctProduct.myParentArticle = drinkArticle;
                    foreach (DedicatedArticle followCredit in dedicatedArticles.Where(x => x != dedicatedArticle && x.Key == dedicatedArticle.Key))
                    {
                        rctProduct.AddFollowCredit(followCredit.DrinkArticle, followCredit.Pieces).IsNew = false;
                    }
                    rctProduct.IsNew = false;
                    rcdArticle.RcdProducts.Add(rctProduct);
                }
                smartReservoir.Add(rcdArticle);
            }
            return GetReservoir().GetSmartProducts();
        }

        /// <summary>
        /// Portionierung einer Taste: ihr fest zugeordneter Artikel auf ein RCS-Produkt.
        /// </summary>
        public RcdProductKey GetRcdProductKey(Key key)
        {
            RcdProductKey rcdProductKey = new RcdProductKey(key);
            DedicatedArticle dedicatedArticle = GetPortioningDedicatedArticle(key);
            if (dedicatedArticle != null)
            {
                rcdProductKey.SetPortioningArticle(dedicatedArticle.DrinkArticle);
                rcdProductKey.DedicatedArticle_Amount = dedicatedArticle.Amount;
            }
            return rcdProductKey;
        }

        private DedicatedArticle GetPortioningDedicatedArticle(Key key)
        {
            return GetDataLoader().GetDedicatedArticleCtl().GetDedicatedArticles(key)
                .FirstOrDefault(x => x.DrinkArticle != null && x.DrinkArticle.Type == DrinkArticleTypeEnum.POURER);
        }

        /// <summary>
        /// Speichert die Portionierung der (gespeicherten) Taste: legt den fest zugeordneten Artikel an,
        /// ändert ihn oder löscht ihn, wenn kein RCS-Produkt gewählt ist.
        /// </summary>
        public bool SaveRcdProductKey(RcdProductKey rcdProductKey)
        {
            if (rcdProductKey == null || rcdProductKey.Key == null || rcdProductKey.Key.DBKey.IsEmpty)
            {
                return false;
            }
            DedicatedArticleCtl dedicatedArticleCtl = GetDataLoader().GetDedicatedArticleCtl();
            DedicatedArticle stored = GetPortioningDedicatedArticle(rcdProductKey.Key);
            DrinkArticle portioningArticle = rcdProductKey.GetPortioningArticle();
            if (portioningArticle == null)
            {
                return stored == null || dedicatedArticleCtl.Delete(stored);
            }
            DedicatedArticle dedicatedArticle = stored == null ? new DedicatedArticle(rcdProductKey.Key.ModuleNr) : DedicatedArticle.Clone(stored);
            dedicatedArticle.SetKey(rcdProductKey.Key);
            dedicatedArticle.SetDrinkArticle(portioningArticle);
            dedicatedArticle.Amount = rcdProductKey.DedicatedArticle_Amount;
            dedicatedArticle.Pieces = 1;
            return dedicatedArticleCtl.Alter(dedicatedArticle);
        }

        /// <summary>
        /// Neues (noch nicht gespeichertes) RCS-Produkt des Moduls.
        /// </summary>
        public RcdArticle CreateRcdArticle(short moduleNr)
        {
            DrinkArticle drinkArticle = new DrinkArticle();
            drinkArticle.SetType(DrinkArticleTypeEnum.POURER);
            drinkArticle.Plu = GetDataLoader().GetDrinkArticleCtl().GetNextPlu();
            drinkArticle.DrinkArticleGroup = GetDataLoader().GetDrinkArticleGroupsCtl().NotAssigned(DrinkArticleGroupTypeEnum.PRODUCT);
            RcdArticle rcdArticle = new RcdArticle();
            rcdArticle.RcdProducts = new List<RctProduct>();
            rcdArticle.SetDrinkArticle(drinkArticle);
            rcdArticle.ModuleNr = moduleNr;
            return rcdArticle;
        }

        /// <summary>
        /// Speichert das RCS-Produkt (Artikel) und seine Programmzeilen (Tasten mit fest zugeordnetem
        /// Artikel und Folgekrediten) im Modul; als gelöscht markierte Zeilen werden entfernt.
        /// </summary>
        public bool SaveRcdArticle(RcdArticle rcdArticle, short moduleNr)
        {
            DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            KeyCtl keyCtl = GetDataLoader().GetKeyCtl();
            DedicatedArticleCtl dedicatedArticleCtl = GetDataLoader().GetDedicatedArticleCtl();

            DrinkArticle drinkArticle = rcdArticle.DrinkArticle;
            drinkArticle.SetType(DrinkArticleTypeEnum.POURER);
            if (!drinkArticleCtl.Alter(drinkArticle))
            {
                return false;
            }
            DrinkArticle storedArticle = drinkArticleCtl.GetReservoir().GetSmartProduct(drinkArticle.DBKey, true);

            bool ok = true;
            foreach (RctProduct rctProduct in rcdArticle.RcdProducts)
            {
                Key key = rctProduct.Key;
                if (rctProduct.DeleteMeFlag)
                {
                    if (!rctProduct.IsNew && !key.DBKey.IsEmpty)
                    {
                        foreach (DedicatedArticle dedicatedArticle in dedicatedArticleCtl.GetDedicatedArticles(key))
                        {
                            ok &= dedicatedArticleCtl.Delete(dedicatedArticle);
                        }
                        ok &= keyCtl.Delete(keyCtl.GetReservoir().GetSmartProduct(key.DBKey, key));
                    }
                    continue;
                }

                if (key.DBKey.IsEmpty)
                {
                    key.ModuleNr = moduleNr;
                    if (!keyCtl.Insert(key))
                    {
                        ok = false;
                        continue;
                    }
                }
                else
                {
                    ok &= keyCtl.Update(key, key.DBKey);
                }

                List<DedicatedArticle> storedDedicatedArticles = dedicatedArticleCtl.GetDedicatedArticles(key);
                DedicatedArticle portioning = storedDedicatedArticles.FirstOrDefault(x => x.DrinkArticle != null && x.DrinkArticle.Id == storedArticle.Id);
                DedicatedArticle editPortioning = portioning == null ? new DedicatedArticle(moduleNr) : DedicatedArticle.Clone(portioning);
                editPortioning.SetKey(key);
                editPortioning.SetDrinkArticle(storedArticle);
                editPortioning.Amount = rctProduct.DedicatedArticle_Amount;
                editPortioning.Pieces = 1;
                ok &= dedicatedArticleCtl.Alter(editPortioning);

                List<DedicatedArticle> storedFollowCredits = storedDedicatedArticles.Where(x => x != portioning).ToList();
                foreach (FollowCredit followCredit in rctProduct.FollowCredits)
                {
                    DedicatedArticle storedFollowCredit = storedFollowCredits.FirstOrDefault(x => x.DrinkArticle != null && followCredit.DrinkArticle != null && x.DrinkArticle.Id == followCredit.DrinkArticle.Id);
                    if (storedFollowCredit != null)
                    {
                        storedFollowCredits.Remove(storedFollowCredit);
                    }
                    if (followCredit.DeleteMeFlag || followCredit.DrinkArticle == null)
                    {
                        if (storedFollowCredit != null)
                        {
                            ok &= dedicatedArticleCtl.Delete(storedFollowCredit);
                        }
                        continue;
                    }
                    DedicatedArticle editFollowCredit = storedFollowCredit == null ? new DedicatedArticle(moduleNr) : DedicatedArticle.Clone(storedFollowCredit);
                    editFollowCredit.SetKey(key);
                    editFollowCredit.SetDrinkArticle(followCredit.DrinkArticle);
                    editFollowCredit.Pieces = followCredit.Pieces;
                    ok &= dedicatedArticleCtl.Alter(editFollowCredit);
                }
                rctProduct.IsNew = false;
            }
            rcdArticle.RcdProducts.RemoveAll(x => x.DeleteMeFlag);
            rcdArticle.SetDrinkArticle(storedArticle);
            rcdArticle.ModuleNr = moduleNr;
            if (GetReservoir().GetSmartProduct(rcdArticle.DBKey, false) == null)
            {
                smartReservoir.Add(rcdArticle);
            }
            return ok;
        }

        /// <summary>
        /// Löscht das RCS-Produkt: seine Programmzeilen (Tasten mit ihren fest zugeordneten Artikeln) und den Artikel.
        /// </summary>
        public bool DeleteRcdArticle(RcdArticle rcdArticle, short moduleNr)
        {
            foreach (RctProduct rctProduct in rcdArticle.RcdProducts)
            {
                rctProduct.DeleteMeFlag = true;
            }
            DrinkArticle drinkArticle = rcdArticle.DrinkArticle;
            bool ok = SaveRcdArticle(rcdArticle, moduleNr);
            DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            ok &= drinkArticleCtl.Delete(drinkArticleCtl.GetReservoir().GetSmartProduct(drinkArticle.DBKey, true));
            RcdArticle stored = GetReservoir().GetSmartProduct(rcdArticle.DBKey, false);
            if (stored != null)
            {
                DeleteSmartProductFromListe(stored);
            }
            return ok;
        }
    }
}
