using System;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// Rules every product key must meet before it is stored.
    /// </summary>
    public class KeyValidator
    {
        public bool IsValid(Key key)
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            Validate(key, sscMessageContainer);
            return !sscMessageContainer.HasError();
        }

        public void Validate(Key key, SscMessageContainer sscMessageContainer)
        {
            if (key == null)
            {
                sscMessageContainer.Add(MessageType.ERROR, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.ProductKey));
                return;
            }
            string location = key.GetTechnicalDescription();

            if (key.Type == KeyTypeEnum.INVALID || key.Type == KeyTypeEnum.NEW_EMPTY || !Enum.IsDefined(typeof(KeyTypeEnum), key.Type))
            {
                sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Util.EnumTranslate(key.Type)));
            }

            int maxDescription = DataLoaderFactory.Instance.GetDataLoader().SscBasicSettings.MaxDescriptionTxtLength;
            if (key.Description != null && key.Description.Length > maxDescription)
            {
                sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.Description + " > " + maxDescription));
            }

            if (key.CanNode != null)
            {
                KeyCtl keyCtl = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl();
                if (key.SequenceNumber == int.MinValue || key.SequenceNumber < DataLoaderFactory.Instance.GetDataLoader().SscBasicSettings.StartKeySequnce || keyCtl.ExceedsMaxSequence(key.SequenceNumber, key))
                {
                    sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.KeySequence + " " + key.SequenceNumber));
                }
                else if (keyCtl.GetKeys(key.CanNode).Any(x => x.SequenceNumber == key.SequenceNumber && x.Id != key.Id))
                {
                    sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.KeySequence + " " + key.SequenceNumber));
                }
            }

            switch (key.Type)
            {
                case KeyTypeEnum.MODULE:
                case KeyTypeEnum.PIECES:
                case KeyTypeEnum.CONTAINER:
                case KeyTypeEnum.POURER:
                case KeyTypeEnum.CODECAP:
                    if (key.DrinkArticle == null)
                    {
                        sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.Article));
                    }
                    break;
            }

            if ((key.Type == KeyTypeEnum.PIECES || key.Type == KeyTypeEnum.CONTAINER) && key.Pieces < 1)
            {
                sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.Count + " " + key.Pieces));
            }

            if (key.Amount < 0)
            {
                sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.Amount + " " + key.Amount));
            }

            if (key.TimeLimitationActive && (!IsTime(key.TimeEnabled) || !IsTime(key.TimeDisabled)))
            {
                sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.Timelimit + " " + key.TimeEnabled + " - " + key.TimeDisabled));
            }

            if (key.DebitPermPauseMs < 0)
            {
                sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, key.DebitPermPauseMs.ToString()));
            }
        }

        private static bool IsTime(string text)
        {
            return !string.IsNullOrWhiteSpace(text) && TimeSpan.TryParse(text, out TimeSpan time) && time >= TimeSpan.Zero && time < TimeSpan.FromDays(1);
        }
    }
}
