/*
 * Server-side store of email, update info, sites and Windows service settings; it is IDisposable,
 * and XmlServerSettingStore implements it over a JSON file.
 */
using System;
using System.Collections.Generic;

namespace Expand.Core.Setting
{
    public interface IServerSettingStore: ISettingStoreBase<IServerSettingStore>, IDisposable
    {

        IEmailSetting Email { get; }

        IBmsUpdateInfo UpdateInfo { get; }

        IList<IServerSiteSetting> Sites { get; }

        IServerWindowsServiceSetting Service { get; }
    }
}
