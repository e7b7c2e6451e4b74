// Stand-in for the maker's PST writer plug-in PAW.dll: writes folders and items into a stand-in PST store (XML).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using StandInPst;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace PAW
{
    public class PstWriter : IWriter
    {
        private static readonly string[] RootFolderNames = { "IPMRoot", "Top of Personal Folders", "Top of Outlook data file" };

        private readonly string m_strBasePath;
        private readonly long m_lSizeLimit;
        // Folder paths (below the mailbox, '\'-separated) the program has added.
        private readonly HashSet<string> m_addedFolders = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private string m_strPath;
        private int m_iPart;
        private XDocument m_document;
        private int m_iItemsInFile;
        private long m_lFileSize;
        private bool m_bStopped;

        public event ExportDriveFull OnExportDriveFull;
        public event ExportFailure OnExportFailure;
        public event ExportSuccess OnExportSuccess;
        public event ExportFileNameChanged onExportFileNameChanged;

        public bool DiskFullContinue { get; set; } = true;

        public PstWriter(SysWriterCommon.CreateWriterParams p_objParams)
        {
            m_strBasePath = p_objParams.p_strPath;
            m_strPath = m_strBasePath;
            m_lSizeLimit = p_objParams.SizeLimit;

            string directory = Path.GetDirectoryName(Path.GetFullPath(m_strPath));
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);

            if (p_objParams.objMode == SysWriterCommon.Mode.Append && File.Exists(m_strPath))
            {
                m_document = XDocument.Load(m_strPath);
                if (m_document.Root == null || m_document.Root.Name.LocalName != StoreFormat.RootElement)
                    throw new InvalidDataException("The file is not in PST format: " + m_strPath);
            }
            else
            {
                m_document = NewStore();
            }
            if (!Save())
                throw new IOException("Cannot write " + m_strPath);
        }

        public bool AddFolder(Folder p_objFolder)
        {
            if (p_objFolder == null || m_bStopped)
                return false;
            string path = RelativePath(p_objFolder);
            if (path.Length == 0)
                return false;
            EnsureFolder(path, p_objFolder.m_FolderType).SetAttributeValue("Type", p_objFolder.m_FolderType.ToString());
            m_addedFolders.Add(path);
            return Save();
        }

        public bool AddItem(Folder p_objFolder, CreateParams p_objParams)
        {
            GenericMessageItem item = p_objParams == null ? null : p_objParams.objGenericMsgItem;
            if (item == null)
                return false;

            ItemInfo info = new ItemInfo();
            info.Type = TypeOf(item);
            info.Subject = item.Subject;
            if (string.IsNullOrEmpty(info.Subject) && item is DistListItem)
                info.Subject = ((DistListItem)item).DLName;
            if (string.IsNullOrEmpty(info.Subject) && item is ContactItem)
                info.Subject = ((ContactItem)item).FullName;
            info.FolderPath = (p_objFolder != null ? p_objFolder.m_folderPath : item.FolderPath) ?? "";
            Mail mail = item as Mail;
            if (mail != null)
                info.EmlPath = mail.m_strEMLFilePath;

            // Refused: no writing after a stop, an item for a folder that was never added, text XML cannot
            // hold, or an item that alone is larger than a whole file may be.
            string path = p_objFolder == null ? "" : RelativePath(p_objFolder);
            if (m_bStopped || !m_addedFolders.Contains(path))
                return Fail(info);
            XElement element;
            long itemSize;
            try
            {
                element = StoreFormat.WriteItem(item);
                itemSize = Encoding.UTF8.GetByteCount(element.ToString(SaveOptions.DisableFormatting));
            }
            catch (ArgumentException)
            {
                return Fail(info);
            }
            if (m_lSizeLimit > 0 && itemSize > m_lSizeLimit)
                return Fail(info);

            if (m_lSizeLimit > 0 && m_iItemsInFile > 0 && m_lFileSize + itemSize > m_lSizeLimit)
                StartNextFile();

            XElement folder = EnsureFolder(path, p_objFolder.m_FolderType);
            folder.Add(element);
            if (!Save())
            {
                element.Remove();
                return Fail(info);
            }
            m_iItemsInFile++;
            OnExportSuccess?.Invoke(info);
            return true;
        }

        public void Release()
        {
            Save();
        }

        private bool Fail(ItemInfo p_info)
        {
            OnExportFailure?.Invoke(p_info);
            return false;
        }

        // The file passed the size limit: save it and go on in <name>_1.pst, <name>_2.pst, ...
        private void StartNextFile()
        {
            Save();
            m_iPart++;
            string extension = Path.GetExtension(m_strBasePath);
            m_strPath = m_strBasePath.Substring(0, m_strBasePath.Length - extension.Length) + "_" + m_iPart + extension;
            m_document = NewStore();
            m_iItemsInFile = 0;
            Save();
            onExportFileNameChanged?.Invoke(new ExportFileInfo { ChangedFileName = m_strPath });
        }

        /// <summary>
        /// The store is an XML document with a single root element, whereas a real PST writer
        /// produces Outlook's binary PST format.
        /// </summary>
        private static XDocument NewStore()
        {
            return new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement(StoreFormat.RootElement));
        }

        // The whole store is written after every change, so the file on disk is always complete.
        private bool Save()
        {
            try
            {
                using (MemoryStream buffer = new MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
                    using (XmlWriter writer = XmlWriter.Create(buffer, settings))
                        m_document.Save(writer);
                    File.WriteAllBytes(m_strPath, buffer.ToArray());
                    m_lFileSize = buffer.Length;
                }
                return true;
            }
            catch (IOException ex)
            {
                if (IsDiskFull(ex))
                {
                    OnExportDriveFull?.Invoke();
                    if (!DiskFullContinue)
                        m_bStopped = true;
                }
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static bool IsDiskFull(IOException p_ex)
        {
            int code = p_ex.HResult & 0xFFFF;
            return code == 39 || code == 112;
        }

        // Finds or creates the Folder elements along p_path; a new last folder gets p_type.
        private XElement EnsureFolder(string p_path, FolderType p_type)
        {
            XElement parent = m_document.Root;
            string[] names = p_path.Split('\\');
            for (int i = 0; i < names.Length; i++)
            {
                XElement found = null;
                foreach (XElement folder in parent.Elements(StoreFormat.FolderElement))
                {
                    if (string.Equals(StoreFormat.FolderName(folder), names[i], StringComparison.OrdinalIgnoreCase))
                    {
                        found = folder;
                        break;
                    }
                }
                if (found == null)
                {
                    found = new XElement(StoreFormat.FolderElement, new XAttribute("Name", names[i]));
                    if (i == names.Length - 1)
                        found.SetAttributeValue("Type", p_type.ToString());
                    parent.Add(found);
                }
                parent = found;
            }
            return parent;
        }

        // The folder's path below its mailbox: drops the leading mailbox (file) name and the PST root folder names.
        private static string RelativePath(Folder p_objFolder)
        {
            List<string> names = new List<string>((p_objFolder.m_folderPath ?? "").Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries));
            if (names.Count > 0 && IsMailboxName(names[0], p_objFolder.m_strMailboxName))
                names.RemoveAt(0);
            while (names.Count > 0 && Array.IndexOf(RootFolderNames, names[0]) >= 0)
                names.RemoveAt(0);
            return string.Join("\\", names);
        }

        private static bool IsMailboxName(string p_name, string p_mailboxName)
        {
            if (string.Equals(p_name, p_mailboxName, StringComparison.OrdinalIgnoreCase))
                return true;
            string extension = Path.GetExtension(p_name).ToLowerInvariant();
            return extension == ".pst" || extension == ".ost";
        }

        private static ItemType TypeOf(GenericMessageItem p_item)
        {
            if (p_item is AppointmentItem) return ItemType.Calendar;
            if (p_item is ContactItem) return ItemType.Contact;
            if (p_item is DistListItem) return ItemType.ContactGroup;
            if (p_item is TaskItem) return ItemType.Task;
            if (p_item is JournalItem) return ItemType.Journal;
            if (p_item is NoteItem) return ItemType.StickyNotes;
            return ItemType.Mail;
        }
    }
}
