/*
 * Windows service settings: account type as enum and as name, username, stored and plain
 * passwords, service name and title, and a notification address, plus inherited limits and proxy
 * flag.
 */
namespace Expand.Core.Setting
{
    public interface IServerWindowsServiceSetting: IServiceSetting, IProxySetting
    {

        string AccountPlainPassword { get; set; }

        string AccountTypeName { get; set; }

        string AccountPassword { get; set; }

        string AccountUsername { get; set; }

        ServiceAccount AccountType { get; set; }

        string ServiceName { get; set; }

        string ServiceTitle { get; set; }

        string NotificationEmailAddress { get; set; }
    }
}
