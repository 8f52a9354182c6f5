using System.Collections.Generic;

namespace ObsaTra.Model.Data {
    public partial class CodeCapKey {
        public List<PouringTransponder> PouringTransponders { get; } = new List<PouringTransponder>();

        public DrinkArticle DrinkArticleDedicated {
            get {
                return CodeCapDedicatedArticle?.DrinkArticle;
            }
        }

        public DrinkArticle GetDrinkArticleKey() {
            return Key?.DrinkArticle;
        }

        public void SetDrinkArticleKey(DrinkArticle drinkArticle) {
            SetCodeCapName(drinkArticle);
        }

        /// <summary>
        /// Copies key, name article and dedicated article (with its drink article), so edits of the
        /// clone leave the original untouched.
        /// </summary>
        public static CodeCapKey Clone(CodeCapKey codeCapKey) {
            if (codeCapKey == null) {
                return null;
            }
            CodeCapKey clone = new CodeCapKey();
            clone.SetCodeCapKey(Key.Clone(codeCapKey.Key));
            DedicatedArticle dedicatedArticle = DedicatedArticle.Clone(codeCapKey.CodeCapDedicatedArticle);
            dedicatedArticle.SetDrinkArticle(DrinkArticle.Clone(codeCapKey.CodeCapDedicatedArticle.DrinkArticle));
            clone.SetCodeCapArticle(dedicatedArticle);
            clone.CodeCapName = DrinkArticle.Clone(codeCapKey.CodeCapName);
            clone.Key.SetDrinkArticle(clone.CodeCapName);
            clone.PouringTransponders.AddRange(codeCapKey.PouringTransponders);
            clone.DeleteMeFlag = codeCapKey.DeleteMeFlag;
            return clone;
        }
    }
}
