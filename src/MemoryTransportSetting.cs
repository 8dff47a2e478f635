/*
 * Holds a transport's address and port in memory. A new instance has a null address and port 0
 * until they are set, or until the copy constructor takes both from another ITransportSetting.
 */
using System;

namespace Expand.Core.Setting {
    [Serializable]
    public class MemoryTransportSetting : ITransportSetting {
        private string fAddress;
        private int fPort;

        public MemoryTransportSetting() : base() { }

        /// <summary>
        /// A null source leaves the defaults, as XmlTransportSetting.CloneFrom does.
        /// </summary>
        public MemoryTransportSetting(ITransportSetting CloneFrom) {
            if (CloneFrom == null) return;
            Address = CloneFrom.Address;
            Port = CloneFrom.Port;
        }

        public string Address { get => fAddress; set => fAddress = value; }
        public int Port { get => fPort; set => fPort = value; }
    }
}
