using Expand.Extensions;
using System.Security.Cryptography.X509Certificates;

namespace Expand.Core.Setting
{
    /// <summary>
    /// A certificate kept in the server settings file: Data holds the file as Base64 and Password
    /// the encrypted password.
    /// </summary>
    public class XmlCertificateSetting : ICertificateSetting
    {
        string fData;
        string fPassword;

        public string Title
        {
            get
            {
                return CertificateHelper.GetTitle(this);
            }
        }

        public void SetCertificate(string FilePath)
        {
            ICertificateSetting Me = this;
            CertificateHelper.SetCertificate(ref Me, FilePath);
        }

        public void SetCertificate(byte[] CertData)
        {
            ICertificateSetting Me = this;
            CertificateHelper.SetCertificate(ref Me, CertData);
        }

        public X509Certificate2 GetCertificate()
        {
            return CertificateHelper.GetCertificate(this);
        }

        /// <summary>
        /// Not serialized: reading decrypts Password and writing replaces it with the encrypted
        /// value, both keyed by Constants.STR_ExpandCertificatePassword.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string PlainPassword { get => Password.Decrypt(Constants.STR_ExpandCertificatePassword); set => Password = value.Encrypt(Constants.STR_ExpandCertificatePassword); }

        public string Data
        {
            get
            {
                return fData;
            }
            set
            {
                fData = value;
            }
        }

        public string Password
        {
            get
            {
                return fPassword;
            }
            set
            {
                fPassword = value;
            }
        }
    }
}
