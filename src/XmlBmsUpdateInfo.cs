/*
 * Holds three version numbers as long values and a base download address. Each is a plain field
 * with no checks and no change notice, so 0, a negative number or a null address is kept as given.
 */
namespace Expand.Core.Setting
{
    public class XmlBmsUpdateInfo : IBmsUpdateInfo
    {
        /// <summary>
        /// Every version starts at 0 until it is assigned.
        /// </summary>
        long fServerCurrentVersion;
        long fClientCurrentVersion;
        long fProposedClientVersion;
        string fBaseDownloadUrl;

        public long ServerCurrentVersion
        {
            get
            {
                return fServerCurrentVersion;
            }
            set
            {
                fServerCurrentVersion = value;
            }
        }

        public long ClientCurrentVersion
        {
            get
            {
                return fClientCurrentVersion;
            }
            set
            {
                fClientCurrentVersion = value;
            }
        }

        public long ProposedClientVersion
        {
            get
            {
                return fProposedClientVersion;
            }
            set
            {
                fProposedClientVersion = value;
            }
        }

        public string BaseDownloadUrl
        {
            get
            {
                return fBaseDownloadUrl;
            }
            set
            {
                fBaseDownloadUrl = value;
            }
        }
    }
}
