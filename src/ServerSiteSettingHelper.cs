/*
 * Derives a site's local database file path and a SQL Server connection string from its settings,
 * the latter through the XPO MSSqlConnectionProvider.
 */
using System.IO;
using DevExpress.Xpo.DB;

namespace Expand.Core.Setting {
    public class ServerSiteSettingHelper {
        /// <summary>
        /// Gets the full path of the database in the local filesystem.
        /// </summary>
        public static string GetDatabaseFilePath(IServerSiteSetting DbHost) {
            // For DataStoragePath C:\data and DatabaseName Main this gives
            // C:\data\db\Main.bmsdata; the db subfolder uses a fixed backslash.
            return Path.Combine(DbHost.DataStoragePath, @"db\" + DbHost.DatabaseName + ".bmsdata");
        }
        public static string GetConnectionString(IServerSiteSetting DbHost) {
            // The non-short-circuit | evaluates both checks; either value null or empty throws.
            if (string.IsNullOrEmpty(DbHost.DatabaseLocation) | string.IsNullOrEmpty(DbHost.DatabaseName)) {
                throw new System.InvalidOperationException("No Database Name/Server provided");
            }
            // An empty username selects the overload with no user credentials; otherwise username
            // and password are passed.
            if (string.IsNullOrEmpty(DbHost.DatabaseUsername)) {
                return MSSqlConnectionProvider.GetConnectionString(DbHost.DatabaseLocation, DbHost.DatabaseName);
            } else {
                return MSSqlConnectionProvider.GetConnectionString(DbHost.DatabaseLocation,
                    DbHost.DatabaseUsername, DbHost.DatabasePassword, DbHost.DatabaseName);
            }
        }
    }
}
