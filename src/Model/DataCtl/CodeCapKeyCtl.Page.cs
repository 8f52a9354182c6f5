using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// A code cap is parametrised per module: each module has its own code-cap key (Key and
    /// dedicated article), all sharing the same name article and dedicated drink article.
    /// </summary>
    public partial class CodeCapKeyCtl
    {
        public CodeCapKey CreateCodeCapKey(short moduleNr)
        {
            CodeCapKey codeCapKey = new CodeCapKey();
            Key key = new Key(moduleNr);
            key.Type = KeyTypeEnum.CODECAP;
            key.SequenceNumber = 0;
            key.CreditAutomode = CreditAutomodeEnum.ACTIVE;
            codeCapKey.SetCodeCapKey(key);
            codeCapKey.SetCodeCapName(codeCapKey.CodeCapName);
            codeCapKey.DrinkArticleDedicated.Name = GetNewCodeCapArticleName();
            key.Description = codeCapKey.DrinkArticleDedicated.Name;
            return codeCapKey;
        }

        private string GetNewCodeCapArticleName()
        {
            List<DrinkArticle> drinkArticles = GetDataLoader().GetDrinkArticleCtl().GetReservoir().GetSmartProducts();
            int nr = 1;
            while (drinkArticles.Any(x => x.Name == "CodeCap " + nr))
            {
                nr++;
            }
            return "CodeCap " + nr;
        }

        public CodeCapKey GetCodeCapKey(List<CodeCapKey> codeCapKeys, DBKey dbKey)
        {
            if (codeCapKeys == null || dbKey == null)
            {
                return null;
            }
            return codeCapKeys.FirstOrDefault(x => x.DBKey.Equals(dbKey));
        }

        public CodeCapKey GetCodeCapKey(short moduleNr, DrinkArticle drinkArticleDedicated)
        {
            if (drinkArticleDedicated == null || drinkArticleDedicated.DBKey.IsEmpty)
            {
                return null;
            }
            return GetReservoir().GetSmartProducts().FirstOrDefault(x => x.Key.ModuleNr == moduleNr &&
                x.DrinkArticleDedicated != null && x.DrinkArticleDedicated.DBKey.Equals(drinkArticleDedicated.DBKey));
        }

        /// <summary>
        /// The modules that have this code cap parametrised.
        /// </summary>
        public List<short> GetModules(CodeCapKey codeCapKey)
        {
            if (codeCapKey == null || codeCapKey.DrinkArticleDedicated == null || codeCapKey.DrinkArticleDedicated.DBKey.IsEmpty)
            {
                return new List<short>();
            }
            return GetReservoir().GetSmartProducts()
                .Where(x => x.DrinkArticleDedicated != null && x.DrinkArticleDedicated.DBKey.Equals(codeCapKey.DrinkArticleDedicated.DBKey))
                .Select(x => x.Key.ModuleNr).Distinct().OrderBy(x => x).ToList();
        }

        public List<short> GetModuleNumbers()
        {
            return DataLoaderFactory.Instance.ModuleNumbers.OrderBy(x => x).ToList();
        }

        /// <summary>
        /// Adds the code cap to the module (a copy of its key and dedicated article) or removes it
        /// from there. The last module cannot be removed; false then.
        /// </summary>
        public bool SetModuleAssignment(CodeCapKey codeCapKey, short moduleNr, bool assigned)
        {
            CodeCapKey moduleCodeCapKey = GetCodeCapKey(moduleNr, codeCapKey.DrinkArticleDedicated);
            if (assigned)
            {
                if (moduleCodeCapKey != null)
                {
                    return true;
                }
                Key key = Key.Clone(codeCapKey.Key);
                key.ModuleNr = moduleNr;
                key.Id = int.MinValue;
                key.SetCanNode(null);
                CodeCapKey newCodeCapKey = new CodeCapKey();
                newCodeCapKey.SetCodeCapKey(key);
                newCodeCapKey.SetCodeCapName(codeCapKey.CodeCapName);
                newCodeCapKey.CodeCapDedicatedArticle.SetDrinkArticle(codeCapKey.DrinkArticleDedicated);
                newCodeCapKey.CodeCapDedicatedArticle.Amount = codeCapKey.CodeCapDedicatedArticle.Amount;
                newCodeCapKey.CodeCapDedicatedArticle.Pieces = codeCapKey.CodeCapDedicatedArticle.Pieces;
                return Insert(newCodeCapKey);
            }

            if (moduleCodeCapKey == null)
            {
                return true;
            }
            if (GetModules(codeCapKey).Count <= 1)
            {
                return false;
            }
            bool result = GetDataLoader().GetKeyCtl().Delete(moduleCodeCapKey.Key);
            if (result)
            {
                DeleteSmartProductFromListe(moduleCodeCapKey);
            }
            return result;
        }

        /// <summary>
        /// True when one of the given code-cap keys already has this article as its name.
        /// </summary>
        public bool IsDrinkArticleKeyInUse(List<CodeCapKey> codeCapKeys, DrinkArticle drinkArticle)
        {
            if (codeCapKeys == null || drinkArticle == null)
            {
                return false;
            }
            return codeCapKeys.Any(x => x.CodeCapName != null && x.CodeCapName.DBKey.Equals(drinkArticle.DBKey));
        }
    }
}
