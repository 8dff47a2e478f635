/*
 * Describes an available client build: version text, size, download URL, whether the update is
 * required, and a description.
 */
using System;

namespace Expand.Core.Setting
{
    public interface IClientVersionInfo
    {

        string Version { get; set; }

        long FileSize { get; set; }

        string DownloadUrl { get; set; }

        bool RequiredUpdate { get; set; }

        string Description { get; set; }
    }
}
