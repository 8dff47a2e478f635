/*
 * Stores a certificate as Base64 text in Data plus an encrypted password, and leaves parsing,
 * loading and naming to CertificateHelper. PlainPassword encrypts on set and decrypts on get with
 * a fixed key, while Password is the encrypted form.
 */
using Expand.Extensions;
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;

namespace Expand.Core.Setting {
    [Serializable]
    [DataContract]
    public class MemoryCertificateSetting : ICertificateSetting {
        [DataMember] private string fData;
        [DataMember] private string fPassword;

        public MemoryCertificateSetting() : base() { }

        public MemoryCertificateSetting(ICertificateSetting SettingToClone) {
            CloneFrom(SettingToClone);
        }

        /// <summary>
        /// A null source leaves current values as they are; copying Password rather than
        /// PlainPassword moves the encrypted text without decrypting it.
        /// </summary>
        public void CloneFrom(ICertificateSetting Setting) {
            if (Setting == null) return;
            Data = Setting.Data;
            Password = Setting.Password;
        }

        /// <summary>
        /// Computed on every read, so the certificate is parsed again each time.
        /// </summary>
        public string Title => CertificateHelper.GetTitle(this);

        public void SetCertificate(string FilePath) {
            // A ref argument needs a variable, so this is copied to a local that the helper writes
            // Data through.
            ICertificateSetting Me = this;
            CertificateHelper.SetCertificate(ref Me, FilePath);
        }
        public void SetCertificate(byte[] CertData) {
            ICertificateSetting Me = this;
            CertificateHelper.SetCertificate(ref Me, CertData);
        }

        public X509Certificate2 GetCertificate() {
            return CertificateHelper.GetCertificate(this);
        }

        public string PlainPassword { get => Password.Decrypt("<certificate-password-key>"); set => Password = value.Encrypt("<certificate-password-key>"); }
        public string Data { get => fData; set => fData = value; }
        public string Password { get => fPassword; set => fPassword = value; }
    }
}
