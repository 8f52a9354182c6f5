using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Empfänger einer E-Mail-Aktion (EmailActionEnum), versendet über ein E-Mail-Konto.
    /// </summary>
    [Serializable]
    public class EmailRecipient : SmartProduct, IEquatable<EmailRecipient>
    {
        private int _id;

        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public string Email { get; set; }

        public int EmailAction { get; set; }

        public EmailAccount EmailAccount { get; private set; }

        public string DisplayMember => Email;

        public EmailRecipient() : base()
        {
            ModuleNr = 0;
            Id = int.MinValue;
        }

        public void SetEmailAccount(EmailAccount emailAccount)
        {
            EmailAccount = emailAccount;
        }

        internal override string GetTopInfo()
        {
            return Email ?? "";
        }

        internal override string GetMiddleInfo()
        {
            return Util.EnumTranslate((EmailActionEnum)EmailAction);
        }

        internal void Update(EmailRecipient other)
        {
            Id = other.Id;
            Email = other.Email;
            EmailAction = other.EmailAction;
            SetEmailAccount(other.EmailAccount);
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static EmailRecipient Clone(EmailRecipient emailRecipient)
        {
            if (emailRecipient == null)
                return null;
            EmailRecipient clone = new EmailRecipient();
            clone.Update(emailRecipient);
            clone.ModuleNr = emailRecipient.ModuleNr;
            clone.SscMessageContainer = emailRecipient.SscMessageContainer;
            return clone;
        }

        public bool Equals(EmailRecipient other)
        {
            if (other == null)
                return false;
            return Id == other.Id && Email == other.Email && EmailAction == other.EmailAction
                && (EmailAccount?.Id ?? int.MinValue) == (other.EmailAccount?.Id ?? int.MinValue);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EmailRecipient);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
