/*
 * Limits shared by sites and the Windows service: open, close, receive and send timeouts in
 * seconds, maximum data size, sessions, calls and instances.
 */
namespace Expand.Core.Setting
{
    public interface IServiceSetting : IProxySetting
    {

        int ServiceOpenTimeoutSeconds { get; set; }

        int ServiceCloseTimeoutSeconds { get; set; }

        int ServiceReceiveTimeoutSeconds { get; set; }

        int ServiceSendTimeoutSeconds { get; set; }

        int ServiceMaxDataSize { get; set; }

        int ServiceMaxSessions { get; set; }

        int ServiceMaxCalls { get; set; }

        int ServiceMaxInstances { get; set; }
    }
}
