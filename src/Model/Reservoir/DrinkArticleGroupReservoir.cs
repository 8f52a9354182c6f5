using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class DrinkArticleGroupReservoir : SmartReservoir
    {
        private readonly Dictionary<DrinkArticleGroupTypeEnum, DrinkArticleGroup> notAssigned = new Dictionary<DrinkArticleGroupTypeEnum, DrinkArticleGroup>();

        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                myList.Add(smartProduct as DrinkArticleGroup);
            }
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                DrinkArticleGroup drinkArticleGroupAlt = GetSmartProduct(dbKey, true);
                DrinkArticleGroup drinkArticleGroupNew = smartProduct as DrinkArticleGroup;
                if (drinkArticleGroupAlt == null)
                {
                    Add(drinkArticleGroupNew);
                    return;
                }
                if (!ReferenceEquals(drinkArticleGroupAlt, drinkArticleGroupNew))
                {
                    drinkArticleGroupAlt.Update(drinkArticleGroupNew);
                    drinkArticleGroupAlt.DeleteMeFlag = drinkArticleGroupNew.DeleteMeFlag;
                }
            }
        }

        public List<DrinkArticleGroup> GetSmartProducts()
        {
            List<DrinkArticleGroup> drinkArticleGroups = new List<DrinkArticleGroup>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
            {
                drinkArticleGroups.Add(smartProduct as DrinkArticleGroup);
            }
            return drinkArticleGroups;
        }

        /// <summary>
        /// Gruppen einer Art, nach Nummer sortiert; mit withNotAssigned steht die Gruppe "nicht zugeordnet" vorne.
        /// </summary>
        public List<DrinkArticleGroup> GetSmartProducts(DrinkArticleGroupTypeEnum type, bool withNotAssigned = false)
        {
            List<DrinkArticleGroup> result = GetSmartProducts().Where(x => x != null && x.Type == type).OrderBy(x => x.Number).ToList();
            if (withNotAssigned)
            {
                DrinkArticleGroup notAssignedGroup = NotAssigned(type);
                if (!result.Contains(notAssignedGroup))
                {
                    result.Insert(0, notAssignedGroup);
                }
            }
            return result;
        }

        /// <summary>
        /// Die Gruppe "nicht zugeordnet" einer Art: eine gespeicherte, nicht löschbare Gruppe mit der Nummer 0,
        /// sonst ein Platzhalter ohne Datenbankeintrag (immer dieselbe Instanz).
        /// </summary>
        public DrinkArticleGroup NotAssigned(DrinkArticleGroupTypeEnum type)
        {
            DrinkArticleGroup stored = GetSmartProducts().FirstOrDefault(x => x != null && x.Type == type && x.Number == 0 && !x.Deleteable);
            if (stored != null)
            {
                return stored;
            }
            if (!notAssigned.TryGetValue(type, out DrinkArticleGroup placeholder))
            {
                placeholder = new DrinkArticleGroup
                {
                    Number = 0,
                    Name = Ausgabetexte.NotAssigned,
                    Type = type,
                    Deleteable = false
                };
                notAssigned.Add(type, placeholder);
            }
            return placeholder;
        }

        public DrinkArticleGroup GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;

            foreach (SmartProduct sp in myList)
            {
                if (sp.DBKey.Key1.Equals(dBKey.Key1))
                {
                    return sp as DrinkArticleGroup;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "DrinkArticleGroup mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }
    }
}
