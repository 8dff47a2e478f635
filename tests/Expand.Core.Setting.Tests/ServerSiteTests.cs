/*
 * Checks how a server site builds its connection string and its database file path, that the
 * memory store's Sites list is the same list as DbHosts and how Save changes it, and that both
 * service setting classes keep the account password encrypted.
 */
using System;
using System.IO;
using Xunit;

namespace Expand.Core.Setting.Tests {
    public class ServerSiteTests {
        [Fact]
        public void ConnectionStringCarriesTheDatabaseDetailsAndNeedsLocationAndName() {
            var site = new XmlServerSiteSetting { DatabaseLocation = "db-server", DatabaseName = "Main" };
            Assert.Contains("db-server", site.ConnectionString);
            Assert.Contains("Main", site.ConnectionString);
            // With no username set, the connection string carries no user name; once a username
            // and password are set, both appear in it.
            Assert.DoesNotContain("bms_user", site.ConnectionString);

            site.DatabaseUsername = "bms_user";
            site.DatabasePassword = "secret";
            Assert.Contains("bms_user", site.ConnectionString);
            Assert.Contains("secret", site.ConnectionString);

            // Reading ConnectionString throws InvalidOperationException when either DatabaseName
            // or DatabaseLocation is missing.
            Assert.Throws<InvalidOperationException>(() => new XmlServerSiteSetting { DatabaseName = "Main" }.ConnectionString);
            Assert.Throws<InvalidOperationException>(() => new XmlServerSiteSetting { DatabaseLocation = "db-server" }.ConnectionString);
        }

        [Fact]
        public void DatabaseFilePathIsUnderTheDataStoragePath() {
            var site = new XmlServerSiteSetting { DataStoragePath = Path.Combine("data", "sites"), DatabaseName = "Main" };
            // For storage path data/sites and name Main, the path begins with that folder and ends
            // in Main.bmsdata.
            var path = ServerSiteSettingHelper.GetDatabaseFilePath(site);
            Assert.StartsWith(site.DataStoragePath, path);
            Assert.EndsWith("Main.bmsdata", path);
        }

        [Fact]
        public void MemoryStoreKeepsAddedSitesAndSaveAlignsTheLiteHttpAddress() {
            var store = new MemoryServerSettingStore();
            IServerSettingStore settings = store;
            var site = new MemoryServerSiteSetting();
            site.HttpTransport.Address = "http-host";
            settings.Sites.Add(site);
            // Adding through Sites puts the same object into DbHosts, so the interface list is a
            // view of it, not a copy.
            Assert.Same(site, Assert.Single(store.DbHosts));

            // After Save, the LiteHttp transport takes the HTTP transport's address, though only
            // the HTTP address was set.
            settings.Save();
            Assert.Equal("http-host", store.DbHosts[0].LiteHttpTransport.Address);
        }

        [Fact]
        public void ServiceAccountPasswordIsKeptEncrypted() {
            // Runs the same checks on the XML and the memory class, as both must store only the
            // encrypted form.
            foreach (var service in new IServerWindowsServiceSetting[] { new XmlServerWindowsServiceSetting(), new MemoryServerWindowsServiceSetting() }) {
                service.AccountPlainPassword = "account-secret";
                Assert.Equal("account-secret", service.AccountPlainPassword);
                Assert.NotEqual("account-secret", service.AccountPassword);
            }
        }
    }
}
