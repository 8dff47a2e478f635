/*
 * A titled certificate loaded from a file path or raw bytes and returned as an X509Certificate2,
 * with its data and two password forms.
 */
using System.Security.Cryptography.X509Certificates;

namespace Expand.Core.Setting
{
    public interface ICertificateSetting
    {

        string Title { get; }

        void SetCertificate(string FilePath);

        void SetCertificate(byte[] CertData);

        X509Certificate2 GetCertificate();

        string PlainPassword { get; set; }

        string Data { get; set; }

        string Password { get; set; }
    }
}
