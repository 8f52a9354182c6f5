/*
 * Binds a drink article to a list of program lines (RctProduct) and keeps the inherited key in
 * step with the article. Setting an article writes its Id into the key, while a null article is
 * logged as a serious error with a stack trace and resets the key to a new one. The display texts
 * come straight from the article, and equality compares the article and the program lines in
 * order.
 */
using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class RcdArticle : SmartProduct, IEquatable<RcdArticle>
    {
        private DrinkArticle _drinkArticle;
        public DrinkArticle DrinkArticle
        {
            get { return this._drinkArticle; }
            private set
            {
                // A null value still replaces the old article rather than being rejected, so
                // DrinkArticle reads null afterwards.
                if (value == null)
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, " In RcdArticle wird für DrinkArticle der Wert null gesetzt!" + new System.Diagnostics.StackTrace().ToString());
                    this._drinkArticle = null;
                    this._dBKey = new DBKey();
                    return;
                }
                else
                {
                    this._drinkArticle = value;
                    // Only the first integer part of the key is updated here, and it follows the
                    // article Id: article 42 gives key part 42.
                    this._dBKey.Key1.KeyInt32 = value.Id;
                    return;
                }
            }
        }

        /// <summary>
        /// Liste mit RcdProducts
        /// Der DrinkArtikel jedes RctProducts wird immer auf <c>DrinkArticle</c>
        /// gesetzt
        /// </summary>
        public List<RctProduct> RcdProducts { get; set; }
        public void SetDrinkArticle(DrinkArticle drinkArticle)
        {
            this.DrinkArticle = drinkArticle;
        }

        /// <summary>
        /// Hinzufügen Program
        /// </summary>
        public void AddNewRcdProduct()
        {
            // The new line is preset as type 6 with no CAN node, automode 1, one piece and a
            // window from 00:00:00 to 23:59:59. It gets Amount 20 with a dedicated amount of 1900,
            // which is the pair RctProduct.GetPortDefaults reports as default 0. RcdProducts must
            // already hold a list.
            RctProduct p = new RctProduct();
            p.Type = 6;
            p.Key.SetCanNode(null);         //Startport=0      
            p.Key.CreditAutomode = (CreditAutomodeEnum)1;

            p.Key.Pieces = 1;        //Anzahl der einzelnen Previewevents
            p.TimeEnabled = "00:00:00";
            p.TimeDisabled = "23:59:59";
            p.DedicatedArticle_Amount = RctProduct.PORT_DEFAULTS_TIMED;
            p.Amount = 20;
            p.IsNew = true;
            p.DeleteMeFlag = false;
            RcdProducts.Add(p);
        }


        public override bool Equals(object obj)
        {
            return Equals(obj as RcdArticle);
        }

        public bool Equals(RcdArticle other)
        {
            bool result = (other != null);
            bool drinkEquals = false;
            bool productCountEqals = false;
            bool productEquals = false;
            if (result)
            {
                drinkEquals = EqualityComparer<DrinkArticle>.Default.Equals(this.DrinkArticle, other.DrinkArticle);
                // Products are compared position by position with RctProduct.Equals, so the same
                // lines in another order are unequal. Both lists must be non-null.
                productCountEqals = this.RcdProducts.Count == other.RcdProducts.Count;
                if (productCountEqals)
                {
                    productEquals = true;
                    for (int i = 0; i < this.RcdProducts.Count; i++)
                    {
                        if (!this.RcdProducts[i].Equals(other.RcdProducts[i]))
                        {
                            productEquals = false;
                            break;
                        }
                    }
                }
            }
            return result && drinkEquals && productCountEqals && productEquals;
        }

        public override int GetHashCode()
        {
            int hashCode = 469649780;
            hashCode = hashCode * -1521134295 + EqualityComparer<DrinkArticle>.Default.GetHashCode(DrinkArticle);
            // Only the product count goes into the hash, which keeps it consistent with Equals
            // because equal articles always have equal counts.
            hashCode = hashCode * -1521134295 + (RcdProducts == null ? 0 : RcdProducts.Count);
            return hashCode;
        }

        internal override string GetTechnicalDescription()
        {
            // These display texts need a DrinkArticle to be set.
            return "RcdArticle (" + this.DrinkArticle.GetTechnicalDescription() + ")";
        }

        internal override string GetTopInfo()
        {
            return this.DrinkArticle.GetTopInfo();
        }
        internal override string GetMiddleInfo()
        {
            return DrinkArticle.GetMiddleInfo();
        }
        internal override string GetButtonInfo()
        {
            return DrinkArticle.GetButtonInfo();
        }
    }
}
