/*
 * Holds the versions and a base download address as plain get/set pairs with no checks; versions
 * start at zero and the address at null until assigned.
 */
namespace Expand.Core.Setting {
    public class MemoryBmsUpdateInfo : IBmsUpdateInfo {
        private long fProposedClientVersion;
        private long fClientCurrentVersion;
        private string fBaseDownloadUrl;
        private long fServerCurrentVersion;

        public string BaseDownloadUrl { get => fBaseDownloadUrl; set => fBaseDownloadUrl = value; }
        public long ServerCurrentVersion { get => fServerCurrentVersion; set => fServerCurrentVersion = value; }
        public long ClientCurrentVersion { get => fClientCurrentVersion; set => fClientCurrentVersion = value; }
        public long ProposedClientVersion { get => fProposedClientVersion; set => fProposedClientVersion = value; }
    }
}
