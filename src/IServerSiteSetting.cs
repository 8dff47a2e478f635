/*
 * One site hosted by the server: two transports and a public address, database location, name and
 * credentials with a read-only ConnectionString, storage path, site code, read-only Guid,
 * auto-start, certificate, email, title and license data, plus inherited service limits and proxy
 * flag.
 */
using System;

namespace Expand.Core.Setting
{
    public interface IServerSiteSetting : IServiceSetting, IProxySetting
    {

        ITransportSetting HttpTransport { get; set; }

        ITransportSetting LiteHttpTransport { get; set; }

        string PublicServerAddress { get; set; }

        string ConnectionString { get; }

        string DatabaseLocation { get; set; }

        string DatabaseName { get; set; }

        string DataStoragePath { get; set; }

        string DatabaseUsername { get; set; }

        string DatabasePassword { get; set; }

        string SiteCode { get; set; }

        Guid Guid { get; }

        bool AutoStart { get; set; }

        ICertificateSetting Certificate { get; set; }

        IEmailSetting Email { get; set; }

        string Title { get; set; }

        string LicenseData { get; set; }
    }
}
