using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ObsaTra
{
    /// <summary>
    /// Liste von Meldungen unter einer Überschrift (Info), z.B. die Prüfergebnisse einer Maske oder
    /// die Meldungen beim Laden eines Datensatzes.
    /// </summary>
    [Serializable]
    public class SscMessageContainer
    {
        public string Info { get; set; }

        public List<SscMessage> Messages { get; private set; }

        public SscMessageContainer() : this("")
        {
        }

        public SscMessageContainer(string info)
        {
            Info = info;
            Messages = new List<SscMessage>();
        }

        public void Add(MessageType messageType, string messageText)
        {
            Messages.Add(new SscMessage(messageType, messageText));
        }

        public void Add(MessageType messageType, string messageLocation, string messageText)
        {
            Messages.Add(new SscMessage(messageType, messageLocation, messageText, ""));
        }

        public void Add(SscMessage sscMessage)
        {
            if (sscMessage != null)
            {
                Messages.Add(sscMessage);
            }
        }

        /// <summary>
        /// Übernimmt die Meldungen eines anderen Containers; mit withLocation erhalten Meldungen ohne
        /// Ort dessen Überschrift als Ort.
        /// </summary>
        public void Add(SscMessageContainer sscMessageContainer, bool withLocation)
        {
            if (sscMessageContainer == null) return;
            foreach (SscMessage sscMessage in sscMessageContainer.Messages)
            {
                if (withLocation && string.IsNullOrEmpty(sscMessage.MessageLocation))
                {
                    sscMessage.MessageLocation = sscMessageContainer.Info;
                }
                Messages.Add(sscMessage);
            }
        }

        public void Clear()
        {
            Messages.Clear();
        }

        public bool HasError()
        {
            return Has(MessageType.ERROR, MessageType.ERROR_SERIOUS);
        }

        public bool HasErrorSerious()
        {
            return Has(MessageType.ERROR_SERIOUS);
        }

        public bool HasWarning()
        {
            return Has(MessageType.WARNING);
        }

        public bool HasErrorOrWarning()
        {
            return Has(MessageType.ERROR, MessageType.ERROR_SERIOUS, MessageType.WARNING);
        }

        public bool HasInfo()
        {
            return Has(MessageType.INFO);
        }

        private bool Has(params MessageType[] messageTypes)
        {
            return Messages.Any(m => messageTypes.Contains(m.MessageType));
        }

        public IEnumerable<SscMessage> GetMessage(MessageType[] messageTypes)
        {
            return Messages.Where(m => messageTypes.Contains(m.MessageType));
        }

        public string GetMessageErrorWarning(bool withLocation, int maxLines = int.MaxValue)
        {
            return GetMessageString(new MessageType[] { MessageType.ERROR_SERIOUS, MessageType.ERROR, MessageType.WARNING }, withLocation, maxLines);
        }

        public string GetMessageInfo()
        {
            return GetMessageString(new MessageType[] { MessageType.INFO }, false, int.MaxValue);
        }

        /// <summary>
        /// Meldungen der gewünschten Typen, eine je Zeile; nach maxLines Zeilen folgt "...".
        /// </summary>
        public string GetMessageString(MessageType[] messageTypes, bool withLocation, int maxLines)
        {
            StringBuilder stringBuilder = new StringBuilder();
            int lines = 0;
            foreach (SscMessage sscMessage in GetMessage(messageTypes))
            {
                if (lines >= maxLines)
                {
                    stringBuilder.AppendLine().Append("...");
                    break;
                }
                if (lines > 0) stringBuilder.AppendLine();
                if (withLocation && !string.IsNullOrEmpty(sscMessage.MessageLocation))
                {
                    stringBuilder.Append(sscMessage.MessageLocation).Append(": ");
                }
                stringBuilder.Append(sscMessage.MessageText);
                lines++;
            }
            return stringBuilder.ToString();
        }
    }
}
