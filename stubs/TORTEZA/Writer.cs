// Stand-in for the maker's TORTEZA.Writer and SysWriterCommon: the writer plug-in interface, its events and parameters.
using TORTEZA.SysMessagingItems;

namespace TORTEZA.Writer
{
    // Appoint and DistList are the names BatchOSTManager uses for Calendar and ContactGroup.
    public enum ItemType
    {
        Mail,
        Calendar,
        Contact,
        ContactGroup,
        Task,
        Journal,
        StickyNotes,
        RMail,
        Appoint = Calendar,
        DistList = ContactGroup
    }

    public enum Export_Mode { SingleItemPerFile }

    public class ItemInfo
    {
        public ItemType Type { get; set; }
        public string EmlPath { get; set; }
        public string FolderPath { get; set; }
        public string Subject { get; set; }
    }

    public class ExportFileInfo
    {
        public string ChangedFileName { get; set; }
    }

    public class CreateParams
    {
        public GenericMessageItem objGenericMsgItem { get; set; }
        public string TempStorageFolderPath { get; set; }
        public string DestinationFolderPath { get; set; }
        public string DestinationFileNameWithoutExtension { get; set; }
        public string ShortFolderPath { get; set; }
        public string HtmlContent { get; set; }
        public SysWriterCommon.PDFSettings pdfPageDetails { get; set; }
        public bool ShowSubject { get; set; }
        public bool ShowCC { get; set; }
        public bool ShowDate { get; set; }
        public bool ShowImages { get; set; }
        public bool ShowReceiver { get; set; }
        public bool ShowAttachment { get; set; }
        public bool ShowRfcHeaders { get; set; }
        public Export_Mode ExportMode { get; set; }
    }

    public delegate void ExportDriveFull();
    public delegate void ExportFailure(ItemInfo p_objItemInfo);
    public delegate void ExportSuccess(ItemInfo p_objItemInfo);
    public delegate void ExportFileNameChanged(ExportFileInfo p_objFileInfo);

    public interface IWriter
    {
        event ExportDriveFull OnExportDriveFull;
        event ExportFailure OnExportFailure;
        event ExportSuccess OnExportSuccess;
        event ExportFileNameChanged onExportFileNameChanged;

        // false stops writing after the disk filled up.
        bool DiskFullContinue { get; set; }

        bool AddFolder(Folder p_objFolder);
        bool AddItem(Folder p_objFolder, CreateParams p_objParams);
        void Release();
    }
}

// The program writes SysWriterCommon.X without importing anything for it, so it sits in the global namespace.
public static class SysWriterCommon
{
    public enum Mode { Create, Append }

    public class CreateWriterParams
    {
        public string p_strPath { get; set; }
        public Mode objMode { get; set; }
        // Bytes; 0 means no limit.
        public long SizeLimit { get; set; }
        public string OutlooProfileName { get; set; }
    }

    public class PDFSettings
    {
        public string Top_Margin { get; set; }
        public string Left_Margin { get; set; }
        public string Bottom_Margin { get; set; }
        public string Right_Margin { get; set; }
        public string Paper_Size { get; set; }
        public string Paper_Orientation { get; set; }
        public bool MIMEView { get; set; }
    }
}
