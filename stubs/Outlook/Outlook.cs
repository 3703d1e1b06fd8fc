// Stand-in for Microsoft.Office.Interop.Outlook, which needs Outlook itself and no registry
// serves. Compiled into the program off Windows. Only the members that Form1.Handlers.cs calls
// are here; Send() delivers for real through System.Net.Mail into the pickup folder
// <Documents>/Outbox, so each sent message is an .eml file there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlImportance
    {
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }

    public class Application
    {
        public NameSpace GetNamespace(string type)
        {
            return new NameSpace();
        }

        public object CreateItem(OlItemType itemType)
        {
            return new MailItem();
        }
    }

    public class NameSpace
    {
        /// <summary>The stand-in's profile: the local user, sending from this machine.</summary>
        internal static string CurrentUser => Environment.UserName + "@localhost";

        public void Logon(object profile, object password, object showDialog, object newSession)
        {
        }

        public void Logoff()
        {
        }
    }

    public class Recipient
    {
        public Recipient(string address)
        {
            Address = address;
        }

        public string Address { get; }

        /// <summary>Resolves when the name is a valid mail address.</summary>
        public bool Resolve()
        {
            try
            {
                return new MailAddress(Address).Address == Address;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }

    public class Recipients : List<Recipient>
    {
        public Recipient Add(string name)
        {
            Recipient recipient = new Recipient(name);
            base.Add(recipient);
            return recipient;
        }
    }

    public class MailItem
    {
        public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
        public string Subject { get; set; }
        public string HTMLBody { get; set; }
        public Recipients Recipients { get; } = new Recipients();

        /// <summary>Hands the message to SmtpClient, which writes it into the outbox folder.</summary>
        public void Send()
        {
            string outbox = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Outbox");
            Directory.CreateDirectory(outbox);
            using (MailMessage message = new MailMessage())
            using (SmtpClient client = new SmtpClient())
            {
                message.From = new MailAddress(NameSpace.CurrentUser);
                foreach (Recipient recipient in Recipients)
                {
                    message.To.Add(recipient.Address);
                }
                message.Subject = Subject;
                message.Body = HTMLBody;
                message.IsBodyHtml = true;
                message.Priority = Importance == OlImportance.olImportanceHigh ? MailPriority.High : MailPriority.Normal;
                client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                client.PickupDirectoryLocation = outbox;
                client.Send(message);
            }
        }
    }
}
