/*
 * Holds SMTP settings, serialized through the DataMember-marked private fields. The password is
 * kept encrypted in SmtpPassword with a fixed key, and SmtpPlainPassword converts on each access.
 * IsValid relies on EmailHelper, which requires a server address, a nonzero port and a default
 * sender.
 */
using Expand.Extensions;
using System;
using System.Runtime.Serialization;

namespace Expand.Core.Setting {
    [Serializable]
    [DataContract]
    public class MemoryEmailSetting : IEmailSetting {
        [DataMember] private string fDefaultSenderEmailAddress;
        [DataMember] private string fServerHostName;
        [DataMember] private string fSmtpServerAddress;
        [DataMember] private int fSmtpPort;
        [DataMember] private string fSmtpPassword;
        [DataMember] private string fSmtpUsername;
        [DataMember] private bool fUseTLS;
        [DataMember] private bool fUseDefaultSenderAlways;

        public MemoryEmailSetting() : base() { }
        /// <summary>
        /// A null source leaves every field at its default. The password is copied through
        /// SmtpPlainPassword, so the source's plain text is decrypted there and encrypted again
        /// here.
        /// </summary>
        public MemoryEmailSetting(IEmailSetting CloneFrom) {
            if (CloneFrom == null) return;
            DefaultSenderEmailAddress = CloneFrom.DefaultSenderEmailAddress;
            ServerHostName = CloneFrom.ServerHostName;
            SmtpPlainPassword = CloneFrom.SmtpPlainPassword;
            SmtpPort = CloneFrom.SmtpPort;
            SmtpServerAddress = CloneFrom.SmtpServerAddress;
            SmtpUsername = CloneFrom.SmtpUsername;
            UseTLS = CloneFrom.UseTLS;
            UseDefaultSenderAlways = CloneFrom.UseDefaultSenderAlways;
        }
        /// <summary>
        /// Returns false if SmtpServerAddress or DefaultSenderEmailAddress is null or empty, or
        /// SmtpPort is 0; for example, an address with port 25 but no default sender gives false.
        /// </summary>
        public bool IsValid() {
            return EmailHelper.IsValid(this);
        }
        /// <summary>
        /// Every read decrypts and every write encrypts, so only the encrypted text is held in
        /// fSmtpPassword.
        /// </summary>
        public string SmtpPlainPassword { get => SmtpPassword.Decrypt("<smtp-password-key>"); set => SmtpPassword = value.Encrypt("<smtp-password-key>"); }
        public string DefaultSenderEmailAddress { get => fDefaultSenderEmailAddress; set => fDefaultSenderEmailAddress = value; }
        public string ServerHostName { get => fServerHostName; set => fServerHostName = value; }
        public string SmtpServerAddress { get => fSmtpServerAddress; set => fSmtpServerAddress = value; }
        public int SmtpPort { get => fSmtpPort; set => fSmtpPort = value; }
        public string SmtpPassword { get => fSmtpPassword; set => fSmtpPassword = value; }
        public string SmtpUsername { get => fSmtpUsername; set => fSmtpUsername = value; }
        public bool UseTLS { get => fUseTLS; set => fUseTLS = value; }
        public bool UseDefaultSenderAlways { get => fUseDefaultSenderAlways; set => fUseDefaultSenderAlways = value; }
    }
}
