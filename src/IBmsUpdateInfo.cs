/*
 * Current server and client version numbers, a proposed client version and a base download URL,
 * held once per server store.
 */
namespace Expand.Core.Setting
{
    public interface IBmsUpdateInfo
    {
        long ServerCurrentVersion { get; set; }

        long ClientCurrentVersion { get; set; }

        long ProposedClientVersion { get; set; }

        string BaseDownloadUrl { get; set; }
    }
}
