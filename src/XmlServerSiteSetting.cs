/*
 * Holds one server site's settings in the shape Json.NET writes and reads inside
 * XmlServerSettingStore. Each public property is serialized, and the field initializers and
 * constructor supply the defaults, so a site read from a file keeps these defaults for any value
 * the file lacks. Nested settings (certificate, email and both transports) are created on first
 * read, so their public getters never return null. The explicit IServerSiteSetting members convert
 * between the interface types and the concrete classes the JSON uses.
 */
using System;

namespace Expand.Core.Setting
{
    public class XmlServerSiteSetting : IServerSiteSetting, IServiceSetting, IProxySetting
    {

        /// <summary>
        /// Each new instance gets a fresh Guid. When Json.NET reads a site it runs this constructor
        /// and then the Guid setter, so a stored Guid wins, while an entry without one gets a
        /// different Guid on every load.
        /// </summary>
        public XmlServerSiteSetting()
        {
            Guid = Guid.NewGuid();
        }

        /// <summary>
        /// Fields without an initializer start null, false or empty Guid until set or read from the
        /// file.
        /// </summary>
        XmlCertificateSetting fCertificate;
        string fDatabaseLocation;
        string fDatabaseName;
        string fDatabasePassword;
        string fDatabaseUsername;
        string fDataStoragePath;
        XmlEmailSetting fEmail;
        Guid fGuid;
        XmlTransportSetting fHttpTransport;
        string fLicenseData;
        XmlTransportSetting fLiteHttpTransport;
        string fPublicServerAddress;
        string fSiteCode;
        string fTitle;
        bool fUseWebProxy;

        /// <summary>
        /// Defaults for a new site: it starts automatically, each of the four timeouts is 30, and
        /// calls, instances and sessions are each 5000.
        /// </summary>
        bool fAutoStart = true;
        int fServiceCloseTimeoutSeconds = 30;
        int fServiceMaxCalls = 5000;
        int fServiceMaxDataSize = 1000000;
        int fServiceMaxInstances = 5000;
        int fServiceMaxSessions = 5000;
        int fServiceOpenTimeoutSeconds = 30;
        int fServiceReceiveTimeoutSeconds = 30;
        int fServiceSendTimeoutSeconds = 30;

        public bool AutoStart
        {
            get
            {
                return fAutoStart;
            }
            set
            {
                fAutoStart = value;
            }
        }

        /// <summary>
        /// Computed from the other fields by ServerSiteSettingHelper. It is written to the file on
        /// save, once the database location and name are set, but, having no setter, never read
        /// back.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return ServerSiteSettingHelper.GetConnectionString(this);
            }
        }

        /// <summary>
        /// Json.NET calls this by its ShouldSerialize naming pattern before writing
        /// ConnectionString. Example: DatabaseLocation "db01" with DatabaseName null gives false,
        /// so the property is left out; with both non-empty it is written.
        /// </summary>
        public bool ShouldSerializeConnectionString()
        {
            return !string.IsNullOrEmpty(DatabaseLocation) && !string.IsNullOrEmpty(DatabaseName);
        }

        public string DatabaseLocation
        {
            get
            {
                return fDatabaseLocation;
            }
            set
            {
                fDatabaseLocation = value;
            }
        }

        public string DatabaseName
        {
            get
            {
                return fDatabaseName;
            }
            set
            {
                fDatabaseName = value;
            }
        }

        /// <summary>
        /// Kept and written exactly as assigned; this class offers no plain-password counterpart
        /// for it.
        /// </summary>
        public string DatabasePassword
        {
            get
            {
                return fDatabasePassword;
            }
            set
            {
                fDatabasePassword = value;
            }
        }

        public string DatabaseUsername
        {
            get
            {
                return fDatabaseUsername;
            }
            set
            {
                fDatabaseUsername = value;
            }
        }

        public string DataStoragePath
        {
            get
            {
                return fDataStoragePath;
            }
            set
            {
                fDataStoragePath = value;
            }
        }

        /// <summary>
        /// Assigning null is allowed; the next read then creates a new empty XmlEmailSetting.
        /// </summary>
        public XmlEmailSetting Email
        {
            get
            {
                if (fEmail == null)
                {
                    fEmail = new XmlEmailSetting();
                }
                return fEmail;
            }
            set
            {
                fEmail = value;
            }
        }

        /// <summary>
        /// The interface only reads it; the public setter is what lets Json.NET restore the stored
        /// value after the constructor has set a new one.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return fGuid;
            }
            set
            {
                fGuid = value;
            }
        }

        /// <summary>
        /// Created on first read with a null address and port 0 unless the file or a caller
        /// supplies one; LiteHttpTransport below behaves the same way.
        /// </summary>
        public XmlTransportSetting HttpTransport
        {
            get
            {
                if (fHttpTransport == null)
                {
                    fHttpTransport = new XmlTransportSetting();
                }
                return fHttpTransport;
            }
            set
            {
                fHttpTransport = value;
            }
        }

        public string LicenseData
        {
            get
            {
                return fLicenseData;
            }
            set
            {
                fLicenseData = value;
            }
        }

        public XmlTransportSetting LiteHttpTransport
        {
            get
            {
                if (fLiteHttpTransport == null)
                {
                    fLiteHttpTransport = new XmlTransportSetting();
                }
                return fLiteHttpTransport;
            }
            set
            {
                fLiteHttpTransport = value;
            }
        }

        public string PublicServerAddress
        {
            get
            {
                return fPublicServerAddress;
            }
            set
            {
                fPublicServerAddress = value;
            }
        }

        /// <summary>
        /// The timeouts and limits below are plain fields whose starting values come from the
        /// initializers above.
        /// </summary>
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

        public string SiteCode
        {
            get
            {
                return fSiteCode;
            }
            set
            {
                fSiteCode = value;
            }
        }

        public string Title
        {
            get
            {
                return fTitle;
            }
            set
            {
                fTitle = value;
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

        /// <summary>
        /// Same lazy creation as Email: never null on read, even after null is assigned.
        /// </summary>
        public XmlCertificateSetting Certificate
        {
            get
            {
                if (fCertificate == null)
                {
                    fCertificate = new XmlCertificateSetting();
                }
                return fCertificate;
            }
            set
            {
                fCertificate = value;
            }
        }

        /// <summary>
        /// The getter hands out the concrete object. The setter keeps only XmlCertificateSetting
        /// values: any other ICertificateSetting, or null, leaves the field null, so the next read
        /// returns a new empty certificate setting instead of the assigned one.
        /// </summary>
        ICertificateSetting IServerSiteSetting.Certificate
        {
            get
            {
                return Certificate;
            }
            set
            {
                Certificate = value as XmlCertificateSetting;
            }
        }

        /// <summary>
        /// Same conversion as Certificate: a value that is not an XmlEmailSetting is dropped and a
        /// fresh one appears on the next read.
        /// </summary>
        IEmailSetting IServerSiteSetting.Email
        {
            get
            {
                return Email;
            }
            set
            {
                Email = value as XmlEmailSetting;
            }
        }

        /// <summary>
        /// A non-XmlTransportSetting value is dropped here; to keep its address and port, copy them
        /// in with CloneFrom on the existing HttpTransport instead.
        /// </summary>
        ITransportSetting IServerSiteSetting.HttpTransport
        {
            get
            {
                return HttpTransport;
            }
            set
            {
                HttpTransport = value as XmlTransportSetting;
            }
        }

        /// <summary>
        /// Same conversion as HttpTransport, applied to the LiteHttp endpoint.
        /// </summary>
        ITransportSetting IServerSiteSetting.LiteHttpTransport
        {
            get
            {
                return LiteHttpTransport;
            }
            set
            {
                LiteHttpTransport = value as XmlTransportSetting;
            }
        }
    }
}
