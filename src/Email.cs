namespace OFMapp
{
    #region

    using System.Net.Mail;

    using OFMapp.Properties;

    #endregion

    /// <summary>
    ///     Sends the program's error reports.
    /// </summary>
    public static class Email
    {
        #region Public Methods and Operators

        /// <summary>
        /// Mails a report to the address in the settings, through the SMTP server in the settings.
        /// A failure reaches the caller as an exception.
        /// </summary>
        /// <param name="body">
        /// The report.
        /// </param>
        /// <param name="subject">
        /// The subject.
        /// </param>
        public static void sendEmail(string body, string subject)
        {
            using (MailMessage message = new MailMessage(Settings.Default.ErrorReportFrom, Settings.Default.ErrorReportTo, subject, body))
            using (SmtpClient client = new SmtpClient(Settings.Default.SmtpServer, Settings.Default.SmtpPort))
            {
                client.Send(message);
            }
        }

        #endregion
    }
}
