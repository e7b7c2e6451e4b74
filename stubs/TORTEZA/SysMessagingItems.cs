// Stand-in for the maker's TORTEZA.SysMessagingItems: mailbox, folder and item classes filled by the reader plug-in.
using System;
using System.Collections.Generic;
using System.IO;

namespace TORTEZA.SysMessagingItems
{
    public enum FolderType { Inbox, Sent, Outbox, Junk, Calendar, Contact, Task, Notes, Journal }

    public enum Status { NotStarted, InProgress, Complete, Waiting, Deferred }

    public class MailboxID
    {
        public string m_strMailboxID;
    }

    public class Mailbox
    {
        public string m_strMailboxName;
        public MailboxID m_objMailboxID = new MailboxID();
    }

    public class FolderID
    {
        public string m_strFolderID;
    }

    public class Folder
    {
        public FolderID m_objFolderID = new FolderID();
        public string m_parentFolderID;
        public string m_strFolderName;
        public string m_strMailboxName;
        // \<mailbox name>\<folder>\<sub>
        public string m_folderPath;
        public FolderType m_FolderType;
        public int FolderItemCount;
    }

    public class MailID
    {
        public string m_strMailID;
        public FolderID m_objFolderID = new FolderID();
    }

    public class Attachment
    {
        public string FileName { get; set; }
        public string DisplayName { get; set; }
        public byte[] AsArray { get; set; }
        public long FileSize { get; set; }
        public DateTime CreationTime { get; set; }
        public bool AttachmentContactPhoto { get; set; }

        // With the leading '.', as Path.GetExtension gives it.
        public string Extension
        {
            get { return string.IsNullOrEmpty(FileName) ? "" : Path.GetExtension(FileName); }
        }
    }

    // Properties hold the item's data (what a store keeps); m_ fields are the reader's bookkeeping.
    public class GenericMessageItem
    {
        public string FolderPath { get; set; }
        public string Subject { get; set; }
        public List<Attachment> Attachments { get; set; } = new List<Attachment>();
    }

    public class Mail : GenericMessageItem
    {
        public MailID m_objMailID = new MailID();
        public string m_strEMLFilePath;

        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public DateTime SentOn { get; set; }
        public DateTime ReceivedDateTime { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string RTFBody { get; set; }
        // 1 plain text, 2 HTML, 3 RTF
        public int BodyFormat { get; set; }
        public string InternetMessageID { get; set; }
        public string TransportMessageHeader { get; set; }

        // WriterManager spells the ID m_objMail_ID.
        public MailID m_objMail_ID
        {
            get { return m_objMailID; }
            set { m_objMailID = value; }
        }

        // WriterManager's dead PDF export reads the folder path under this name.
        public string m_strFolderPath
        {
            get { return FolderPath; }
            set { FolderPath = value; }
        }
    }

    public class AppointmentItem : GenericMessageItem
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Location { get; set; }
        public string Categories { get; set; }
        public string SenderName { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public DateTime ReceivedTime { get; set; }
    }

    public class ContactItem : GenericMessageItem
    {
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FileAs { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public string IMAddress { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessAddress { get; set; }
        public string Location { get; set; }
        public string Categories { get; set; }
        public DateTime Birthday { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public DateTime ReceivedTime { get; set; }

        // WriterManager spells the folder path FoldePath for contacts.
        public string FoldePath
        {
            get { return FolderPath; }
            set { FolderPath = value; }
        }
    }

    public class TaskItem : GenericMessageItem
    {
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public Status Status { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string Categories { get; set; }
        public string Companies { get; set; }
        public string SenderName { get; set; }
        public DateTime ReceivedTime { get; set; }
    }

    public class JournalItem : GenericMessageItem
    {
        public DateTime Start { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string Categories { get; set; }
        public string Companies { get; set; }
        public string EntryID { get; set; }
        public string SenderName { get; set; }
        public DateTime ReceivedTime { get; set; }
    }

    public class NoteItem : GenericMessageItem
    {
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string Categories { get; set; }
        public DateTime CreationTime { get; set; }
        public int Size { get; set; }
    }

    public class DistListEntry
    {
        public string Name { get; set; }
        public string EmailID { get; set; }
    }

    public class DistListItem : GenericMessageItem
    {
        public string DLName { get; set; }
        public List<DistListEntry> Members { get; set; } = new List<DistListEntry>();
    }
}
