/*
 * Models one program line. Most of its data lives in a Key object, and the properties below read
 * and write through to it, converting types on the way (enum casts, cents to currency text, a
 * zero-based piece count). Alongside the key it keeps a dedicated amount and a list of follow
 * credits, and its delete flag is pushed down to those credits. GetPortDefaults maps three fixed
 * pairs of Amount and dedicated amount to a preset number. Equality compares the key, the
 * dedicated amount and the follow credits in order.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Obsatra Progammzeile Program
    /// </summary>
    [Serializable]
    public class RctProduct : SmartProduct, IEquatable<RctProduct>
    {
        /// <summary>
        /// Counter presets for Amount. Each pairs with the timed value of the same default below:
        /// 20 with 1900, 40 with 3600 and 100 with 4000.
        /// </summary>
        internal const int PORT_DEFAULTS_COUNTER20 = 20;
        internal const int PORT_DEFAULTS_COUNTER40 = 40;
        internal const int PORT_DEFAULTS_COUNTER100 = 100;
        internal const int PORT_DEFAULTS_TIMED = 1900;
        internal const int PORT_DEFAULTS_TIMED40 = 3600;
        internal const int PORT_DEFAULTS_TIMED100 = 4000;

        private bool _DeleteMeFlag;

        public Key Key { get; set; }
        public List<FollowCredit> FollowCredits { get; private set; }
        public bool IsNew { get; set; }

        /// <summary>
        /// zugewiesene Menge in ml 
        /// </summary>
        public int DedicatedArticle_Amount { get; set; }
        public DrinkArticle myParentArticle { get; set; }

        /// <summary>
        /// Property für Serialize/Deserialize HandlerOutletDedicatedArticleAmount,
        /// Umrechnung in Float
        /// </summary>
        public string DedicatedArticle_Amount_Str
        {
            get
            {
                // The integer is divided by 1000 and formatted with the current culture, so 1900
                // becomes "1.9", or "1,9" under a German culture.
                return (Convert.ToSingle(this.DedicatedArticle_Amount) / 1000F).ToString();
            }
            set
            {
                // Parsing uses the current thread culture, the same one the getter formats with,
                // so text written by the getter reads back; "2,5" under a German culture becomes
                // 2500. Convert.ToInt32 rounds the product to the nearest integer.
                float val = float.Parse(value, Thread.CurrentThread.CurrentCulture.NumberFormat);
                this.DedicatedArticle_Amount = Convert.ToInt32(val * 1000F);
            }
        }
        public int Amount
        {
            // Amount is stored in the Key, not in this object, so Equals sees it only through the
            // key comparison.
            get { return this.Key.Amount; }
            set { this.Key.Amount = value; }
        }

        public RctProduct() : base()
        {
            //Anhand des key.startPort==int.MinValue ist zu erkennen ob progammzeile
            //richtig gesetzt wurde
            this.Key = new Key(int.MinValue);
            // The list must exist before DeleteMeFlag is assigned below, because its setter walks
            // the follow credits.
            this.FollowCredits = new List<FollowCredit>();
            this.DeleteMeFlag = false;
            // A new line is not flagged new and starts with Amount 0, so GetPortDefaults reports 3
            // until a preset or an amount is set; AddNewRcdProduct overrides these values.
            this.IsNew = false;
            //default
            this.Amount = 0;
        }

        /// <summary>
        /// Flag zum löschen eines Products
        /// </summary>
        public bool DeleteMeFlag
        {
            get { return this._DeleteMeFlag; }
            set
            {
                this._DeleteMeFlag = value;
                //Folgeprodukt Löschflag setzen
                foreach (FollowCredit fc in this.FollowCredits)
                {
                    // Every follow credit gets the same flag, so marking a line for deletion marks
                    // its credits too. Credits added later by AddFollowCredit start unflagged
                    // regardless.
                    fc.DeleteMeFlag = value;
                }
            }
        }

        /// <summary>
        /// Bei der Eingabe wird der Default 0-2 gesetzt
        /// Beim Lesen ergibt jede andere Kombination Default 3
        /// Port==0=20
        /// Port==1=40
        /// Port==2=100
        /// </summary>
        public int GetPortDefaults
        {
            get
            {
                // Both values must match one pair; a mixed combination such as Amount 40 with 1900
                // returns 3.
                if (this.Amount == PORT_DEFAULTS_COUNTER20 && this.DedicatedArticle_Amount == PORT_DEFAULTS_TIMED)
                {
                    return 0;

                }
                else if (this.Amount == PORT_DEFAULTS_COUNTER40 && this.DedicatedArticle_Amount == PORT_DEFAULTS_TIMED40)
                {
                    return 1;
                }
                else if (this.Amount == PORT_DEFAULTS_COUNTER100 && this.DedicatedArticle_Amount == PORT_DEFAULTS_TIMED100)
                {
                    return 2;
                }
                else
                {
                    return 3;
                }
            }
            set
            {
                // Only 0, 1 and 2 change anything. Writing 3 or any other value leaves Amount and
                // the dedicated amount as they are, so writing back what the getter returned for a
                // custom pair keeps that pair.
                if (value == 0)
                {
                    this.Amount = PORT_DEFAULTS_COUNTER20;
                    this.DedicatedArticle_Amount = PORT_DEFAULTS_TIMED;

                }
                
                if (value == 1)
                {
                    this.Amount = PORT_DEFAULTS_COUNTER40;
                    this.DedicatedArticle_Amount = PORT_DEFAULTS_TIMED40;
                }
                
                if (value == 2)
                {
                    this.Amount = PORT_DEFAULTS_COUNTER100;
                    this.DedicatedArticle_Amount = PORT_DEFAULTS_TIMED100;
                }                
            }

        }

        /// <summary>
        /// Anzahl zusätzlicher Artikel, dient zur Vorschau
        /// </summary>
        public int CountAdditionalArticles { get; set; }

        #region Extended Properties
        public int Id
        {
            get { return this.Key.Id; }
            set { this.Key.Id = value; }
        }
        public CanNode CanNode
        {
            get { return this.Key.CanNode; }
            set { this.Key.SetCanNode(value); }
        }
        public int Type
        {
            get { return (int)this.Key.Type; }
            set { this.Key.Type = (KeyTypeEnum)value; }
        }

        public int SequenceNumber
        {
            get { return this.Key.SequenceNumber; }
            set { this.Key.SequenceNumber = value; }
        }
        public string Price
        {
            // Key.Price is held in cents and shown as currency text. The setter converts the text
            // back to cents and also passes in the current cent value.
            get { return Util.CentToCurrencyString(this.Key.Price, true); }
            set { this.Key.Price = Util.CurrencyStringToCent(value, this.Key.Price); }
        }
        public string Description
        {
            get { return this.Key.Description; }
            set { this.Key.Description = value; }
        }
        public Boolean TimeLimitationActive
        {
            get { return this.Key.TimeLimitationActive; }
            set { this.Key.TimeLimitationActive = value; }
        }
        public string TimeEnabled
        {
            get { return this.Key.TimeEnabled; }
            set { this.Key.TimeEnabled = value; }
        }
        public int _TimeEnabled
        {
            get { return this.Key._TimeEnabled; }
            set { this.Key._TimeEnabled = value; }
        }
        public string TimeDisabled
        {
            get { return this.Key.TimeDisabled; }
            set { this.Key.TimeDisabled = value; }
        }
        public int _TimeDisabled
        {
            get { return this.Key._TimeDisabled; }
            set { this.Key._TimeDisabled = value; }
        }
        public Boolean BreakfastAllowed
        {
            get { return this.Key.BreakfastAllowed; }
            set { this.Key.BreakfastAllowed = value; }
        }
        public Boolean StaffAllowed
        {
            get { return this.Key.StaffAllowed; }
            set { this.Key.StaffAllowed = value; }
        }
        public int Restrictions
        {
            get { return (int)this.Key.Restrictions; }
            set { this.Key.Restrictions = (TastenfreigabeEnum)value; }
        }

        public Boolean Automode
        {
            // Any nonzero automode value reads as true; writing maps true to 1 and false to 0.
            get { return Convert.ToBoolean(this.Key.CreditAutomode); }
            set { this.Key.CreditAutomode = (CreditAutomodeEnum)Convert.ToInt32(value); }
        }

        public DrinkArticle DrinkArticle
        {
            get { return this.Key.DrinkArticle; }
            // The setter is private. Callers go through SetDrinkArticle, which hands the article
            // on to Key.SetDrinkArticle.
            private set { this.Key.SetDrinkArticle(value); }
        }
        public int _Pieces
        {
            // A zero-based view of Key.Pieces: a stored 1, as AddNewRcdProduct sets, reads as 0,
            // and writing 2 stores 3.
            get { return this.Key.Pieces - 1; }
            set { this.Key.Pieces = value + 1; }
        }



        public String DrinkArticle_Name_PLU
        {
            get
            {
                if ((this.Key != null) && (this.Key.DrinkArticle != null))
                {
                    // For example, name "Cola" with PLU 123 gives "Cola   PLU ( 123) ". Without a
                    // key or an article the text is empty.
                    return this.Key.DrinkArticle.Name + "   PLU ( " +
                        this.Key.DrinkArticle.Plu + ") ";
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Name des getränkes
        /// </summary>
        public String DrinkArticle_Name
        {
            get
            {
                if ((this.Key != null) && (this.Key.DrinkArticle != null))
                {
                    return this.Key.DrinkArticle.Name;
                }
                else
                {
                    return "";
                }
            }
        }

        private String BuildShortName(string shortName1, string shhortName2)
        {
            string val = shortName1 + "\n" + shhortName2;
            // Joins both names with a newline, then trims trailing carriage returns and then
            // trailing newlines, so "Cola" with an empty second name gives "Cola" instead of
            // "Cola\n".
            return val.TrimEnd(new Char[] { '\r' }).TrimEnd(new Char[] { '\n' });
        }
        public String DrinkArticle_ShortName
        {
            get
            {
                if ((this.Key != null) && (this.Key.DrinkArticle != null))
                {
                    return BuildShortName(this.Key.DrinkArticle.ShortName1, this.Key.DrinkArticle.ShortName2);
                }
                else
                {
                    return "";
                }
            }
        }
        public String DrinkArticle_Id
        {
            get
            {
                if ((this.Key != null) && (this.Key.DrinkArticle != null))
                {
                    return this.Key.DrinkArticle.Id.ToString();
                }
                else
                {
                    // Falls back to "??" for display, whereas DrinkArticle_Plu falls back to
                    // Int32.MinValue.
                    return "??";
                }
            }

        }
        public int DrinkArticle_Plu
        {
            get
            {
                if ((this.Key != null) && (this.Key.DrinkArticle != null))
                {
                    return this.Key.DrinkArticle.Plu;
                }
                else
                {
                    return Int32.MinValue;
                }
            }
        }
        #endregion Extended Properties
        public void SetDrinkArticle(DrinkArticle drinkArticle)
        {
            this.DrinkArticle = drinkArticle;
        }

        public FollowCredit AddFollowCredit(DrinkArticle drinkArticle)
        {
            return AddFollowCredit(drinkArticle, 1);
        }

        public FollowCredit AddFollowCredit(DrinkArticle drinkArticle, int pieces)
        {
            // The credit is appended at the end, flagged as new and not deleted, and returned so
            // the caller can adjust it further. The one-argument overload uses one piece.
            FollowCredit fc = new FollowCredit();
            fc.DrinkArticle = drinkArticle;
            fc.Pieces = pieces;
            fc.IsNew = true;
            fc.DeleteMeFlag = false;
            this.FollowCredits.Add(fc);
            return fc;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as RctProduct);
        }

        /// <summary>
        /// Program lines are equal only when the key, the dedicated amount and every follow credit
        /// at the same position match. IsNew, DeleteMeFlag, CountAdditionalArticles and
        /// myParentArticle are not compared.
        /// </summary>
        public bool Equals(RctProduct other)
        {
            bool result = (other != null);
            bool keyEquals = false;
            bool productCountEqals = false;
            bool productEquals = false;
            bool dedicatedArticle = false;

            if (result)
            {
                keyEquals = EqualityComparer<Key>.Default.Equals(this.Key, other.Key);
                dedicatedArticle = this.DedicatedArticle_Amount.Equals(other.DedicatedArticle_Amount);

                productCountEqals = this.FollowCredits.Count == other.FollowCredits.Count;
                if (productCountEqals)
                {
                    productEquals = true;
                    for (int i = 0; i < this.FollowCredits.Count; i++)
                    {
                        if (!this.FollowCredits[i].Equals(other.FollowCredits[i]))
                        {
                            productEquals = false;
                            break;
                        }
                    }
                }
            }
            return result && keyEquals && productCountEqals && productEquals && dedicatedArticle;
        }

        public override int GetHashCode()
        {
            // Hashes the same key and dedicated amount as Equals, plus only the follow credit
            // count, so equal lines hash alike without walking the credits.
            int hashCode = 893626178;
            hashCode = hashCode * -1521134123 +
                EqualityComparer<Key>.Default.GetHashCode(this.Key);
            hashCode = hashCode * -1521134123 +
                this.DedicatedArticle_Amount.GetHashCode();
            hashCode = hashCode * -1521134123 +
                this.FollowCredits.Count.GetHashCode();
            return hashCode;
        }
    }
}
