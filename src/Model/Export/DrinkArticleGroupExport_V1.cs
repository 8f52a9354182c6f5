/*
 * Builds an export of one drink article group: the constructor copies the articles into the
 * inherited list and sets a title and row count, while the header, width and row methods describe
 * three columns per article.
 */
using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Export
{
    public class DrinkArticleGroupExport_V1 : SmartProductExport
    {
        public DrinkArticleGroupExport_V1(List<DrinkArticle> drinkArticles, DrinkArticleGroup drinkArticleGroup)
        {
            foreach(DrinkArticle drinkArticle in drinkArticles) 
            {
                smartProducts.Add(drinkArticle);
            }
            // For a group with Id 3 and Name "Cola" the title is the group label followed by " 3,
            // Cola".
            name = Ausgabetexte.FormConnectorEnum_DRINK_ARTICLE_GROUP + " " + drinkArticleGroup.Id + ", " + drinkArticleGroup.Name;
            count = smartProducts.Count;
        }

        internal override string[] GetHeader()
        {
            return new string[] { Ausgabetexte.Identifier, Ausgabetexte.Plu, Ausgabetexte.Description };
        }

        internal override float[] GetHeaderWidths()
        {
            // Relative widths: the description column is twice as wide as each of the other two.
            return new float[] { 1, 1, 2 };
        }

        internal override string[] GetExportData(SmartProduct smartProduct)
        {
            // A product that is not a DrinkArticle gives null here.
            DrinkArticle drinkArticle = smartProduct as DrinkArticle;
            return new string[] { GetString(drinkArticle.Id), GetString(drinkArticle.Plu), drinkArticle.Name };
        }


    }
}
