using Expand.Extensions;
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace Expand.Core.Setting {
    /// <summary>
    /// Static helpers shared by certificate settings. Data holds the whole certificate file as a
    /// Base64 string.
    /// </summary>
    public class CertificateHelper {
        /// <summary>
        /// Instructs the Setting to pack the File inside
        /// </summary>
        public static void SetCertificate(ref ICertificateSetting Setting, string FilePath) {
            var Info = new FileInfo(FilePath);
            Setting.Data = Info.ToBytes().ToBase64();
        }
        /// <summary>
        /// Instructs the Setting to pack the File inside
        /// </summary>
        public static void SetCertificate(ref ICertificateSetting Setting, byte[] FileData) {
            Setting.Data = FileData.ToBase64();
        }

        /// <summary>
        /// Instructs the Setting to pack the File inside
        /// </summary>
        public static void SetCertifcate(ref ICertificateSetting Setting, string Base64String) {
            // The string is stored unchanged, so it must already be Base64 for GetCertificate to
            // read it.
            Setting.Data = Base64String;
        }

        public static X509Certificate2 GetCertificate(ICertificateSetting Setting) {
            if (string.IsNullOrEmpty(Setting.Data)) return null;
            // Data is decoded from Base64 and opened with the decrypted password. A malformed
            // string or a wrong password throws here.
            return new X509Certificate2(Convert.FromBase64String(Setting.Data), Setting.PlainPassword);
        }

        /// <summary>
        /// Does not throw for a bad certificate: load errors become the title text, and empty Data
        /// gives a fixed placeholder.
        /// </summary>
        public static string GetTitle(ICertificateSetting Setting) {
            if (string.IsNullOrEmpty(Setting.Data)) return "<no certificate>";
            X509Certificate2 cert;
            try {
                cert = Setting.GetCertificate();
            } catch (Exception ex) {
                return $"<Invalid ({ex.Message})>";
            }
            return cert.Subject;
        }
    }
}
