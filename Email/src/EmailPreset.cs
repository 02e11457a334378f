/*
 * Holds one email preset's SMTP server, credentials, addresses and message text, which the Email
 * plugin saves and loads field by field.
 */
using System.Net;
using System.Net.Mail;

namespace Email
{
    public class EmailPreset
    {
        public string name;
        public bool selected;
        public string host;
        public int port;
        public bool ssl;
        /// <summary>
        /// Email.exit reads the UserName and Password lengths, so this must be non-null, with
        /// non-null strings, whenever presets are saved.
        /// </summary>
        public NetworkCredential credentials;
        public MailAddress addressFrom;
        public MailAddress addressTo;
        public string subject;
        public string message;
        public bool replaceName;
        public bool replaceExtension;

        /// <summary>
        /// Create a new email preset with default data 
        /// </summary>
        public EmailPreset()
        {
            name = "default";
            selected = false;
            host = "";
            // 25 is the standard SMTP port.
            port = 25;
            ssl = false;
            credentials = new NetworkCredential();
            // Both addresses start as null, and Email.exit reads their Address values, so they
            // must be set before presets are saved.
            addressFrom = null;
            addressTo = null;
            subject = "";
            message = "";
            replaceName = true;
            replaceExtension = true;
        }

        /// <summary>
        /// Create a new email preset with custom data
        /// </summary>
        public EmailPreset(string name, string host, int port, bool ssl, NetworkCredential credentials, MailAddress addressFrom, MailAddress addressTo, string subject, string message, bool replaceName, bool replaceExtension)
        {
            this.name = name;
            // A new preset always starts unselected, so run will not send through it until
            // selected is set.
            this.selected = false;
            this.host = host;
            this.port = port;
            this.ssl = ssl;
            this.credentials = credentials;
            this.addressFrom = addressFrom;
            this.addressTo = addressTo;
            this.subject = subject;
            this.message = message;
            this.replaceName = replaceName;
            this.replaceExtension = replaceExtension;
        }
    }
}
