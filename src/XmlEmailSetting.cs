/*
 * Keeps a site's SMTP details as plain fields that are written to the settings file. Code reads
 * and sets the clear password through SmtpPlainPassword, which goes through Decrypt and Encrypt
 * and is itself skipped by JSON. SmtpPassword is the property that actually reaches the file.
 * IsValid hands this object to EmailHelper, which reads the other properties.
 */
using Expand.Extensions;

namespace Expand.Core.Setting
{
    /// <summary>
    /// SMTP details kept in the server settings file. Only the encrypted SmtpPassword is written.
    /// </summary>
    public class XmlEmailSetting : IEmailSetting
    {
        bool fUseTLS;
        bool fUseDefaultSenderAlways;
        string fDefaultSenderEmailAddress;
        string fServerHostName;
        string fSmtpServerAddress;
        /// <summary>
        /// Starts at 0, which per EmailSettingTests makes IsValid return false until a port is set.
        /// </summary>
        int fSmtpPort;
        string fSmtpPassword;
        string fSmtpUsername;

        /// <summary>
        /// Per EmailSettingTests, an empty SmtpServerAddress, a SmtpPort of 0 or a null
        /// DefaultSenderEmailAddress each turn this false, while all three set make it true.
        /// </summary>
        public bool IsValid()
        {
            return EmailHelper.IsValid(this);
        }

        /// <summary>
        /// Not serialized: reading decrypts SmtpPassword and writing replaces it with the encrypted
        /// value, both keyed by Constants.STR_ExpandSmtpPassword.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string SmtpPlainPassword { get => SmtpPassword.Decrypt(Constants.STR_ExpandSmtpPassword); set => SmtpPassword = value.Encrypt(Constants.STR_ExpandSmtpPassword); }

        public bool UseTLS
        {
            get
            {
                return fUseTLS;
            }
            set
            {
                fUseTLS = value;
            }
        }

        public bool UseDefaultSenderAlways
        {
            get
            {
                return fUseDefaultSenderAlways;
            }
            set
            {
                fUseDefaultSenderAlways = value;
            }
        }

        public string DefaultSenderEmailAddress
        {
            get
            {
                return fDefaultSenderEmailAddress;
            }
            set
            {
                fDefaultSenderEmailAddress = value;
            }
        }

        /// <summary>
        /// Per EmailSettingTests, EmailHelper.GetString puts this value on its first line, as
        /// "Hostname: ...".
        /// </summary>
        public string ServerHostName
        {
            get
            {
                return fServerHostName;
            }
            set
            {
                fServerHostName = value;
            }
        }

        public string SmtpServerAddress
        {
            get
            {
                return fSmtpServerAddress;
            }
            set
            {
                fSmtpServerAddress = value;
            }
        }

        public int SmtpPort
        {
            get
            {
                return fSmtpPort;
            }
            set
            {
                fSmtpPort = value;
            }
        }

        /// <summary>
        /// Holds Base64 text with the IV in front of the cipher, as Encrypt writes it. A clear
        /// value assigned here directly is not what SmtpPlainPassword's Decrypt expects to read.
        /// </summary>
        public string SmtpPassword
        {
            get
            {
                return fSmtpPassword;
            }
            set
            {
                fSmtpPassword = value;
            }
        }

        public string SmtpUsername
        {
            get
            {
                return fSmtpUsername;
            }
            set
            {
                fSmtpUsername = value;
            }
        }
    }
}
