/*
 * Read-only description of one release: notes, version text and number, whether server or client
 * must update, release time, licensing and file size.
 */
using System;

namespace Expand.Core.Setting
{
    public interface IBmsReleaseInfo
    {

        string Notes { get; }

        string Version { get; }

        long VersionNumber { get; }

        bool IsServerUpdateRequired { get; }

        bool IsClientUpdateRequired { get; }

        DateTime ReleasedOn { get; }

        bool IsLicensed { get; }

        long FileSize { get; }
    }
}
