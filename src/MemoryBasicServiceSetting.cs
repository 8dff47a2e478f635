/*
 * Holds service limits and timeouts in memory, starting from fixed defaults (30-second timeouts,
 * 5000 calls, instances and sessions, 1000000 for data size) that any caller may overwrite;
 * UseWebProxy starts false.
 */
namespace Expand.Core.Setting {
    public class MemoryBasicServiceSetting : IServiceSetting, IProxySetting {
        public int ServiceCloseTimeoutSeconds { get; set; } = 30;
        public int ServiceMaxCalls { get; set; } = 5000;
        public int ServiceMaxDataSize { get; set; } = 1000000;
        public int ServiceMaxInstances { get; set; } = 5000;
        public int ServiceMaxSessions { get; set; } = 5000;
        public int ServiceOpenTimeoutSeconds { get; set; } = 30;
        public int ServiceReceiveTimeoutSeconds { get; set; } = 30;
        public int ServiceSendTimeoutSeconds { get; set; } = 30;
        public bool UseWebProxy { get; set; }
    }
}
