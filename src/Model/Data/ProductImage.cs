/*
 * Holds one product image record: an Id mirrored into the inherited database key, a global product
 * id, a cloud timestamp and the image string. Instances are created from an int id, from a DBKey
 * or with no arguments. They are compared either field by field or by database key alone, and are
 * refreshed through UpdateData, which stamps a new cloud time.
 */
using DbCrmrzlLib;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ObsaTra.Model.Data {
    [Serializable]
    public class ProductImage : SmartProduct, IEquatable<ProductImage>, IEquatable<DBKey> {
        private int _id;

        /// <summary>
        /// Setting Id also writes it into the first int part of the database key, so each
        /// constructor that sets Id fixes the key as well.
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

        public int GlobalProdId { get; set; }

        public int CloudTS { get; private set; }

        public string Image { get; set; }


        #region Construktors

        public ProductImage(int id) {
            Id = id;
        }
        /// <summary>
        /// Only Key1's int part is read; any other part of dBKey is not used.
        /// </summary>
        public ProductImage(DBKey dBKey) {
            Id = dBKey.Key1.KeyInt32;
        }
        /// <summary>
        /// The Id setter is not run here, so _id keeps its default of 0.
        /// </summary>
        public ProductImage() {

        }

        #endregion

        #region Equals

        public override bool Equals(object obj) {
            return Equals(obj as ProductImage);
        }

        /// <summary>
        /// All four fields must match; Image is compared by string value.
        /// </summary>
        public bool Equals(ProductImage other) {
            return other != null && Id == other.Id &&
                GlobalProdId == other.GlobalProdId &&
                CloudTS == other.CloudTS &&
                Image == other.Image;
        }

        /// <summary>
        /// Compares only the database key, ignoring GlobalProdId, CloudTS and Image.
        /// </summary>
        public bool Equals(DBKey other) {
            return other != null
                && (this.DBKey.Equals(other));
        }

        /// <summary>
        /// Hashes the same four fields as Equals(ProductImage), so records equal by that method
        /// hash alike. A null Image is handled by the default comparer.
        /// </summary>
        public override int GetHashCode() {
            var hashCode = 1540187194;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + GlobalProdId.GetHashCode();
            hashCode = hashCode * -1521134295 + CloudTS.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Image);
            return hashCode;
        }
        #endregion

        /// <summary>
        /// Copies Id, GlobalProdId and Image but not CloudTS, which is instead set to the current
        /// Unix time converted to int.
        /// </summary>
        public void UpdateData(ProductImage productImage) {
            Id = productImage.Id;
            GlobalProdId = productImage.GlobalProdId;
            SetCloudTS(Convert.ToInt32(DBUtilities.ToUnixTime(DateTime.Now)));
            Image = productImage.Image;
        }

        internal void SetCloudTS(int cloudTS) {
            this.CloudTS = cloudTS;
        }

        /// <summary>
        /// Sorting uses a key built from Id alone.
        /// </summary>
        internal override DBKey GetSortKey() {
            return new DBKey(Id);
        }

        internal override string GetTopInfo() {
            return Id.ToString();
        }
        internal override string GetMiddleInfo() {
            return "";
        }
    }
}
