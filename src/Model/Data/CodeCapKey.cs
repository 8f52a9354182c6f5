/*
 * Models a code-cap key. It owns a Key of type CODECAP, a known drink article that names it, and a
 * dedicated article bound to that key. The constructor builds default values in a fixed order,
 * because SetCodeCapArticle and SetCodeCapName both dereference Key, and the name setter also
 * writes into the dedicated article. SetCodeCapKey later swaps in a real key, and the overrides
 * supply display text and value equality.
 */
using DbCrmrzlLib;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace ObsaTra.Model.Data {
    [Serializable]
    public partial class CodeCapKey : SmartProduct, IEquatable<CodeCapKey> {
        private int _id;

        /// <summary>
        /// The setter also writes the value into the inherited database key, so Id and the
        /// persisted key stay in step.
        /// </summary>
        public int Id {
            get {
                return _id;
            }
            set {
                _id = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public Key Key { get; private set; }
        public DrinkArticle CodeCapName { get; private set; }
        public DedicatedArticle CodeCapDedicatedArticle { get; private set; }

        /// <summary>
        /// Key starts with id int.MinValue, sequence number 0 and automatic credit active. The
        /// dedicated article must be set before the name, because SetCodeCapName writes the
        /// dedicated article's drink article name and PLU.
        /// </summary>
        public CodeCapKey() {
            this.Key = new Key(int.MinValue);
            this.Key.Type = KeyTypeEnum.CODECAP;
            this.Key.SequenceNumber = 0;
            this.Key.CreditAutomode = CreditAutomodeEnum.ACTIVE;

            DedicatedArticle article = new DedicatedArticle();
            article.DrinkArticle.SetState(DrinkArticleStateEnum.CODECAP);
            SetCodeCapArticle(article);

            DrinkArticle name = new DrinkArticle();
            name.SetState(DrinkArticleStateEnum.KNOWN);
            SetCodeCapName(name);
        }

        /// <summary>
        /// Replaces Key, copies its Id and ModuleNr, and rebinds the dedicated article to the new
        /// key.
        /// </summary>
        public void SetCodeCapKey (Key key) {
            this.Key = key;
            this.Id = key.Id;
            this.ModuleNr = key.ModuleNr;
            CodeCapDedicatedArticle.SetKey(key);
        }

        /// <summary>
        /// Null input logs a serious error and gives Key a placeholder article named with the
        /// database-error text plus " Missing CodeCap". In that case CodeCapName is left unchanged.
        /// Rejected input is only logged. Accepted input, for example a name of "Cola", becomes
        /// Key's drink article, and the dedicated article is renamed "Cola CodeCap" with PLU
        /// int.MinValue.
        /// </summary>
        public void SetCodeCapName(DrinkArticle codeCapName) {
            if (codeCapName == null) {
                DrinkArticle missingCodeCap = new DrinkArticle();
                missingCodeCap.Name = Ausgabetexte.DbError + " Missing CodeCap";
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "CodeCapKeys: DrinkArticle konnte nicht als CodeCapName eingefügt werden, da er nicht den Status KNOWN hat!", (SmartProduct)codeCapName);
                Key.SetDrinkArticle(missingCodeCap);
            }
            else if (codeCapName.IsDrinkArticle(true)) {
                this.CodeCapName = codeCapName;
                Key.SetDrinkArticle(codeCapName);
                CodeCapDedicatedArticle.DrinkArticle.Plu = int.MinValue;
                CodeCapDedicatedArticle.DrinkArticle.Name = codeCapName.Name + " CodeCap";
            }
            else {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "CodeCapKeys: DrinkArticle konnte nicht als CodeCapName eingefügt werden, da er nicht den Status KNOWN hat!", (SmartProduct)codeCapName);
            }
        }

        /// <summary>
        /// Binds the new article to the current Key, so Key must already be set.
        /// </summary>
        public void SetCodeCapArticle(DedicatedArticle codeCapDedicatedArticle) {
            this.CodeCapDedicatedArticle = codeCapDedicatedArticle;
            CodeCapDedicatedArticle.SetKey(Key);
        }

        /// <summary>
        /// For example, Id 5 gives "codeCapKey 5 " followed by the key's own technical description.
        /// </summary>
        internal override string GetTechnicalDescription() {
            if (Key != null) {
                return "codeCapKey " + this.Id + " " + Key.GetTechnicalDescription();
            }
            else {
                return "codeCapKey " + this.Id;
            }
        }

        internal override string GetTopInfo() {
            if (CodeCapName != null) {
                return CodeCapName.DisplayMember;
            }
            else {
                return Ausgabetexte.UnknownArticle;
            }
        }

        internal override string GetButtonInfo() {
            if (Key != null) {
                return Key.Description;
            }
            else {
                return "CodeCapKey " + this.Id;
            }
        }

        public override bool Equals(object obj) {
            return Equals(obj as CodeCapKey);
        }

        /// <summary>
        /// Needs a matching Id plus equal Key, name and dedicated article, each compared through
        /// its own Equals.
        /// </summary>
        public bool Equals(CodeCapKey other) {
            return other != null &&
                Id == other.Id &&
                Key.Equals(other.Key) &&
                CodeCapName.Equals(other.CodeCapName) &&
                CodeCapDedicatedArticle.Equals(other.CodeCapDedicatedArticle);
        }

        /// <summary>
        /// Combines the same four members with a multiply-add pattern. Key and name are hashed
        /// through DBUtilities.GetHashCodeDBKey.
        /// </summary>
        public override int GetHashCode() {
            var hashCode = 1946896508;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(Key);
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CodeCapName);
            hashCode = hashCode * -1521134295 + CodeCapDedicatedArticle.GetHashCode();
            return hashCode;
        }
    }
}
