/*
 * An address and port pair for one transport endpoint.
 */
namespace Expand.Core.Setting
{
    public interface ITransportSetting
    {

        string Address { get; set; }

        int Port { get; set; }
    }
}
