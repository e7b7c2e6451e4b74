// Stand-in for the maker's TORTEZA.MessagingHelper: MailManipulator writes a mail item out as an EML file (MimeKit).
using System;
using System.IO;
using MimeKit;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.MessagingHelper
{
    public class MailManipulator
    {
        public Mail m_objMail = new Mail();

        // Writes p_objMail to p_strDestEmlPath. Headers of p_strSrcEmlPath that the item does not hold
        // (Received, X-...) are kept; everything the item holds comes from the item.
        public bool convertEmailItemToEml(ref Mail p_objMail, string p_strSrcEmlPath, string p_strDestEmlPath)
        {
            MimeMessage message = !string.IsNullOrEmpty(p_strSrcEmlPath) && File.Exists(p_strSrcEmlPath)
                ? MimeMessage.Load(p_strSrcEmlPath)
                : new MimeMessage();

            message.From.Clear();
            if (!string.IsNullOrEmpty(p_objMail.SenderEmailAddress) || !string.IsNullOrEmpty(p_objMail.SenderName))
                message.From.Add(new MailboxAddress(p_objMail.SenderName ?? "", p_objMail.SenderEmailAddress ?? ""));
            SetAddresses(message.To, p_objMail.To);
            SetAddresses(message.Cc, p_objMail.CC);
            SetAddresses(message.Bcc, p_objMail.BCC);
            message.Subject = p_objMail.Subject ?? "";
            if (p_objMail.SentOn != DateTime.MinValue)
                message.Date = new DateTimeOffset(DateTime.SpecifyKind(p_objMail.SentOn, DateTimeKind.Local));
            if (!string.IsNullOrEmpty(p_objMail.InternetMessageID))
                message.MessageId = p_objMail.InternetMessageID.Trim('<', '>');

            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = p_objMail.Body;
            builder.HtmlBody = p_objMail.HTMLBody;
            foreach (Attachment attachment in p_objMail.Attachments)
            {
                builder.Attachments.Add(string.IsNullOrEmpty(attachment.FileName) ? "attachment" : attachment.FileName,
                    attachment.AsArray ?? new byte[0]);
            }
            message.Body = builder.ToMessageBody();

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(p_strDestEmlPath)));
            message.WriteTo(p_strDestEmlPath);
            p_objMail.m_strEMLFilePath = p_strDestEmlPath;
            return true;
        }

        // Outlook keeps recipients as "a@x.com; Name <b@y.com>"; a name without an address is kept as a name.
        private static void SetAddresses(InternetAddressList p_list, string p_strAddresses)
        {
            p_list.Clear();
            if (string.IsNullOrEmpty(p_strAddresses))
                return;
            foreach (string part in p_strAddresses.Split(';', ','))
            {
                string text = part.Trim();
                if (text.Length == 0)
                    continue;
                MailboxAddress address;
                if (MailboxAddress.TryParse(text, out address))
                    p_list.Add(address);
                else
                    p_list.Add(new MailboxAddress(text, ""));
            }
        }
    }
}
