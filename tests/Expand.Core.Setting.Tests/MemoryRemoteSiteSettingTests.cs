/*
 * Saves a remote site with all its fields filled to an XML file and loads it into a new instance.
 * It then checks that the same text still loads when its root element is named
 * MemoryRemoteHostSetting, and that a path with no file throws.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Expand.Core.Setting.Tests {
    public class MemoryRemoteSiteSettingTests {
        private static void AssertSameSite(MemoryRemoteSiteSetting Expected, MemoryRemoteSiteSetting Actual) {
            Assert.Equal(Expected.Title, Actual.Title);
            Assert.Equal(Expected.DbCode, Actual.DbCode);
            Assert.Equal(Expected.Http.Address, Actual.Http.Address);
            Assert.Equal(Expected.Http.Port, Actual.Http.Port);
            Assert.Equal(Expected.LiteHttp.Address, Actual.LiteHttp.Address);
            Assert.Equal(Expected.LiteHttp.Port, Actual.LiteHttp.Port);
            Assert.Equal(Expected.Certificate.Data, Actual.Certificate.Data);
            // Compares the decrypted password with the literal rather than with Expected's
            // encrypted text, so the check holds whatever IV the encryption used.
            Assert.Equal("cert-secret", Actual.Certificate.PlainPassword);
            Assert.Equal(Expected.LastLogon, Actual.LastLogon);
            Assert.Equal(Expected.LastLogonUsername, Actual.LastLogonUsername);
            Assert.Equal(Expected.ServiceMaxCalls, Actual.ServiceMaxCalls);
            Assert.Equal(Expected.ServiceSendTimeoutSeconds, Actual.ServiceSendTimeoutSeconds);
            // Expected was saved with UseWebProxy on, so only true needs checking here.
            Assert.True(Actual.UseWebProxy);
        }

        [Fact]
        public void SaveXmlAndLoadXmlKeepTheSite() {
            var site = new MemoryRemoteSiteSetting {
                Title = "Head office", DbCode = "HQ", LastLogon = new DateTime(2026, 1, 2, 3, 4, 5), LastLogonUsername = "anna",
                ServiceMaxCalls = 12, ServiceSendTimeoutSeconds = 90, UseWebProxy = true
            };
            site.Http.Address = "hq.example.com";
            site.Http.Port = 8080;
            site.LiteHttp.Address = "lite.example.com";
            site.LiteHttp.Port = 8081;
            // Three bytes are not a certificate; only the Base64 text is compared, so the round
            // trip never opens it.
            site.Certificate.Data = Convert.ToBase64String(new byte[] { 1, 2, 3 });
            site.Certificate.PlainPassword = "cert-secret";
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            site.SaveXML(path);

            var loaded = new MemoryRemoteSiteSetting();
            loaded.LoadXML(path);
            AssertSameSite(site, loaded);

            // Renaming every occurrence of the class name in the saved text gives a root element
            // named MemoryRemoteHostSetting, which CreateFromXML must still read into the same
            // site.
            var oldName = File.ReadAllText(path).Replace("MemoryRemoteSiteSetting", "MemoryRemoteHostSetting");
            Assert.Contains("<MemoryRemoteHostSetting", oldName);
            AssertSameSite(site, MemoryRemoteSiteSetting.CreateFromXML(new MemoryStream(Encoding.UTF8.GetBytes(oldName))));

            // A missing file throws FileNotFoundException instead of leaving the defaults in
            // place.
            Assert.Throws<FileNotFoundException>(() => new MemoryRemoteSiteSetting().LoadXML(path + ".missing"));
        }
    }
}
