using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// Prüft eine Liste von Getränkeartikeln (Artikeltabelle); die fehlerhaften werden im Container gemeldet.
    /// </summary>
    internal class DrinkArticleValidator
    {
        /// <summary>
        /// Gibt die gültigen Artikel zurück: jeder Artikel erfüllt DrinkArticleCtl.Validate und seine PLU
        /// kommt weder in der Liste noch bei einem anderen gespeicherten Artikel ein zweites Mal vor.
        /// </summary>
        internal List<DrinkArticle> Validate(List<DrinkArticle> drinkArticles, SscMessageContainer sscMessageContainer)
        {
            List<DrinkArticle> valid = new List<DrinkArticle>();
            DrinkArticleCtl drinkArticleCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl();

            Dictionary<int, int> pluCount = drinkArticles
                .Where(x => x != null && x.Plu != Int32.MinValue)
                .GroupBy(x => x.Plu)
                .ToDictionary(g => g.Key, g => g.Count());
            HashSet<int> listIds = new HashSet<int>(drinkArticles.Where(x => x != null).Select(x => x.Id));

            foreach (DrinkArticle drinkArticle in drinkArticles)
            {
                if (drinkArticle == null)
                {
                    continue;
                }
                SscMessage sscMessage = new SscMessage();
                drinkArticleCtl.Validate(drinkArticle, ref sscMessage, false);

                bool doublePlu = drinkArticle.Plu != Int32.MinValue &&
                    (pluCount[drinkArticle.Plu] > 1 ||
                     drinkArticleCtl.GetReservoir().GetSmartProducts().Any(x => x.Plu == drinkArticle.Plu && x.Id != drinkArticle.Id && !listIds.Contains(x.Id)));
                if (doublePlu)
                {
                    sscMessage.Add(MessageType.ERROR, Ausgabetexte.Error_Plu_AlreadyExist + " (" + Ausgabetexte.Plu + " " + drinkArticle.Plu + ")");
                }

                if (sscMessage.HasError())
                {
                    sscMessageContainer.Add(MessageType.ERROR, drinkArticle.DisplayMember, sscMessage.GetMessageErrorWarningNotice(false));
                }
                else
                {
                    valid.Add(drinkArticle);
                }
            }
            return valid;
        }
    }
}
