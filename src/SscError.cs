using System;
using System.Text;

using ObsaTra.Model;

namespace ObsaTra
{
    public class SscError
    {
        private DateTime myDateTime;

        public MessageType MessageType
        {
            get;
            set;
        }

        public String MessageText
        {
            get;
            set;
        }

        public String MessageTime
        {
            get;
            private set;
        }

        /// <summary>
        /// MessageType is written as its integer value, which CreateFromLogString casts back.
        /// </summary>
        public static String CreateLogString(SscError sscError)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append((int)sscError.MessageType).Append("|").Append(sscError.MessageTime).Append("|").Append(sscError.MessageText);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// The time part is short date, long time, then the millisecond count after a space. So a
        /// message at 7 milliseconds ends its time part with " 7", not " 007".
        /// </summary>
        public static String CreateLogString(MessageType messageType, DateTime messageTime, String messageText)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append((int)messageType).Append("|").Append(messageTime.ToShortDateString() + " " + messageTime.ToLongTimeString()).Append(" " + messageTime.Millisecond).Append("|").Append(messageText);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// A default instance has type UNKNOWN, the current time in short date and short time form,
        /// and the text "No Error".
        /// </summary>
        public SscError()
        {
            myDateTime = DateTime.Now;
            MessageType = MessageType.UNKNOWN;
            MessageTime = myDateTime.ToShortDateString() + " " + myDateTime.ToShortTimeString();
            MessageText = "No Error";
        }

        /// <summary>
        /// MessageTime is left empty here, so the log line has an empty middle field; for example,
        /// a type value of 2 gives "2||" followed by the text.
        /// </summary>
        public SscError(MessageType messageType, String errorMessage)
        {
            MessageTime = "";
            myDateTime = DateTime.MinValue;
            MessageType = messageType;
            MessageText = errorMessage;
        }

        /// <summary>
        /// Copies type and time from the given error but not its text, which becomes "Message
        /// unknown".
        /// </summary>
        public SscError(SscError lastSscError)
        {
            MessageTime = lastSscError.MessageTime;
            myDateTime = lastSscError.myDateTime;
            MessageType = lastSscError.MessageType;
            MessageText = "Message unknown";
        }

        public override String ToString()
        {
            return CreateLogString(this);
        }

        /// <summary>
        /// Only a line that splits into exactly three parts with an integer first part is parsed. A
        /// text containing | splits into more parts. In that case the whole line goes into
        /// MessageText, and the type and time keep their current values.
        /// </summary>
        internal void CreateFromLogString(String logMessage)
        {
            String[] splitted = logMessage.Split(new char[] { '|' });
            if (splitted.Length == 3)
            {
                Int32 value;
                if (Int32.TryParse(splitted[0], out value))
                {
                    MessageType = (MessageType)value;
                    MessageTime = splitted[1];
                    MessageText = splitted[2];
                    return;
                }
            }

            MessageText = logMessage;
        }

    }
}
