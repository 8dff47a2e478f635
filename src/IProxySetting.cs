/*
 * Single web-proxy flag that the client, site and service setting interfaces inherit.
 */
namespace Expand.Core.Setting
{
    public interface IProxySetting
    {
        bool UseWebProxy { get; set; }
    }
}
