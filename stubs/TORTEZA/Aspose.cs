// Stand-in for Aspose.Email (commercial): PersonalStorage opens the stand-in PST store; MailMessage loads and saves EML through MimeKit.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;
using MimeKit;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        private FileStream m_stream;

        private PersonalStorage(FileStream p_stream)
        {
            m_stream = p_stream;
        }

        // Opens a stand-in store (UTF-8 XML with a PersonalStorage root) and keeps it open until Dispose.
        public static PersonalStorage FromFile(string path)
        {
            FileStream stream;
            try
            {
                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (IOException ex) when ((ex.HResult & 0xFFFF) == 32 || (ex.HResult & 0xFFFF) == 33)
            {
                // Sharing or lock violation: give the Windows wording on every system.
                throw new IOException("The process cannot access the file '" + path + "' because it is being used by another process.", ex);
            }

            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(stream);
                if (document.DocumentElement == null || document.DocumentElement.Name != "PersonalStorage")
                    throw new XmlException("root element is not PersonalStorage");
                return new PersonalStorage(stream);
            }
            catch (XmlException ex)
            {
                stream.Dispose();
                throw new Exception("The file is not in PST format: " + path, ex);
            }
        }

        public void Dispose()
        {
            if (m_stream != null)
            {
                m_stream.Dispose();
                m_stream = null;
            }
        }
    }
}

namespace Aspose.Email
{
    public class MailMessage
    {
        private readonly MimeMessage m_message;

        // The text/plain part; null when the message has none.
        private string m_strBody;

        private MailMessage(MimeMessage p_message)
        {
            m_message = p_message;
            m_strBody = p_message.TextBody;
            HtmlBody = p_message.HtmlBody ?? "";
        }

        public string Subject
        {
            get { return m_message.Subject ?? ""; }
            set { m_message.Subject = value; }
        }

        // As Aspose documents it: the text/plain part when there is one, otherwise the text of HtmlBody without markup.
        public string Body
        {
            get { return m_strBody ?? HtmlText(HtmlBody); }
            set { m_strBody = value; }
        }

        private static string HtmlText(string p_strHtml)
        {
            if (string.IsNullOrEmpty(p_strHtml))
                return "";
            string text = Regex.Replace(p_strHtml, @"<(br|/p|/div|/tr|/h[1-6]|/li)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, "<[^>]*>", "");
            return WebUtility.HtmlDecode(text).Trim();
        }

        public string HtmlBody { get; set; }

        public static MailMessage Load(string path)
        {
            return new MailMessage(MimeMessage.Load(path));
        }

        // Writes the message with the current bodies; attachments are kept.
        public void Save(string path)
        {
            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = string.IsNullOrEmpty(m_strBody) ? null : m_strBody;
            builder.HtmlBody = string.IsNullOrEmpty(HtmlBody) ? null : HtmlBody;
            foreach (MimeEntity attachment in m_message.Attachments)
                builder.Attachments.Add(attachment);
            m_message.Body = builder.ToMessageBody();
            m_message.WriteTo(path);
        }
    }
}
