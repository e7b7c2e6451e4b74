// Stand-in for the maker's PST reader plug-in: reads a stand-in PST store (XML) into the TORTEZA item classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Logger;
using StandInPst;
using TORTEZA.MailExaminerCommon;
using TORTEZA.MessagingHelper;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;

namespace PstReader
{
    public class StorageReader : IReader2
    {
        private class FolderEntry
        {
            public Folder Folder;
            public XElement Element;
        }

        private readonly ExceptionLogger m_log = new ExceptionLogger("StorageReader");
        private readonly string m_strSrcPath;
        private readonly string m_strTempFolder;
        private readonly Mailbox m_objMailbox = new Mailbox();
        // In document order, so parents come before their sub-folders.
        private readonly List<FolderEntry> m_folders = new List<FolderEntry>();
        private readonly Dictionary<string, FolderEntry> m_foldersByID = new Dictionary<string, FolderEntry>();
        private volatile bool m_bStop;

        public event ItemFound OnMailBoxFound;
        public event ItemFound OnFolderFound;
        public event ItemFound OnMailFound;
        public event ItemFound OnCalFound;
        public event ItemFound OnContFound;
        public event ItemFound OnJrnlFound;
        public event ItemFound OnTskFound;
        public event ItemFound OnNotesFound;
        public event ItemFound OnDistListFound;
        public event FolderItemsCompletion OnFolderItemsCompletion;
        public event ScanComplete OnScanComplete;

        // p_TempFolder receives each mail's temporary EML file.
        public StorageReader(string p_SrcPath, string p_TempFolder)
        {
            m_strSrcPath = p_SrcPath;
            m_strTempFolder = string.IsNullOrEmpty(p_TempFolder) ? Path.GetTempPath() : p_TempFolder;

            XDocument document;
            try
            {
                using (FileStream stream = new FileStream(p_SrcPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    document = XDocument.Load(stream);
            }
            catch (XmlException ex)
            {
                // A binary PST file is not XML, so loading it fails and ends here; this stub opens
                // only its own XML store, unlike a real PST reader.
                throw new InvalidDataException("The file is not in PST format: " + p_SrcPath, ex);
            }
            if (document.Root == null || document.Root.Name.LocalName != StoreFormat.RootElement)
                throw new InvalidDataException("The file is not in PST format: " + p_SrcPath);

            string fileName = Path.GetFileName(p_SrcPath);
            m_objMailbox.m_strMailboxName = fileName;
            m_objMailbox.m_objMailboxID.m_strMailboxID = fileName;
            AddFolders(document.Root, m_objMailbox.m_objMailboxID.m_strMailboxID, "\\" + fileName);
        }

        private void AddFolders(XElement p_parent, string p_parentID, string p_parentPath)
        {
            foreach (XElement element in p_parent.Elements(StoreFormat.FolderElement))
            {
                Folder folder = new Folder();
                folder.m_objFolderID.m_strFolderID = m_objMailbox.m_strMailboxName + "#" + (m_folders.Count + 1);
                folder.m_parentFolderID = p_parentID;
                folder.m_strFolderName = StoreFormat.FolderName(element);
                folder.m_strMailboxName = m_objMailbox.m_strMailboxName;
                folder.m_folderPath = p_parentPath + "\\" + folder.m_strFolderName;
                folder.m_FolderType = StoreFormat.FolderTypeOf(element);
                foreach (XElement child in element.Elements())
                {
                    if (StoreFormat.ItemClass(child.Name.LocalName) != null)
                        folder.FolderItemCount++;
                }

                FolderEntry entry = new FolderEntry { Folder = folder, Element = element };
                m_folders.Add(entry);
                m_foldersByID[folder.m_objFolderID.m_strFolderID] = entry;
                AddFolders(element, folder.m_objFolderID.m_strFolderID, folder.m_folderPath);
            }
        }

        public bool GetFolderHierarchy()
        {
            if (m_bStop)
                return false;
            OnMailBoxFound?.Invoke(m_objMailbox);
            foreach (FolderEntry entry in m_folders)
            {
                if (m_bStop)
                    return false;
                OnFolderFound?.Invoke(entry.Folder);
            }
            OnScanComplete?.Invoke();
            return true;
        }

        public bool GetFolderItems(GetParams p_params, FolderID p_folderID)
        {
            FolderEntry entry;
            if (m_bStop || p_folderID == null || p_folderID.m_strFolderID == null
                || !m_foldersByID.TryGetValue(p_folderID.m_strFolderID, out entry))
                return false;

            CheckItemType filter = p_params != null && p_params.ObjectFilter != null ? p_params.ObjectFilter.ObjChkItemType : null;
            uint count = 0;
            int index = 0;
            foreach (XElement element in entry.Element.Elements())
            {
                if (m_bStop)
                    return false;
                if (StoreFormat.ItemClass(element.Name.LocalName) == null)
                    continue;
                index++;
                try
                {
                    if (RaiseItem(element, entry.Folder, index, filter))
                        count++;
                }
                catch (Exception ex)
                {
                    m_log.LogError("StorageReader", "GetFolderItems", ex);
                }
            }

            ClsFolderCompletion completion = new ClsFolderCompletion();
            completion.m_uiFolderItemsCnt = count;
            OnFolderItemsCompletion?.Invoke(completion);
            return true;
        }

        // Reads one item and raises its event when its kind is ticked in the filter (no filter: every kind).
        private bool RaiseItem(XElement p_element, Folder p_folder, int p_index, CheckItemType p_filter)
        {
            string kind = p_element.Name.LocalName;
            ItemFound handler;
            bool wanted;
            switch (kind)
            {
                case "Mail": handler = OnMailFound; wanted = p_filter == null || p_filter.bCkhMail; break;
                case "AppointmentItem": handler = OnCalFound; wanted = p_filter == null || p_filter.bCkhCalendar; break;
                case "ContactItem": handler = OnContFound; wanted = p_filter == null || p_filter.bCkhContact; break;
                case "TaskItem": handler = OnTskFound; wanted = p_filter == null || p_filter.bCkhTask; break;
                case "JournalItem": handler = OnJrnlFound; wanted = p_filter == null || p_filter.bCkhJournal; break;
                case "NoteItem": handler = OnNotesFound; wanted = p_filter == null || p_filter.bCkhNote; break;
                case "DistListItem": handler = OnDistListFound; wanted = p_filter == null || p_filter.bCkhDistList; break;
                default: return false;
            }
            if (!wanted)
                return false;

            GenericMessageItem item = StoreFormat.ReadItem(p_element);
            item.FolderPath = p_folder.m_folderPath;

            Mail mail = item as Mail;
            if (mail != null)
            {
                mail.m_objMailID.m_strMailID = p_folder.m_objFolderID.m_strFolderID + "/" + p_index;
                mail.m_objMailID.m_objFolderID = p_folder.m_objFolderID;
                if (mail.BodyFormat == 0)
                    mail.BodyFormat = string.IsNullOrEmpty(mail.HTMLBody) ? 1 : 2;
                Directory.CreateDirectory(m_strTempFolder);
                string emlPath = Path.Combine(m_strTempFolder, Guid.NewGuid().ToString("N") + ".eml");
                new MailManipulator().convertEmailItemToEml(ref mail, null, emlPath);
            }

            handler?.Invoke(item);
            return true;
        }

        // Ends the running hierarchy or item loop; this reader raises nothing more afterwards.
        public bool StopProcess()
        {
            m_bStop = true;
            return true;
        }
    }
}
