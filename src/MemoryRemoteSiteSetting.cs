/*
 * Describes one remote site (certificate, database code, two transport settings, service limits,
 * last logon) and can save and load itself as XML through XmlSerializer. Loading reads the whole
 * text, replaces the name MemoryRemoteHostSetting with MemoryRemoteSiteSetting, deserializes into
 * a separate object and copies that into this instance with Clone. Certificate, Http and LiteHttp
 * are created on first read, so reading them never gives null. The explicit interface members
 * carry XmlIgnore, so XML holds only the concrete-typed properties.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Expand.Core.Setting {
    [Serializable]
    public class MemoryRemoteSiteSetting : IRemoteSiteSetting, IServiceSetting, IProxySetting {
        public MemoryRemoteSiteSetting() { }

        public void SaveXML(string filename) {
            // FileMode.Create replaces an existing file or makes a new one.
            using (var stream = new FileStream(filename, FileMode.Create)) {
                SaveXML(stream);
            }
        }
        public void SaveXML(Stream stream) {
            var serializer = new XmlSerializer(typeof(MemoryRemoteSiteSetting));
            serializer.Serialize(stream, this);
        }
        public void LoadXML(string filename) {
            // FileMode.Open throws if the file does not exist.
            using (var stream = new FileStream(filename, FileMode.Open)) {
                LoadXML(stream);
            }
        }
        /// <summary>
        /// Disposing the StreamReader also closes the given stream, so the caller cannot read it
        /// afterwards.
        /// </summary>
        private void LoadXML(Stream stream) {
            var serializer = new XmlSerializer(typeof(MemoryRemoteSiteSetting));

            string txt;
            using (var sr = new StreamReader(stream)) {
                txt = sr.ReadToEnd();
            }
            // The replacement applies anywhere in the text, not only to element names, so XML
            // written under MemoryRemoteHostSetting deserializes as this type.
            txt = txt.Replace("MemoryRemoteHostSetting", "MemoryRemoteSiteSetting");
            using (var mstr = new MemoryStream()) {
                // Flush pushes the text into the memory stream and Seek rewinds it; without either
                // the serializer would start at the end and find nothing.
                using (var txtw = new StreamWriter(mstr)) {
                    txtw.Write(txt);
                    txtw.Flush();
                    mstr.Seek(0, SeekOrigin.Begin);

                    // If deserialization yields something else, the as cast gives null and Clone
                    // throws when it reads that source.
                    Clone(serializer.Deserialize(mstr) as MemoryRemoteSiteSetting);
                }
            }

        }

        /// <summary>
        /// A file that cannot be opened or parsed throws before the new instance is returned.
        /// </summary>
        private static MemoryRemoteSiteSetting CreateFromXML(string filename) {
            MemoryRemoteSiteSetting Item = new MemoryRemoteSiteSetting();
            Item.LoadXML(filename);
            return Item;
        }
        /// <summary>
        /// The stream is read to its end and closed by LoadXML.
        /// </summary>
        public static MemoryRemoteSiteSetting CreateFromXML(Stream stream) {
            MemoryRemoteSiteSetting Item = new MemoryRemoteSiteSetting();
            Item.LoadXML(stream);
            return Item;
        }

        public MemoryRemoteSiteSetting(IRemoteSiteSetting CloneFrom) {
            Clone(CloneFrom);
        }

        /// <summary>
        /// Copies the certificate Data and its password; Http and LiteHttp become new copies.
        /// The source and its Certificate must not be null.
        /// </summary>
        public void Clone(IRemoteSiteSetting CloneFrom) {
            // Data and Password are copied into this instance's own certificate object, so the two
            // settings never share one certificate instance.
            Certificate.Data = CloneFrom.Certificate.Data;
            Certificate.Password = CloneFrom.Certificate.Password;
            DbCode = CloneFrom.DbCode;
            Http = new MemoryTransportSetting(CloneFrom.Http);
            LiteHttp = new MemoryTransportSetting(CloneFrom.LiteHttp);
            ServiceCloseTimeoutSeconds = CloneFrom.ServiceCloseTimeoutSeconds;
            ServiceMaxCalls = CloneFrom.ServiceMaxCalls;
            ServiceMaxDataSize = CloneFrom.ServiceMaxDataSize;
            ServiceMaxInstances = CloneFrom.ServiceMaxInstances;
            ServiceMaxSessions = CloneFrom.ServiceMaxSessions;
            ServiceOpenTimeoutSeconds = CloneFrom.ServiceOpenTimeoutSeconds;
            ServiceReceiveTimeoutSeconds = CloneFrom.ServiceReceiveTimeoutSeconds;
            ServiceSendTimeoutSeconds = CloneFrom.ServiceSendTimeoutSeconds;
            LastLogon = CloneFrom.LastLogon;
            LastLogonUsername = CloneFrom.LastLogonUsername;
            Title = CloneFrom.Title;
            UseWebProxy = CloneFrom.UseWebProxy;
        }

        /// <summary>
        /// Only a MemoryCertificateSetting is kept; any other implementation becomes null via as,
        /// and the next read of Certificate then creates an empty one.
        /// </summary>
        [XmlIgnore]
        ICertificateSetting IRemoteSiteSetting.Certificate { get => Certificate; set => fCertificate = value as MemoryCertificateSetting; }

        private MemoryCertificateSetting fCertificate;
        public MemoryCertificateSetting Certificate {
            get {
                if (fCertificate == null) fCertificate = new MemoryCertificateSetting();
                return fCertificate;
            }
            set => fCertificate = value;
        }
        private string fTitle;
        public string Title { get => fTitle; set => fTitle = value; }
        private string fDbCode;
        public string DbCode { get => fDbCode; set => fDbCode = value; }

        [XmlIgnore]
        ITransportSetting IRemoteSiteSetting.Http { get => Http; set => Http = value as MemoryTransportSetting; }

        private MemoryTransportSetting fHttp;
        public MemoryTransportSetting Http {
            get {
                if (fHttp == null) fHttp = new MemoryTransportSetting();
                return fHttp;
            }
            set => fHttp = value;
        }

        [XmlIgnore]
        ITransportSetting IRemoteSiteSetting.LiteHttp { get => LiteHttp; set => LiteHttp = value as MemoryTransportSetting; }

        private MemoryTransportSetting fLiteHttp;
        public MemoryTransportSetting LiteHttp
        {
            get {
                if (fLiteHttp == null) fLiteHttp = new MemoryTransportSetting();
                return fLiteHttp;
            }
            set => fLiteHttp = value;
        }

        private string fLastLogonUsername;
        public string LastLogonUsername { get => fLastLogonUsername; set => fLastLogonUsername = value; }

        private DateTime? fLastLogon;
        public DateTime? LastLogon { get => fLastLogon; set => fLastLogon = value; }

        /// <summary>
        /// These match the MemoryBasicServiceSetting defaults; XmlSerializer builds through the
        /// default constructor, so any value missing from the XML keeps its default.
        /// </summary>
        private int fServiceCloseTimeoutSeconds = 30;
        private int fServiceMaxCalls = 5000;
        private int fServiceMaxDataSize = 1000000;
        private int fServiceMaxInstances = 5000;
        private int fServiceMaxSessions = 5000;
        private int fServiceOpenTimeoutSeconds = 30;
        private int fServiceReceiveTimeoutSeconds = 30;
        private int fServiceSendTimeoutSeconds = 30;

        public int ServiceCloseTimeoutSeconds { get => fServiceCloseTimeoutSeconds; set => fServiceCloseTimeoutSeconds = value; }
        public int ServiceMaxCalls { get => fServiceMaxCalls; set => fServiceMaxCalls = value; }
        public int ServiceMaxDataSize { get => fServiceMaxDataSize; set => fServiceMaxDataSize = value; }
        public int ServiceMaxInstances { get => fServiceMaxInstances; set => fServiceMaxInstances = value; }
        public int ServiceMaxSessions { get => fServiceMaxSessions; set => fServiceMaxSessions = value; }
        public int ServiceOpenTimeoutSeconds { get => fServiceOpenTimeoutSeconds; set => fServiceOpenTimeoutSeconds = value; }
        public int ServiceReceiveTimeoutSeconds { get => fServiceReceiveTimeoutSeconds; set => fServiceReceiveTimeoutSeconds = value; }
        public int ServiceSendTimeoutSeconds { get => fServiceSendTimeoutSeconds; set => fServiceSendTimeoutSeconds = value; }
        public bool UseWebProxy { get => fUseWebProxy; set => fUseWebProxy = value; }

        private bool fUseWebProxy = false;
    }
}
