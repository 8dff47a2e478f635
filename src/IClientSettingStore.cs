/*
 * Client-side store holding a read-only hardware key, email settings, remote hosts and client
 * preferences, with Save, Reload and HasUnsavedChanges from the base.
 */
using System;
using System.Collections.Generic;

namespace Expand.Core.Setting
{
    public interface IClientSettingStore : ISettingStoreBase<IClientSettingStore>
    {

        Guid HardwareKey { get; }

        IEmailSetting Email { get; }

        IList<IRemoteSiteSetting> RemoteHosts { get; }

        IClientSetting Client { get; }
    }
}
