/*
 * Checks XmlEmailSetting's validity rule, the text EmailHelper.GetString builds from it, and that
 * the password is kept encrypted and survives copying into a MemoryEmailSetting.
 */
using System;
using Xunit;

namespace Expand.Core.Setting.Tests {
    public class EmailSettingTests {
        private static XmlEmailSetting NewSetting() {
            return new XmlEmailSetting { ServerHostName = "bms-host", SmtpServerAddress = "smtp.example.com", SmtpPort = 587, DefaultSenderEmailAddress = "bms@example.com", SmtpUsername = "mailer" };
        }

        [Fact]
        public void IsValidNeedsServerPortAndSender() {
            // The full setting is valid, and each copy below clears one field to show that field
            // alone makes IsValid false.
            Assert.True(NewSetting().IsValid());
            var noServer = NewSetting();
            noServer.SmtpServerAddress = "";
            var noPort = NewSetting();
            noPort.SmtpPort = 0;
            var noSender = NewSetting();
            noSender.DefaultSenderEmailAddress = null;
            Assert.False(noServer.IsValid());
            Assert.False(noPort.IsValid());
            Assert.False(noSender.IsValid());
        }

        [Fact]
        public void GetStringPutsEachValueOnItsOwnLineAndHidesThePassword() {
            var setting = NewSetting();
            setting.SmtpPlainPassword = "smtp-secret";
            // Splitting on Environment.NewLine gives one entry per line in a fixed order: host,
            // server with port, sender, username, password.
            var lines = EmailHelper.GetString(setting).Split(Environment.NewLine);
            Assert.Equal("Hostname: bms-host", lines[0]);
            Assert.Equal("SMTP Server: smtp.example.com:587", lines[1]);
            Assert.Equal("Default Email: bms@example.com", lines[2]);
            Assert.Equal("Username: mailer", lines[3]);
            // The password line is masked with asterisks instead of showing the clear value.
            Assert.Equal("Password: ********", lines[4]);
        }

        [Fact]
        public void PlainPasswordIsKeptEncryptedAndCarriedIntoAMemoryCopy() {
            var setting = NewSetting();
            setting.SmtpPlainPassword = "smtp-secret";
            Assert.Equal("smtp-secret", setting.SmtpPlainPassword);
            // SmtpPassword holds only the encrypted form, yet the memory copy decrypts to the same
            // clear text, so both classes use the same key.
            Assert.NotEqual("smtp-secret", setting.SmtpPassword);
            Assert.Equal("smtp-secret", new MemoryEmailSetting(setting).SmtpPlainPassword);
        }
    }
}
