/*
 * A server name and port for one central location, with an Order number.
 */
namespace Expand.Core.Setting
{
    public interface IServerExpandCentralLocation
    {

        string Server { get; set; }

        int Port { get; set; }

        int Order { get; set; }
    }
}
