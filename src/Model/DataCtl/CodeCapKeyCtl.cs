/*
 * Builds and maintains the in-memory list of code cap keys. Each one wraps a Key of type CODECAP,
 * the drink article found on that key, and the key's dedicated article in CODECAP state.
 * DatenEinlesen derives the list from whatever the key controller's reservoir holds, so that
 * reservoir has to be filled first. Save, delete and reload run no SQL here. They forward each
 * part to the key, drink article and dedicated article controllers reached through GetDataLoader,
 * and then update this controller's own list.
 */
using ObsaTra.Model.Data;
using ObsaTra.Model.Reservoir;
using ObsaTra.Model.DataFactory;
using System.Data.SQLite;
using System;
using System.Linq;

namespace ObsaTra.Model.DataCtl
{
    public partial class CodeCapKeyCtl : SmartProductCtl
    {

        /// <summary>
        /// No factory is set: this controller has no table of its own and builds its products from
        /// other controllers' data.
        /// </summary>
        public CodeCapKeyCtl(CodeCapKeyReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(null);
        }

        public CodeCapKeyReservoir GetReservoir()
        {
            return smartReservoir as CodeCapKeyReservoir;
        }

        /// <summary>
        /// Appends to the current reservoir without clearing it. Delete swaps in a new, empty
        /// reservoir before calling this again.
        /// </summary>
        public void DatenEinlesen()
        {
            foreach (Key key in GetDataLoader().GetKeyCtl().GetReservoir().GetSmartProducts().Where(x => x.Type == KeyTypeEnum.CODECAP))
            {
                CodeCapKey codeCapKey = new CodeCapKey();
                SetDataCodeCapKey(key, codeCapKey);
                smartReservoir.Add(codeCapKey);
            }
        }

        /// <summary>
        /// The key's own drink article becomes the name. Each dedicated article whose drink article
        /// is in CODECAP state is handed to SetCodeCapArticle. Dedicated articles without a drink
        /// article are skipped silently, and those in any other state are only logged as a serious
        /// error.
        /// </summary>
        private void SetDataCodeCapKey(Key key, CodeCapKey codeCapKey)
        {
            codeCapKey.SetCodeCapKey(key);
            codeCapKey.SetCodeCapName(key.DrinkArticle);
            foreach (DedicatedArticle dedicatedArticle in GetDataLoader().GetDedicatedArticleCtl().GetDedicatedArticles(key))
            {
                if (dedicatedArticle.DrinkArticle != null)
                {
                    if (dedicatedArticle.DrinkArticle.State == DrinkArticleStateEnum.CODECAP)
                    {
                        codeCapKey.SetCodeCapArticle(dedicatedArticle);
                    }
                    else
                    {
                        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Für CodeCap gibt es keine Folgekredite!");
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes every part from the database and then rebuilds the code cap key. A null key or
        /// one with an empty DBKey is ignored. The Key is looked up in the key reservoir under the
        /// code cap key's own DBKey.
        /// </summary>
        public void ReloadData(CodeCapKey codeCapKey)
        {
            if (codeCapKey != null && !codeCapKey.DBKey.IsEmpty)
            {
                Key key = GetDataLoader().GetKeyCtl().GetReservoir().GetSmartProduct(codeCapKey.DBKey, true);
                GetDataLoader().GetKeyCtl().ReloadData(key);

                if (codeCapKey.CodeCapName != null && !codeCapKey.CodeCapName.DBKey.IsEmpty)
                {
                    GetDataLoader().GetDrinkArticleCtl().ReloadData(codeCapKey.CodeCapName);
                }

                if (codeCapKey.CodeCapDedicatedArticle != null && !codeCapKey.CodeCapDedicatedArticle.DBKey.IsEmpty)
                {
                    GetDataLoader().GetDedicatedArticleCtl().ReloadData(codeCapKey.CodeCapDedicatedArticle);
                    // The reloaded dedicated article is tied back to this code cap key's Key
                    // before its drink article is reloaded.
                    codeCapKey.CodeCapDedicatedArticle.SetKey(codeCapKey.Key);
                    GetDataLoader().GetDrinkArticleCtl().ReloadData(codeCapKey.CodeCapDedicatedArticle.DrinkArticle);
                }
                // The rebuild comes after all reloads. The Key is then looked up again, so the
                // code cap key ends on the instance the key reservoir holds after the reload.
                SetDataCodeCapKey(key, codeCapKey);
                codeCapKey.SetCodeCapKey(GetDataLoader().GetKeyCtl().GetReservoir().GetSmartProduct(codeCapKey.DBKey, true));
            }
        }

        private CodeCapKey GetCodeCapKey(SmartProduct smartProduct)
        {
            CodeCapKey codeCapKey = null;
            if (smartProduct != null)
            {
                codeCapKey = smartProduct as CodeCapKey;
            }
            if (codeCapKey == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "CodeCapKeyCtl konnte CodeCapKey nicht ermitteln aus:", smartProduct);
                return null;
            }
            else
            {
                return codeCapKey;
            }
        }

        /// <summary>
        /// The loop does not stop at a match, so with several matches the last one in reservoir
        /// order is returned. With no match, or a null argument, the result is null.
        /// </summary>
        public CodeCapKey GetCodeCapKey(DrinkArticle codeCapName)
        {
            if (codeCapName == null)
            {
                return null;
            }

            CodeCapKey result = null;
            foreach (CodeCapKey codeCapKey in GetReservoir().GetSmartProducts())
            {
                if (codeCapKey.CodeCapName != null && codeCapKey.CodeCapName.DBKey.Equals(codeCapName.DBKey))
                {
                    result = codeCapKey;
                }
            }
            return result;
        }


        /// <summary>
        /// dbKey and ignoreConfigChange are not used; an update is the same full save of all parts
        /// as Alter.
        /// </summary>
        internal override bool Update(SmartProduct smartProduct, DBKey dbKey, bool ignoreConfigChange = false)
        {
            CodeCapKey codeCapKey = GetCodeCapKey(smartProduct);
            if (codeCapKey == null)
            {
                return false;
            }

            return Alter(codeCapKey);
        }

        /// <summary>
        /// Deletes the key, the dedicated article's drink article and the name article. All three
        /// calls run even if one fails, and the result is true only if all succeed. The hard cast
        /// throws InvalidCastException for any other product type.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen CodeCapKey ", smartProduct);

            CodeCapKey codeCapKey = (CodeCapKey)smartProduct;
            bool resultKey = GetDataLoader().GetKeyCtl().Delete(codeCapKey.Key, preReporting);
            bool resultDedicate = GetDataLoader().GetDrinkArticleCtl().Delete(codeCapKey.CodeCapDedicatedArticle.DrinkArticle, preReporting);
            bool resultName = GetDataLoader().GetDrinkArticleCtl().Delete(codeCapKey.CodeCapName, preReporting);
            bool result = resultKey && resultDedicate && resultName;

            // With a preReporting queue the in-memory list is left untouched. Otherwise a success
            // removes the product from the list, and a failure discards the whole list and
            // rebuilds it from the key reservoir.
            if (preReporting == null)
            {
                if (result)
                {
                    DeleteSmartProductFromListe(smartProduct);
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Beim Löschen des CodeCapsKey ist was schief gelaufen.");
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Mal schauen ob die daten gelesen werden können");
                    smartReservoir = new CodeCapKeyReservoir();
                    DatenEinlesen();
                }

            }
            return result;
        }

        internal override bool Insert(SmartProduct smartProduct)
        {
            CodeCapKey codeCapKey = GetCodeCapKey(smartProduct);
            if (codeCapKey == null)
            {
                return false;
            }
            // The product reaches the list only after every part has been saved.
            bool result = Alter(codeCapKey);

            if (result)
            {
                codeCapKey.SetCodeCapKey(codeCapKey.Key);

                AddSmartProductToListe(codeCapKey);
            }

            return result;
        }

        internal override bool Alter(SmartProduct smartProduct)
        {
            CodeCapKey codeCapKey = GetCodeCapKey(smartProduct);
            if (codeCapKey == null)
            {
                return false;
            }
            // Order of saves: the Key under its own DBKey, then the dedicated article's drink
            // article before the dedicated article itself, then the name article.
            // UpdateArticleStateAndUse then runs on the name article whatever the result.
            bool result = GetDataLoader().GetKeyCtl().Alter(codeCapKey.Key, codeCapKey.Key.DBKey);
            result &= GetDataLoader().GetDrinkArticleCtl().Alter(codeCapKey.CodeCapDedicatedArticle.DrinkArticle);
            result &= GetDataLoader().GetDedicatedArticleCtl().Alter(codeCapKey.CodeCapDedicatedArticle);

            result &= GetDataLoader().GetDrinkArticleCtl().Alter(codeCapKey.CodeCapName);
            // All part saves run even when an earlier one fails; the result is true only if all of
            // them succeed.
            GetDataLoader().GetDrinkArticleCtl().UpdateArticleStateAndUse(codeCapKey.CodeCapName);

            return result;
        }

        /// <summary>
        /// Only the product type and the presence of a Key are checked here; the rest is left to
        /// the key controller's validation. Each failed check adds one error and ends the method.
        /// </summary>
        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            CodeCapKey codeCapKey;
            if ((codeCapKey = smartProduct as CodeCapKey) == null)
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) +
                    Ausgabetexte.WrongSmartProductType.Replace("{0}", smartProduct.GetTechnicalDescription()).
                    Replace("{1}", "CodeCapKey"));
                return;
            }
            if (codeCapKey.Key == null)
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) +
                    Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.ProductKey));
                return;
            }

            GetDataLoader().GetKeyCtl().Validate(codeCapKey.Key, ref errors, printKey);
        }
    }
}
