/*
 * SMTP sending settings: server address, port, TLS, username with stored and plain password forms,
 * sender defaults and host name, plus an IsValid check left to implementations.
 */
namespace Expand.Core.Setting
{
    public interface IEmailSetting
    {
        bool IsValid();

        string SmtpPlainPassword { get; set; }

        bool UseTLS { get; set; }

        bool UseDefaultSenderAlways { get; set; }

        string DefaultSenderEmailAddress { get; set; }

        string ServerHostName { get; set; }

        string SmtpServerAddress { get; set; }

        int SmtpPort { get; set; }

        string SmtpPassword { get; set; }

        string SmtpUsername { get; set; }
    }
}
