/*
 * Keeps one hosted site's settings in memory as plain fields, beside four nested settings objects
 * for the two transports, the certificate and e-mail. Each nested getter builds a Memory* instance
 * when its field is null, so callers can write through it at once, as in
 * site.HttpTransport.Address = "http-host", without creating the object first. ConnectionString is
 * not stored but worked out from this object by ServerSiteSettingHelper on every read.
 */
using System;

namespace Expand.Core.Setting {
    /// <summary>
    /// In-memory hosted site. The transports, certificate and e-mail are created on first read, and
    /// each new site gets a fresh Guid.
    /// </summary>
    public class MemoryServerSiteSetting : MemoryBasicServiceSetting, IServerSiteSetting {
        private ITransportSetting fHttpTransport;
        private ITransportSetting fLiteHttpTransport;
        private ICertificateSetting fCertificate;
        private IEmailSetting fEmail;
        private string fPublicServerAddress;
        private string fDatabaseLocation;
        private string fDatabaseName;
        private string fDataStoragePath;
        private string fDatabaseUsername;
        private string fDatabasePassword;
        private string fSiteCode;
        /// <summary>
        /// Set once when the object is built and never changed afterwards, since Guid has no
        /// setter, so two sites created in a row always differ.
        /// </summary>
        private Guid fGuid = Guid.NewGuid();
        /// <summary>
        /// A new site starts with AutoStart on, while all string fields start as null.
        /// </summary>
        private bool fAutoStart = true;
        private string fTitle;
        private string fLicenseData;

        public ITransportSetting HttpTransport {
            get {
                // Assigning null through the setter does not leave the getter returning null: the
                // next read creates a new, empty MemoryTransportSetting, and the old values are
                // lost.
                if (fHttpTransport == null) fHttpTransport = new MemoryTransportSetting();
                return fHttpTransport;
            }
            set => fHttpTransport = value;
        }
        public ITransportSetting LiteHttpTransport {
            get {
                if (fLiteHttpTransport == null) fLiteHttpTransport = new MemoryTransportSetting();
                return fLiteHttpTransport;
            }
            set => fLiteHttpTransport = value;
        }
        public ICertificateSetting Certificate {
            get {
                if (fCertificate == null) fCertificate = new MemoryCertificateSetting();
                return fCertificate;
            }
            set => fCertificate = value;
        }
        public IEmailSetting Email {
            get {
                if (fEmail == null) fEmail = new MemoryEmailSetting();
                return fEmail;
            }
            set => fEmail = value;
        }

        /// <summary>
        /// Nothing is cached, so a change to DatabaseLocation, DatabaseName or the credentials
        /// shows up in the next read.
        /// </summary>
        public string ConnectionString => ServerSiteSettingHelper.GetConnectionString(this);
        public string PublicServerAddress { get => fPublicServerAddress; set => fPublicServerAddress = value; }
        public string DatabaseLocation { get => fDatabaseLocation; set => fDatabaseLocation = value; }
        public string DatabaseName { get => fDatabaseName; set => fDatabaseName = value; }
        public string DataStoragePath { get => fDataStoragePath; set => fDataStoragePath = value; }
        public string DatabaseUsername { get => fDatabaseUsername; set => fDatabaseUsername = value; }
        public string DatabasePassword { get => fDatabasePassword; set => fDatabasePassword = value; }
        public string SiteCode { get => fSiteCode; set => fSiteCode = value; }
        public Guid Guid => fGuid;
        public bool AutoStart { get => fAutoStart; set => fAutoStart = value; }
        public string Title { get => fTitle; set => fTitle = value; }
        public string LicenseData { get => fLicenseData; set => fLicenseData = value; }
    }
}
