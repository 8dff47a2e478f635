using System.Text;

namespace Expand.Core.Setting {
    public class EmailHelper {
        /// <summary>
        /// Only presence is checked. An empty server or sender address, or port 0, makes the
        /// setting invalid; username and password are optional.
        /// </summary>
        public static bool IsValid(IEmailSetting Setting) {
            if (string.IsNullOrEmpty(Setting.SmtpServerAddress)) return false;
            if (Setting.SmtpPort == 0) return false;
            if (string.IsNullOrEmpty(Setting.DefaultSenderEmailAddress)) return false;
            return true;
        }
        public static string GetString(IEmailSetting Setting) {
            var str = new StringBuilder();
            str.AppendLine("Hostname: {0}");
            str.AppendLine("SMTP Server: {1}:{2}");
            str.AppendLine("Default Email: {3}");
            str.AppendLine("Username: {4}");
            str.AppendLine("Password: {5}");
            // Indexes {0} to {5} must stay in step with the order of the arguments below. The
            // password itself is never shown, only whether one is set.
            return string.Format(str.ToString(),
                Setting.ServerHostName,
                Setting.SmtpServerAddress,
                Setting.SmtpPort,
                Setting.DefaultSenderEmailAddress,
                Setting.SmtpUsername,
                string.IsNullOrEmpty(Setting.SmtpPassword) ? "" : "********");
        }
    }
}
