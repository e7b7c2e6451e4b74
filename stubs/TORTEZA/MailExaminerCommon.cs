// Stand-in for the maker's TORTEZA.MailExaminerCommon (item-type filter, folder completion, report settings).
namespace TORTEZA.MailExaminerCommon
{
    public class CheckItemType
    {
        public bool bCkhMail, bCkhCalendar, bCkhTask, bCkhNote, bCkhContact, bCkhDistList, bCkhJournal;
    }

    public class ClsFolderCompletion
    {
        public uint m_uiFolderItemsCnt;
    }

    public enum m_ReportFormat { CSV, PDF }

    // NORMAL is the default: the export and attachment reports never set a type.
    public enum ReportType { NORMAL, FAILURE, NAMECHANGE, DUPLICATE, EXPORTFAILURE }

    public class ReportDetails
    {
        public string m_reportPath;
        public m_ReportFormat m_format;
        public ReportType m_ReportType;
        public string m_Source;
        public string m_Destination;
    }
}
