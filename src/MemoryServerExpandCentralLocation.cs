/*
 * Holds a server name, port and order as plain pairs, starting at null or zero.
 */
namespace Expand.Core.Setting {
    public class MemoryServerExpandCentralLocation : IServerExpandCentralLocation {
        private string fServer;
        private int fPort;
        private int fOrder;

        public string Server { get => fServer; set => fServer = value; }
        public int Port { get => fPort; set => fPort = value; }
        public int Order { get => fOrder; set => fOrder = value; }
    }
}
