/*
 * Checks the file-backed server store end to end. Loading a path with no file gives an empty store
 * that creates the file on Save, and a file holding JSON null gives no sites. Saved sites, service
 * account and update info load back with the same values, while clear passwords stay out of the
 * file. Reload drops unsaved edits.
 */
using System;
using System.IO;
using Xunit;

namespace Expand.Core.Setting.Tests {
    public class XmlServerSettingStoreTests {
        /// <summary>
        /// A new Guid in each name keeps the tests from sharing a file.
        /// </summary>
        private static string NewPath() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

        private static XmlServerSiteSetting NewSite(string Title) {
            // The SMTP password is set in clear text so the file can later be searched for it; the
            // certificate bytes only need to round-trip.
            var site = new XmlServerSiteSetting { Title = Title, DatabaseLocation = "db-server", DatabaseName = Title, DatabaseUsername = "bms_user", DatabasePassword = "db-secret" };
            site.Email.SmtpServerAddress = "smtp.example.com";
            site.Email.SmtpPlainPassword = "smtp-secret";
            site.Certificate.Data = Convert.ToBase64String(new byte[] { 1, 2, 3 });
            return site;
        }

        [Fact]
        public void LoadOfAMissingPathGivesAnEmptyStoreThatSavesThere() {
            var path = NewPath();
            // No file at the path is not an error: the store is empty and still remembers the
            // path, so Save creates the file there.
            var store = XmlServerSettingStore.Load(path);
            Assert.Empty(store.Sites);
            Assert.Equal(path, store.StoreFilename);
            store.Save();
            Assert.True(File.Exists(path));

            // A new site has no database details yet, and still saves.
            store.Sites.Add(new XmlServerSiteSetting { Title = "New" });
            store.Save();
            Assert.Equal("New", XmlServerSettingStore.Load(path).Sites[0].Title);

            // A file holding only the JSON literal null loads as a store with no sites instead of
            // throwing.
            File.WriteAllText(path, "null");
            Assert.Empty(XmlServerSettingStore.Load(path).Sites);
        }

        [Fact]
        public void SaveLoadAndReloadKeepTheFilesValues() {
            var path = NewPath();
            var store = XmlServerSettingStore.Load(path);
            store.Sites.Add(NewSite("Main"));
            store.Sites.Add(NewSite("Branch"));
            store.Service.AccountUsername = "svc";
            store.Service.AccountPlainPassword = "account-secret";
            store.Service.AccountType = ServiceAccount.User;
            store.UpdateInfo.ServerCurrentVersion = 42;
            store.UpdateInfo.BaseDownloadUrl = "https://updates.example.com/";
            store.Save();

            // The clear SMTP and account passwords must not appear anywhere in the saved text,
            // only their encrypted forms.
            var text = File.ReadAllText(path);
            Assert.DoesNotContain("smtp-secret", text);
            Assert.DoesNotContain("account-secret", text);

            var loaded = XmlServerSettingStore.Load(path);
            Assert.Equal(2, loaded.Sites.Count);
            for (int i = 0; i < 2; i++) {
                var (saved, read) = (store.Sites[i], loaded.Sites[i]);
                // The Guid is written and read back, not made afresh on load, so a site keeps its
                // identity across saves.
                Assert.Equal(saved.Guid, read.Guid);
                Assert.Equal(saved.Title, read.Title);
                Assert.Equal(saved.ConnectionString, read.ConnectionString);
                Assert.Equal(saved.Certificate.Data, read.Certificate.Data);
                Assert.Equal("smtp.example.com", read.Email.SmtpServerAddress);
                Assert.Equal("smtp-secret", read.Email.SmtpPlainPassword);
            }
            Assert.Equal("svc", loaded.Service.AccountUsername);
            Assert.Equal("account-secret", loaded.Service.AccountPlainPassword);
            Assert.Equal(ServiceAccount.User, loaded.Service.AccountType);
            Assert.Equal(42, loaded.UpdateInfo.ServerCurrentVersion);
            Assert.Equal("https://updates.example.com/", loaded.UpdateInfo.BaseDownloadUrl);

            // The edit is not saved, so Reload on the same object reads the file again and the
            // first title returns to Main.
            loaded.Sites[0].Title = "Edited";
            loaded.Reload();
            Assert.Equal(2, loaded.Sites.Count);
            Assert.Equal("Main", loaded.Sites[0].Title);
        }
    }
}
