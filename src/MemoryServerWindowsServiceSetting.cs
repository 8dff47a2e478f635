/*
 * Keeps a service account's settings in memory. The password is stored only in its encrypted form,
 * and AccountPlainPassword converts between that form and clear text on every access. All other
 * values are stored and returned unchanged.
 */
using Expand.Extensions;

namespace Expand.Core.Setting {
    /// <summary>
    /// In-memory service account. AccountPassword holds the encrypted text; AccountPlainPassword
    /// decrypts it on read and encrypts on write.
    /// </summary>
    public class MemoryServerWindowsServiceSetting : MemoryBasicServiceSetting, IServerWindowsServiceSetting {
        /// <summary>
        /// Stored on its own: nothing here keeps this name in step with AccountType.
        /// </summary>
        private string fAccountTypeName;
        private string fAccountPassword;
        private string fAccountUsername;
        private ServiceAccount fAccountType;
        private string fServiceName;
        private string fServiceTitle;
        private string fNotificationEmailAddress;

        /// <summary>
        /// Encrypt picks a new random IV on each call, so writing the same clear password twice
        /// gives two different AccountPassword texts that both decrypt to it; a null on either side
        /// stays null.
        /// </summary>
        public string AccountPlainPassword { get => AccountPassword.Decrypt(Constants.STR_ExpandAccountPassword); set => AccountPassword = value.Encrypt(Constants.STR_ExpandAccountPassword); }
        public string AccountTypeName { get => fAccountTypeName; set => fAccountTypeName = value; }
        public string AccountPassword { get => fAccountPassword; set => fAccountPassword = value; }
        public string AccountUsername { get => fAccountUsername; set => fAccountUsername = value; }
        public ServiceAccount AccountType { get => fAccountType; set => fAccountType = value; }
        public string ServiceName { get => fServiceName; set => fServiceName = value; }
        public string ServiceTitle { get => fServiceTitle; set => fServiceTitle = value; }
        public string NotificationEmailAddress { get => fNotificationEmailAddress; set => fNotificationEmailAddress = value; }
    }
}
