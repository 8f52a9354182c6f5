using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ObsaTra
{
    /// <summary>
    /// Eine Meldung (Typ, Zeit, Ort, Text, Feld). Über Add sammelt sie weitere Meldungen; der Typ ist
    /// dann der schwerste der gesammelten Meldungen.
    /// </summary>
    [Serializable]
    public class SscMessage
    {
        public MessageType MessageType { get; set; }
        public string MessageText { get; set; }
        public string MessageTime { get; set; }
        public string MessageLocation { get; set; }
        public string MessageField { get; set; }

        private readonly List<SscMessage> messages = new List<SscMessage>();

        public SscMessage()
        {
            DateTime now = DateTime.Now;
            MessageType = MessageType.UNKNOWN;
            MessageTime = now.ToShortDateString() + " " + now.ToLongTimeString();
            MessageText = "";
            MessageLocation = "";
            MessageField = "";
        }

        public SscMessage(SscMessage sscMessage) : this()
        {
            if (sscMessage == null) return;
            MessageType = sscMessage.MessageType;
            MessageText = sscMessage.MessageText;
            MessageTime = sscMessage.MessageTime;
            MessageLocation = sscMessage.MessageLocation;
            MessageField = sscMessage.MessageField;
            messages.AddRange(sscMessage.messages);
        }

        public SscMessage(MessageType messageType, string messageText) : this()
        {
            MessageType = messageType;
            MessageText = messageText;
        }

        public SscMessage(MessageType messageType, string messageLocation, string messageText, string messageField) : this(messageType, messageText)
        {
            MessageLocation = messageLocation;
            MessageField = messageField;
        }

        /// <summary>
        /// Liest eine Zeile "type|time|text" der Logdatei (siehe SscError.CreateLogString); passt die
        /// Zeile nicht, wird sie ganz zum Text.
        /// </summary>
        public void CreateFromLogString(string logMessage)
        {
            string[] splitted = logMessage.Split(new char[] { '|' });
            if (splitted.Length == 3)
            {
                int value;
                if (int.TryParse(splitted[0], out value))
                {
                    MessageType = (MessageType)value;
                    MessageTime = splitted[1];
                    MessageText = splitted[2];
                    MessageLocation = "";
                    return;
                }
            }
            MessageText = logMessage;
        }

        public void Add(MessageType messageType, string messageText)
        {
            messages.Add(new SscMessage(messageType, messageText));
            if (messageType > MessageType)
            {
                MessageType = messageType;
            }
            MessageText = string.IsNullOrEmpty(MessageText) ? messageText : MessageText + Environment.NewLine + messageText;
        }

        public bool HasError()
        {
            return MessageType == MessageType.ERROR || MessageType == MessageType.ERROR_SERIOUS;
        }

        /// <summary>
        /// Fehler, Warnungen und Hinweise als Text, eine Meldung je Zeile.
        /// </summary>
        public string GetMessageErrorWarningNotice(bool withType)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (SscMessage sscMessage in GetMessages())
            {
                if (sscMessage.MessageType < MessageType.INFO) continue;
                if (stringBuilder.Length > 0) stringBuilder.AppendLine();
                if (withType) stringBuilder.Append(sscMessage.MessageType.ToString()).Append(": ");
                stringBuilder.Append(sscMessage.MessageText);
            }
            return stringBuilder.ToString();
        }

        private IEnumerable<SscMessage> GetMessages()
        {
            if (messages.Count == 0)
            {
                return new SscMessage[] { this };
            }
            return messages;
        }

        public override string ToString()
        {
            return ((int)MessageType).ToString() + "|" + MessageTime + "|" + (string.IsNullOrEmpty(MessageLocation) ? "" : MessageLocation + " ") + MessageText;
        }
    }
}
