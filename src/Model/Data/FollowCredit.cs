/*
 * Wraps a drink article with a piece count as a follow-up credit of a program line. Name and Id
 * read through to the article and fall back to an empty string and Int32.MinValue when none is
 * set. Equality and the hash use only the article and Pieces.
 */
using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class FollowCredit : SmartProduct,  IEquatable<FollowCredit>
    {
        public DrinkArticle DrinkArticle { get; set; }
        public int Pieces { get; set; }
        public bool IsNew { get; set; }
        public String Name
        {
            get
            {
                if (this.DrinkArticle != null)
                {
                    return this.DrinkArticle.Name;
                }
                else
                {
                    return "";
                }
            }

        }
        public int Id
        {
            get
            {
                if (this.DrinkArticle != null)
                {
                    return this.DrinkArticle.Id;
                }
                else
                {
                    return Int32.MinValue;
                }
            }

        }

        public override bool Equals(object obj)
        {
            return Equals(obj as FollowCredit);
        }

        /// <summary>
        /// IsNew and inherited members are not compared, so a fresh copy of an existing credit
        /// compares equal to it.
        /// </summary>
        public bool Equals(FollowCredit other)
        {
            return other != null &&
                   EqualityComparer<DrinkArticle>.Default.Equals(this.DrinkArticle, other.DrinkArticle) &&
                   this.Pieces == other.Pieces;
        }

        /// <summary>
        /// Built from the same two fields as Equals, so equal credits always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = -2051556634;
            hashCode = hashCode * -1521134295 + EqualityComparer<DrinkArticle>.Default.GetHashCode(this.DrinkArticle);
            hashCode = hashCode * -1521134295 + Pieces.GetHashCode();
            return hashCode;
        }
    }
}
