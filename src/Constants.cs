/*
 * Names passed to the Encrypt and Decrypt extension methods; XmlServerWindowsServiceSetting uses
 * the account one for its service account password.
 */
namespace Expand.Core.Setting
{
    public static class Constants
    {
        public const string STR_ExpandCertificatePassword = "ExpandCertificatePassword";
        public const string STR_ExpandSmtpPassword = "ExpandSmtpPassword";
        public const string STR_ExpandAccountPassword = "ExpandAccountPassword";
    }
}
