/*
 * Loads a mail-store reader chosen by name from the reader catalogue XML, creates it through the
 * TORTEZA reader factory, and re-raises the reader's events through its own typed events.
 * GetReader looks up the factory class and DLL for MessageClass.ReaderName, builds the DLL path
 * beside the running assembly, and creates the reader with the source path and
 * MessageClass.TempPath. It then wires every reader event, registers the reader in ReaderList
 * under its source path, and only then starts the folder-hierarchy walk. ScanCount and
 * m_recordCount add up over every reader created through one instance, and StopReaderProcess
 * reaches all of them through ReaderList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using log4net;
using SysFramework.Tools;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using RalvoVik.Classes;

namespace RalvoVik.Model
{
    public class ReaderManager
    {
        public static ILog m_objLogFile = log4net.LogManager.GetLogger("ReaderManager");
        /// <summary>
        /// Prefix for log messages, written as "ReaderManager -&gt;MethodName".
        /// </summary>
        string CLASS_NAME = "ReaderManager";
        BatchOSTManager m_objBatchOSTManager = null;
        /// <summary>
        /// Set only by the two-argument constructor; the parameterless one leaves both fields null.
        /// </summary>
        MainForm m_objMainForm = null;

        /// <summary>
        /// Holds the reader from the latest GetReader call, while ReaderList keeps every reader
        /// created.
        /// </summary>
        public IReader2 m_objIReader2 = null;
        public ScanParams m_objGetScanParams = new ScanParams();
        /// <summary>
        /// Keyed by source path, so a second GetReader for the same path replaces the entry; the
        /// earlier reader's event handlers stay attached.
        /// </summary>
        public Dictionary<string, IReader2> ReaderList = new Dictionary<string, IReader2>();
        /// <summary>
        /// Incremented once for each OnScanComplete from any reader; nothing in this class resets
        /// it.
        /// </summary>
        public int ScanCount = 0;
        /// <summary>
        /// Running sum of m_uiFolderItemsCnt over every folder completion from every reader; for
        /// example, folders of 10 and 5 items give 15.
        /// </summary>
        public int m_recordCount = 0;

        public delegate void MailboxFound(object p_objMailbox);
        public delegate void FolderFound(object p_objFolder);
        public delegate void MailFound(object p_objMail);
        public delegate void CalFound(AppointmentItem p_objAppointment);
        public delegate void ContFound(ContactItem p_objContact);
        public delegate void JrnlFound(JournalItem p_objJournal);
        public delegate void TskFound(TaskItem p_objTask);
        public delegate void NotesFound(NoteItem p_objNote);
        public delegate void DistListFound(DistListItem p_objDistList);
        public delegate void FolderItemsCompletion(ClsFolderCompletion p_ClsFolderCompletion);
        public delegate void ScanComplete();

        public event MailboxFound eveMailBoxFound;
        public event FolderFound eveFolderFound;
        public event MailFound eveMailFound;
        public event CalFound eveCalFound;
        public event ContFound eveContFound;
        public event JrnlFound eveJrnlFound;
        public event TskFound eveTskFound;
        public event NotesFound eveNotesFound;
        public event DistListFound eveDistListFound;
        public event FolderItemsCompletion eveFolderItemsCompletion;
        public event ScanComplete eveScanComplete;

        public ReaderManager()
        {
        }

        public ReaderManager(BatchOSTManager p_objBatchOSTManager, MainForm p_objMainForm)
        {
            this.m_objBatchOSTManager = p_objBatchOSTManager;
            this.m_objMainForm = p_objMainForm;
        }

        /// <summary>
        /// Returns false when the factory yields null or anything throws (the exception is logged).
        /// Otherwise it returns whatever GetFolderHierarchy returns.
        /// </summary>
        public bool GetReader(string p_SrcPath, string p_DestPath)
        {
            string MethodName = "GetReader";
            string p_ReaderFactoryClass = null;
            string p_ReaderDll = null;
            try
            {
                GetClassNameFromReaderXMLFile(MessageClass.ReaderName, out p_ReaderFactoryClass, out p_ReaderDll);
                // Example: a Dll attribute "Rdr.dll" with the exe in C:\App gives
                // "C:\App\Rdr.dll". With no matching catalogue entry the name is empty and the
                // path ends in "\".
                string p_ReaderDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + p_ReaderDll;
                object[] pobjParams = new object[] { p_SrcPath, MessageClass.TempPath };

                // The cast throws InvalidCastException if the factory's object is not an IReader2;
                // the catch below logs it and the method returns false.
                m_objIReader2 = (IReader2)new TORTEZA.ReaderManager.ReaderManager().GetReader(p_ReaderDllPath, p_ReaderFactoryClass, pobjParams);
                if (m_objIReader2 == null)
                    return false;

                // The handlers must be attached before GetFolderHierarchy, or items found during
                // that walk would reach no subscriber.
                m_objIReader2.OnMailBoxFound += p_obj => eveMailBoxFound?.Invoke(p_obj);
                m_objIReader2.OnFolderFound += p_obj => eveFolderFound?.Invoke(p_obj);
                m_objIReader2.OnMailFound += p_obj => eveMailFound?.Invoke(p_obj);
                // The payload arrives as object; a payload of another type throws
                // InvalidCastException inside the handler.
                m_objIReader2.OnCalFound += p_obj => eveCalFound?.Invoke((AppointmentItem)p_obj);
                m_objIReader2.OnContFound += p_obj => eveContFound?.Invoke((ContactItem)p_obj);
                m_objIReader2.OnJrnlFound += p_obj => eveJrnlFound?.Invoke((JournalItem)p_obj);
                m_objIReader2.OnTskFound += p_obj => eveTskFound?.Invoke((TaskItem)p_obj);
                m_objIReader2.OnNotesFound += p_obj => eveNotesFound?.Invoke((NoteItem)p_obj);
                m_objIReader2.OnDistListFound += p_obj => eveDistListFound?.Invoke((DistListItem)p_obj);
                // The count is added before forwarding, so subscribers of eveFolderItemsCompletion
                // already see the new total.
                m_objIReader2.OnFolderItemsCompletion += p_obj => { m_recordCount += (int)p_obj.m_uiFolderItemsCnt; eveFolderItemsCompletion?.Invoke(p_obj); };
                // ScanCount is incremented before eveScanComplete, so a handler can compare it
                // with the number of readers started.
                m_objIReader2.OnScanComplete += () => { ScanCount++; eveScanComplete?.Invoke(); };

                // The reader is registered before the walk starts, so StopReaderProcess can reach
                // it.
                ReaderList[p_SrcPath] = m_objIReader2;
                return m_objIReader2.GetFolderHierarchy();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
            return false;
        }

        /// <summary>
        /// Calls StopProcess on every registered reader, because the call comes before "||" and is
        /// never short-circuited. Returns true if any of them returned true, and false for an empty
        /// list.
        /// </summary>
        public bool StopReaderProcess()
        {
            bool result = false;
            foreach (IReader2 objReader in ReaderList.Values)
            {
                result = objReader.StopProcess() || result;
            }
            return result;
        }

        /// <summary>
        /// Both outputs start empty and stay empty when no element matches. Names are compared
        /// case-insensitively, elements without a Name attribute are skipped, and the first match
        /// wins.
        /// </summary>
        private void GetClassNameFromReaderXMLFile(string p_ReaderName, out string p_FactoryClassName, out string p_DllName)
        {
            p_FactoryClassName = string.Empty;
            p_DllName = string.Empty;

            // Catalogue path: "<exe directory>\XML\" + MessageClass.ReaderXmlFilePath.
            string strXMLFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                                    + "\\XML\\" + MessageClass.ReaderXmlFilePath;
            XmlDocument objXmlDoc = new XmlDocument();
            // The file passes through FileProtection.DecryptXMLFile and the returned text is
            // parsed. If the text is not well-formed, LoadXml throws and GetReader's catch handles
            // it.
            objXmlDoc.LoadXml(new FileProtection().DecryptXMLFile(strXMLFilePath));

            foreach (XmlNode objNode in objXmlDoc.GetElementsByTagName(MessageClass.ReaderXMLTagName))
            {
                if (objNode.Attributes[RdrWriXMlAttributes.Name] != null && objNode.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_ReaderName.ToLower())
                {
                    p_FactoryClassName = objNode.Attributes[RdrWriXMlAttributes.ClassName].Value;
                    // On a matching element, a missing ClassName or Dll attribute throws
                    // NullReferenceException here.
                    p_DllName = objNode.Attributes[RdrWriXMlAttributes.Dll].Value;
                    break;
                }
            }
        }
    }
}
