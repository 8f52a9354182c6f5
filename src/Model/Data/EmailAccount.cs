using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// E-Mail-Konto (SMTP) für den Versand von Abrechnungen und Meldungen; das Standardkonto ist
    /// vorgegeben und in Host, Anmeldung und Benutzer nicht änderbar.
    /// </summary>
    [Serializable]
    public class EmailAccount : SmartProduct, IEquatable<EmailAccount>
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

        public string Host { get; set; }

        public int Port { get; set; }

        public string Auth { get; set; }

        public string User { get; set; }

        public string Sender { get; set; }

        public string Password { get; private set; }

        public bool DefaultAccount { get; set; }

        public string DisplayMember => Host;

        public EmailAccount() : base()
        {
            ModuleNr = 0;
            Id = int.MinValue;
        }

        public void SetPassword(string password)
        {
            Password = password;
        }

        public bool IsDefaultAccount()
        {
            return DefaultAccount;
        }

        internal override string GetTopInfo()
        {
            return Host ?? "";
        }

        internal override string GetMiddleInfo()
        {
            return Sender ?? "";
        }

        internal void Update(EmailAccount other)
        {
            Id = other.Id;
            Host = other.Host;
            Port = other.Port;
            Auth = other.Auth;
            User = other.User;
            Sender = other.Sender;
            Password = other.Password;
            DefaultAccount = other.DefaultAccount;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static EmailAccount Clone(EmailAccount emailAccount)
        {
            if (emailAccount == null)
                return null;
            EmailAccount clone = new EmailAccount();
            clone.Update(emailAccount);
            clone.ModuleNr = emailAccount.ModuleNr;
            clone.SscMessageContainer = emailAccount.SscMessageContainer;
            return clone;
        }

        public bool Equals(EmailAccount other)
        {
            if (other == null)
                return false;
            return Id == other.Id && Host == other.Host && Port == other.Port && Auth == other.Auth
                && User == other.User && Sender == other.Sender && Password == other.Password
                && DefaultAccount == other.DefaultAccount;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EmailAccount);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
