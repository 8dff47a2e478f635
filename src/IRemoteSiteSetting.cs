/*
 * A client's record of a remote site: certificate, title, DbCode, Http and LiteHttp endpoints,
 * last logon user and nullable time, plus inherited service limits and proxy flag.
 */
using System;

namespace Expand.Core.Setting
{
    public interface IRemoteSiteSetting: IServiceSetting, IProxySetting
    {

        ICertificateSetting Certificate { get; set; }

        string Title { get; set; }

        string DbCode { get; set; }

        ITransportSetting Http { get; set; }

        ITransportSetting LiteHttp { get; set; }
        
        string LastLogonUsername { get; set; }

        DateTime? LastLogon { get; set; }

    }
}
