/*
 * Checks that a certificate can be put into a setting from a file path, from raw bytes or from
 * Base64 text, and can then be opened with the password set beforehand. Title is also checked for
 * an empty setting, a wrong password and bytes that are not a certificate.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Expand.Core.Setting.Tests {
    public class CertificateTests {
        /// <summary>
        /// Builds a 2048-bit RSA self-signed certificate valid from one day before now to one day
        /// after, so it is valid when the test runs, and exports it as a PFX under the given
        /// password.
        /// </summary>
        private static byte[] NewPfx(string Password) {
            using (var key = RSA.Create(2048)) {
                var request = new CertificateRequest("CN=Expand Test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (var cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1))) {
                    return cert.Export(X509ContentType.Pfx, Password);
                }
            }
        }

        [Fact]
        public void CertificateIsSetFromAFileOrBytesAndOpensWithItsPassword() {
            var pfx = NewPfx("cert-secret");
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, pfx);

            // The password is set before SetCertificate is called, so each setting can open its
            // certificate right after it is stored.
            ICertificateSetting fromFile = new MemoryCertificateSetting { PlainPassword = "cert-secret" };
            fromFile.SetCertificate(path);
            ICertificateSetting fromBytes = new XmlCertificateSetting { PlainPassword = "cert-secret" };
            fromBytes.SetCertificate(pfx);
            ICertificateSetting fromBase64 = new XmlCertificateSetting { PlainPassword = "cert-secret" };
            // Covers the Base64 path, which the interface does not offer, by calling
            // CertificateHelper directly.
            CertificateHelper.SetCertifcate(ref fromBase64, Convert.ToBase64String(pfx));

            foreach (var setting in new[] { fromFile, fromBytes, fromBase64 }) {
                Assert.Equal("CN=Expand Test", setting.GetCertificate().Subject);
                Assert.Equal("CN=Expand Test", setting.Title);
            }
        }

        [Fact]
        public void TitleTellsOfAMissingOrInvalidCertificate() {
            var setting = new XmlCertificateSetting();
            // With no data, Title gives a placeholder text and GetCertificate gives null, rather
            // than throwing.
            Assert.Equal("<no certificate>", setting.Title);
            Assert.Null(setting.GetCertificate());

            setting.SetCertificate(NewPfx("cert-secret"));
            // A wrong password gives a Title starting "<Invalid (" instead of an exception, and so
            // do bytes that are not a PFX at all, below.
            setting.PlainPassword = "wrong";
            Assert.StartsWith("<Invalid (", setting.Title);

            setting.PlainPassword = "cert-secret";
            setting.SetCertificate(new byte[] { 1, 2, 3 });
            Assert.StartsWith("<Invalid (", setting.Title);
        }
    }
}
