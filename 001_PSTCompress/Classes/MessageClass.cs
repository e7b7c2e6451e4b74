/*
 * Holds application-wide state as public and internal static fields: title and version strings,
 * reader and writer XML names, a temporary folder path, size limits, and a long set of boolean
 * search and filter switches grouped by item kind. Every field is static and writable with no
 * locking, so all code in the process shares one copy, and a value set by one step stays until
 * something else overwrites it. ThreadParams bundles a naming convention, destination folder,
 * export format and convention index into one object filled by its constructor.
 */
using TORTEZA.Reader.Reader2;
using System;
using System.Data;
using System.Windows.Forms;

namespace RalvoVik.Classes
{
    public static class MessageClass
    {
       /// <summary>
       /// strAppTitle and strAppName start with the same text but are separate fields, so assigning
       /// one leaves the other unchanged.
       /// </summary>
       public static string strAppTitle = "PrinoVex PST Compress";
        public static string strAppVersion = "v5.0.0.0";
        public static string strAppName = "PrinoVex PST Compress";
        /// <summary>
        /// ReaderXMLFileName and ReaderXmlFilePath both hold the same bare file name with no folder
        /// part.
        /// </summary>
        public static string ReaderXMLFileName = "Reader.xml";
        public static string ReaderName = "OSTReader";

        public static string WriterXmlFilePath = "Writer.xml";
        public static string WriterXMLTagName = "Writer";
        public static string ReaderXMLTagName = "Reader";
        public static string ReaderXmlFilePath = "Reader.xml";

        /// <summary>
        /// Null until some caller assigns it; whatever is stored here replaces the reader for every
        /// other user of this field.
        /// </summary>
        public static IReader2 TempReaderobject = null;
        public static MainForm m_TempObjMainForm = null;

        /// <summary>
        /// Computed once when the class is first used. The trailing backslash lets callers append a
        /// file name directly. Nothing here creates the folder.
        /// </summary>
        public static string TempPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDTPL\PSTCompress\";

        /// <summary>
        /// Null until assigned, so readers must check before use.
        /// </summary>
        public static DataTable dataTable = null;

        /// <summary>
        /// Both limits start at zero. Nothing here keeps MaxPSTSize within
        /// Max_sizeSupportedByOutlook.
        /// </summary>
        internal static long MaxPSTSize = 0;
        internal static long Max_sizeSupportedByOutlook = 0;

        public static bool FileCheckTypeApply = false;

        internal static int OutlookVersion = 0;
        internal static bool SetMaxPSTFileSize = false;
        internal static bool ExtractAttachmentUpTo = false;
        internal static long AttachmentSizeInMb = 0;


        //search query variables
        internal static bool f_FileSize = false;
        /// <summary>
        /// f_FileSizeUpto and f_FileSizeMore are independent flags, and nothing here stops both
        /// from being true at once.
        /// </summary>
        internal static bool f_FileSizeUpto = false;
        internal static bool f_FileSizeMore = false;

        internal static bool FileType = false;

        /// <summary>
        /// Has no initializer, so it is null, not an empty string, until assigned.
        /// </summary>
        internal static string filesExtensionString;

        /// <summary>
        /// include and exclude are separate switches, and nothing here makes them mutually
        /// exclusive.
        /// </summary>
        internal static bool include = false;
        internal static bool exclude = false;

        //check weather inbox files are advance scanned or not
        internal static bool IsAdvanceScanned = false;

        public static bool IsExportPST = false;

        /// <summary>
        /// Like every flag in this class, these start false, so no property is selected until code
        /// turns it on.
        /// </summary>
        internal static bool To_Property = false;
        internal static bool From_Property = false;
        internal static bool CC_Property = false;
        internal static bool BCC_Property = false;
        internal static bool Body_Property = false;
        internal static bool Transport_Message_Property = false;

        internal static bool Message_ID = false;
        internal static bool Subject = false;
        internal static bool Attachment = false;

        //Contacts Search Query custom properties
        internal static bool OnlyContacts = false;
        internal static bool OnlyGroups = false;
        internal static bool FirstName = false;
        internal static bool LastName = false;
        internal static bool FileAs = false;
        internal static bool CompanyName = false;
        internal static bool EmailID2 = false;
        internal static bool EmailID3 = false;
        internal static bool EmailID = false;
        internal static bool IMAddress = false;
        internal static bool GroupName = false;
        internal static bool GroupMembers = false;
        internal static bool MergeContacts = false;

        //Mails Filteration
        internal static bool Mail = false;
        internal static bool Mail_SenderName = false;
        internal static bool Mail_Subject = false;
        internal static bool Mail_body = false;
        internal static bool Mail_To = false;
        internal static bool Mail_From = false;
        internal static bool Mail_CC = false;
        internal static bool Mail_Attachment = false;
        internal static bool Mail_InternetMsgId = false;
        internal static bool Mail_SendDateTime = false;
        internal static bool Mail_BCC = false;
        //Contact Filteration
        internal static bool Contact = false;
        internal static bool Contact_FullName = false;
        internal static bool Contact_MailAddress = false;
        internal static bool Contact_MobileNo = false;
        internal static bool Contact_JobTitles = false;
        internal static bool Contact_Category = false;
        internal static bool Contact_Company = false;
        internal static bool Contact_BirthDay = false;
        internal static bool Contact_Subject = false;
        internal static bool Contact_BusinessAddress = false;
        internal static bool Contact_HomePhoneNo = false;
        internal static bool Contact_Location = false;
        //Calendar Filteration
        internal static bool Calendar = false;
        internal static bool Calender_Subject = false;
        internal static bool Calender_StartDate = false;
        internal static bool Calender_EndDate = false;
        internal static bool Calender_Attachment = false;
        internal static bool Calender_Categories = false;
        internal static bool Calender_To = false;
        internal static bool Calender_CC = false;
        internal static bool Calender_Bcc = false;
        internal static bool Calender_SenderName = false;
        internal static bool Calender_Location = false;
        //Task Filteration
        internal static bool Task = false;
        internal static bool Task_Subject = false;
        internal static bool Task_StartDate = false;
        internal static bool Task_Body = false;
        internal static bool Task_DueDate = false;
        internal static bool Task_Categories = false;
        internal static bool Task_Companies = false;
        internal static bool Task_status = false;
        internal static bool Task_Attachment = false;
        //Notes Filteration,
        internal static bool Notes = false;
        internal static bool Notes_Body = false;
        internal static bool Notes_Categories = false;
        internal static bool Notes_CreationTime = false;
        internal static bool Notes_Subject = false;
        internal static bool Notes_Size = false;
        //Journals Filteration
        internal static bool Journal = false;
        internal static bool Journal_Subject = false;
        internal static bool Journal_Start = false;
        internal static bool Journal_Attachment = false;
        internal static bool Journal_Body = false;
        internal static bool Journal_Categories = false;
        internal static bool Journal_Companies = false;
        internal static bool Journal_EntryType = false;
    }

    /// <summary>
    /// Carries four settings together as one object, so they can be handed on as a single argument.
    /// </summary>
    public class ThreadParams
    {
        public OperationParam.ExportAs m_ExportAs;
        public string m_strNamingConvention;
        public string m_strDestFoldPath;
        public int m_ConventionIndx;
        /// <summary>
        /// Copies the four arguments into the public fields as given, without checking for null or
        /// an empty path. The fields stay writable afterwards.
        /// </summary>
        public ThreadParams(string p_NamingConvention, string p_DestFolder, OperationParam.ExportAs p_ExportAs, int p_ConventionIndx)
        {
            m_ConventionIndx = p_ConventionIndx;
            m_ExportAs = p_ExportAs;
            m_strNamingConvention = p_NamingConvention;
            m_strDestFoldPath = p_DestFolder;
        }
    }
}
