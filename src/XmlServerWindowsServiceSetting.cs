/*
 * Holds the Windows service settings that XmlServerSettingStore writes to and reads from its JSON
 * file. Every property is a plain field wrapper except AccountPlainPassword, which converts
 * through the Encrypt and Decrypt extension methods so that only AccountPassword reaches the file.
 * Unlike XmlServerSiteSetting, no field has an initializer: each number starts at 0, each string
 * at null, UseWebProxy at false and AccountType at LocalService, the first member of
 * ServiceAccount.
 */
using Expand.Extensions;

namespace Expand.Core.Setting
{
    public class XmlServerWindowsServiceSetting : IServerWindowsServiceSetting, IServiceSetting, IProxySetting
    {
        /// <summary>
        /// Reading runs Decrypt on AccountPassword and writing stores the Encrypt result in
        /// AccountPassword, both with Constants.STR_ExpandAccountPassword; JsonIgnore keeps this
        /// form out of the file, so it is rebuilt from AccountPassword after each load.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string AccountPlainPassword { get => AccountPassword.Decrypt(Constants.STR_ExpandAccountPassword); set => AccountPassword = value.Encrypt(Constants.STR_ExpandAccountPassword); }

        /// <summary>
        /// Backing fields; all start at their type's default, as the class has no constructor or
        /// initializers.
        /// </summary>
        string fAccountTypeName;
        string fAccountPassword;
        string fAccountUsername;
        ServiceAccount fAccountType;
        string fServiceName;
        string fServiceTitle;
        string fNotificationEmailAddress;
        int fServiceOpenTimeoutSeconds;
        int fServiceCloseTimeoutSeconds;
        int fServiceReceiveTimeoutSeconds;
        int fServiceSendTimeoutSeconds;
        int fServiceMaxDataSize;
        int fServiceMaxSessions;
        int fServiceMaxCalls;
        int fServiceMaxInstances;
        bool fUseWebProxy;

        /// <summary>
        /// Stored apart from AccountType; nothing in this class keeps the name and the enum value
        /// in step, so a caller changing one must change the other.
        /// </summary>
        public string AccountTypeName
        {
            get
            {
                return fAccountTypeName;
            }
            set
            {
                fAccountTypeName = value;
            }
        }

        /// <summary>
        /// The form written to the file. AccountPlainPassword's getter runs Decrypt on whatever is
        /// held here, including values assigned directly rather than through its setter.
        /// </summary>
        public string AccountPassword
        {
            get
            {
                return fAccountPassword;
            }
            set
            {
                fAccountPassword = value;
            }
        }

        public string AccountUsername
        {
            get
            {
                return fAccountUsername;
            }
            set
            {
                fAccountUsername = value;
            }
        }

        /// <summary>
        /// Json.NET writes enums as their numeric value by default, so reordering ServiceAccount
        /// members changes what a stored number means; 0 reads back as LocalService.
        /// </summary>
        public ServiceAccount AccountType
        {
            get
            {
                return fAccountType;
            }
            set
            {
                fAccountType = value;
            }
        }

        /// <summary>
        /// Plain text values, null until set or loaded; nothing here checks them.
        /// </summary>
        public string ServiceName
        {
            get
            {
                return fServiceName;
            }
            set
            {
                fServiceName = value;
            }
        }

        public string ServiceTitle
        {
            get
            {
                return fServiceTitle;
            }
            set
            {
                fServiceTitle = value;
            }
        }

        public string NotificationEmailAddress
        {
            get
            {
                return fNotificationEmailAddress;
            }
            set
            {
                fNotificationEmailAddress = value;
            }
        }

        /// <summary>
        /// All timeouts and limits here default to 0, not the 30 and 5000 that XmlServerSiteSetting
        /// starts with, unless the file or a caller sets them.
        /// </summary>
        public int ServiceOpenTimeoutSeconds
        {
            get
            {
                return fServiceOpenTimeoutSeconds;
            }
            set
            {
                fServiceOpenTimeoutSeconds = value;
            }
        }

        public int ServiceCloseTimeoutSeconds
        {
            get
            {
                return fServiceCloseTimeoutSeconds;
            }
            set
            {
                fServiceCloseTimeoutSeconds = value;
            }
        }

        public int ServiceReceiveTimeoutSeconds
        {
            get
            {
                return fServiceReceiveTimeoutSeconds;
            }
            set
            {
                fServiceReceiveTimeoutSeconds = value;
            }
        }

        public int ServiceSendTimeoutSeconds
        {
            get
            {
                return fServiceSendTimeoutSeconds;
            }
            set
            {
                fServiceSendTimeoutSeconds = value;
            }
        }

        public int ServiceMaxDataSize
        {
            get
            {
                return fServiceMaxDataSize;
            }
            set
            {
                fServiceMaxDataSize = value;
            }
        }

        public int ServiceMaxSessions
        {
            get
            {
                return fServiceMaxSessions;
            }
            set
            {
                fServiceMaxSessions = value;
            }
        }

        public int ServiceMaxCalls
        {
            get
            {
                return fServiceMaxCalls;
            }
            set
            {
                fServiceMaxCalls = value;
            }
        }

        public int ServiceMaxInstances
        {
            get
            {
                return fServiceMaxInstances;
            }
            set
            {
                fServiceMaxInstances = value;
            }
        }

        /// <summary>
        /// False unless set or read from the file.
        /// </summary>
        public bool UseWebProxy
        {
            get
            {
                return fUseWebProxy;
            }
            set
            {
                fUseWebProxy = value;
            }
        }
    }
}
