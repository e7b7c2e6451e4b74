// Stand-in for the maker's TORTEZA.Reader.Reader2: the reader plug-in interface and its scan parameters.
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.Reader.Reader2
{
    public delegate void ItemFound(object p_item);
    public delegate void FolderItemsCompletion(ClsFolderCompletion p_completion);
    public delegate void ScanComplete();

    public class ObjectFilter
    {
        public CheckItemType ObjChkItemType = new CheckItemType();
    }

    public class GetParams
    {
        public ObjectFilter ObjectFilter = new ObjectFilter();
    }

    public class ScanParams
    {
        public GetParams m_objGetParams = new GetParams();
    }

    public interface IReader2
    {
        event ItemFound OnMailBoxFound;
        event ItemFound OnFolderFound;
        event ItemFound OnMailFound;
        event ItemFound OnCalFound;
        event ItemFound OnContFound;
        event ItemFound OnJrnlFound;
        event ItemFound OnTskFound;
        event ItemFound OnNotesFound;
        event ItemFound OnDistListFound;
        event FolderItemsCompletion OnFolderItemsCompletion;
        event ScanComplete OnScanComplete;

        // Raises OnMailBoxFound once, OnFolderFound for every folder (parents first), then OnScanComplete.
        bool GetFolderHierarchy();

        // Raises the folder's items of the kinds ticked in p_params, then OnFolderItemsCompletion, before returning.
        bool GetFolderItems(GetParams p_params, FolderID p_folderID);

        // Ends a running GetFolderHierarchy / GetFolderItems.
        bool StopProcess();
    }
}
