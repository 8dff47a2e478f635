// Stands in for DevExpress XPO's MSSqlConnectionProvider, which no registry here serves: builds an
// SQL Server connection string from its arguments.
using System.Data.Common;

namespace DevExpress.Xpo.DB {
    public class MSSqlConnectionProvider {
        public static string GetConnectionString(string server, string database) {
            var builder = new DbConnectionStringBuilder();
            builder["Data Source"] = server;
            builder["Initial Catalog"] = database;
            builder["Integrated Security"] = "SSPI";
            return builder.ConnectionString;
        }

        public static string GetConnectionString(string server, string userId, string password, string database) {
            var builder = new DbConnectionStringBuilder();
            builder["Data Source"] = server;
            builder["User ID"] = userId;
            builder["Password"] = password;
            builder["Initial Catalog"] = database;
            return builder.ConnectionString;
        }
    }
}
