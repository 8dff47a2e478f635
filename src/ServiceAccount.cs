/*
 * Account kinds a Windows service can run under; LocalService, being 0, is the default value.
 */
namespace Expand.Core.Setting
{
    public enum ServiceAccount
    {
        LocalService,
        NetworkService,
        LocalSystem,
        User
    }
}
