using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;
using log4net;
using TORTEZA.MessagingHelper;
using TORTEZA.Writer;
using SysFramework.Tools;
using RalvoVik.Classes;
using System.Configuration;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using CreateParams = TORTEZA.Writer.CreateParams;

namespace RalvoVik.Model
{
    /// <summary>
    /// One instance serves one export run. It owns the loaded writer, the counters its event
    /// handlers raise and the duplicate-key table. It reaches the batch manager and main form given
    /// to its constructor for progress display, failure reports, folder lookups and stopping the
    /// run.
    /// </summary>
    public class WriterManager
    {
        /// <summary>
        /// Static log4net logger shared by every instance. Nearly every catch block below logs
        /// through it and carries on instead of rethrowing, so most failures here show up only in
        /// the log.
        /// </summary>
        public static ILog m_objLogFile = log4net.LogManager.GetLogger("WriterManager");
        Logger.ExceptionLogger m_LogFileObj = new Logger.ExceptionLogger("WriterManager");
        /// <summary>
        /// Prefix written before the method name in log entries, as in "WriterManager
        /// -&gt;GetWriter".
        /// </summary>
        string CLASS_NAME = "WriterManager";
        /// <summary>
        /// Name of the merge PST worked out by mergePst, ending in ".pst". createNewMergePst also
        /// uses it as the store's display name.
        /// </summary>
        public string m_strDestPstName = "";
        /// <summary>
        /// Full path of the merge PST from mergePst. m_IWriterObj_OnFileNameChanged later replaces
        /// it with whatever file name the writer reports.
        /// </summary>
        public string m_strDestPstPath = "";
        MainForm m_objMainForm = null;
        ItemInfo m_objItemInfo = null;
        SysWriterCommon.CreateWriterParams m_objWriterParams = null;
        Folder m_Folder = null;
        BatchOSTManager m_objBatchOSTManager = null;
        Mail m_objMail = null;
        /// <summary>
        /// Destination root for the current mailbox, set by MailBoxFound. The long-path helpers use
        /// it as the short root under which over-long outputs are placed.
        /// </summary>
        public string m_FinalPath = null;
        /// <summary>
        /// Writer loaded by GetWriterObj. Every AddFolder and AddItem call first checks it for
        /// null, so items that arrive before a writer has loaded are skipped without any message.
        /// </summary>
        public IWriter m_IWriterObj = null;
        /// <summary>
        /// Set by CheckIfFilePathIsLongEML on each call. True tells ConvertOstToEml that the
        /// returned value is already a full short file path rather than a folder.
        /// </summary>
        private bool m_PathChanged = false;
        /// <summary>
        /// Result returned by GetWriter. It becomes true once a writer loads, and nothing in this
        /// class sets it back, so from then on GetWriter returns true.
        /// </summary>
        public bool m_IsWrtObj = false;
        /// <summary>
        /// Result of the latest GetWriterObj call, copied into m_IsWrtObj when true.
        /// </summary>
        public bool m_IsWrtResult = false;
        private static bool m_DiskFullContinue = false;
        public string m_strPstName = null;
        public int m_UpdateCount = 0;
        /// <summary>
        /// Per-type success counters raised by m_IWriterObj_OnExportSuccess. MailBoxFound and
        /// resetToZero set them back to zero.
        /// </summary>
        public int m_MailCnt = 0;
        public int m_ConCount = 0;
        public int m_CalCount = 0;
        public int m_TaskCnt = 0;
        public int m_NoteCnt = 0;
        public int m_JournalCnt = 0;
        public int m_DistListCnt = 0;
        /// <summary>
        /// Raised once for every failure event, whatever the item type, and reset together with the
        /// other counters.
        /// </summary>
        public int m_FailCnt = 0;
        /// <summary>
        /// Duplicate notes found by EveNoteFound. m_FolderDuplicateCntGridV rises alongside it and
        /// is the value passed to the batch manager for display. MailBoxFound resets only this one,
        /// while resetToZero resets both.
        /// </summary>
        public int m_FolderDuplicateCnt = 0;
        public int m_SeperateDupCount = 0;
        public int m_FolderDuplicateCntGridV = 0;
        /// <summary>
        /// Running number for naming convention 7 on mail items. SelectNamingConvention hands out
        /// its current value and then adds one. The ConvertOstTo* methods set it back to 1 when an
        /// item's folder differs from the previous item's folder.
        /// </summary>
        public int Count = 1;
        public int MailCount = 1;
        /// <summary>
        /// Set to zero by EveFolderFound and raised by ConvertOstToPDF once for each existing file
        /// that forces a numbered name.
        /// </summary>
        public int m_iCount = 1;
        public int m_MailBoxNameCnt = 0;
        public static int m_FolderCount = 0;
        /// <summary>
        /// Total of successfully written items of the known types, passed to the batch manager's
        /// DisplayCount with each success.
        /// </summary>
        public int m_AllItemcnt = 0;
        /// <summary>
        /// Number of EML files copied for the current mailbox. MailBoxFound clears it.
        /// ConvertOstToEml raises it per item and lowers it again when a copy is retried or fails.
        /// </summary>
        int m_iMailCount = 0;
        /// <summary>
        /// Convention index read by the Appointment, Journal and Task branches of
        /// SelectNamingConvention. The Mail and Contact branches read m_ConventionIndex instead.
        /// </summary>
        public int m_NewConventionIndex = 0;
        /// <summary>
        /// Naming convention chosen through the second GetWriter overload. The value 7 means
        /// numbered names. It also sends ConvertOstToPDF, ConvertOstToMSG and, for EML,
        /// GetValidPath down their counter-based short-path routes.
        /// </summary>
        int m_ConventionIndex = 0;
        /// <summary>
        /// Export type given to GetWriter. GetValidPath compares it with "EML" using an ordinal,
        /// case-sensitive comparison before picking its short-path layout.
        /// </summary>
        public String m_objExportAs;
        /// <summary>
        /// Output of SelectNamingConvention: the bare file name before invalid characters are
        /// replaced. The ConvertOstTo* methods read it right after making that call.
        /// </summary>
        private String m_NamingConv;
        private String m_NamingConvSender;
        /// <summary>
        /// Folder path of the previous item. The ConvertOstTo* methods compare the current item's
        /// folder with it to restart Count. For convention 7, the non-mail branches of
        /// SelectNamingConvention count the files in it.
        /// </summary>
        string m_FinalFolderPath = null;
        string m_TempFolderPath = null;
        public string m_MailBoxName = null;
        private string m_NamingConvention = null;
        /// <summary>
        /// Static count of EML files copied by ConvertOstToEml. It is summed over every instance
        /// and never reset here.
        /// </summary>
        public static int m_emlfileCount = 0;
        private string m_NewMailBoxName = null;
        /// <summary>
        /// Destination given to the previous call of the second GetWriter overload. When a later
        /// call brings a different destination, f_objdict is cleared.
        /// </summary>
        private string m_strTempDest = null;
        /// <summary>
        /// Unique output folder for the current mailbox, chosen by MailBoxFound. PDF, EML and MSG
        /// destinations are this path followed by the part of the item's folder path that comes
        /// after the mailbox name.
        /// </summary>
        private string m_strFinalPath = null;
        /// <summary>
        /// Set in mergePst from the main form's radio buttons. EveDistListItemFound writes
        /// distribution lists with prefix stripping when m_bIsMerge is true, without stripping when
        /// only m_bJoin is true, and not at all when both are false.
        /// </summary>
        public bool m_bJoin = false;
        public bool m_bIsMerge = false;
        /// <summary>
        /// Set by mergePst from the merge-contacts radio button. While it is true, EveTaskFound
        /// writes no task items.
        /// </summary>
        private bool m_bMergeContacts = false;
        private bool m_bExcludeDeletedItems = false;
        private bool m_bRemoveDuplicates = false;
        /// <summary>
        /// Session and store opened by createNewMergePst for the merge PST.
        /// </summary>
        public Redemption.RDOSession m_objDestRDOSession = null;
        public Redemption.RDOPstStore m_objDestinationStore = null;
        /// <summary>
        /// Folder under the common application data directory. MailBoxFound creates it when it is
        /// missing.
        /// </summary>
        string TempApplicationPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CDTPL\PrinoVex PST Compress\";
        /// <summary>
        /// Case-insensitive dictionary. The second GetWriter overload clears it whenever the
        /// destination changes.
        /// </summary>
        private Dictionary<string, int> f_objdict = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Case-insensitive dictionary, cleared at the start of every EveFolderFound call.
        /// </summary>
        private Dictionary<string, int> str_Mail = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds one row per duplicate key seen so far, in a single string column named
        /// DuplicateStr that CheckOutlookVersion adds. Every duplicate check here shares this table
        /// and none removes rows, so keys stay across folders, mailboxes and item types for the
        /// life of the instance.
        /// </summary>
        public DataTable m_DupItemsDataTable = new DataTable();
        /// <summary>
        /// Keeps the batch manager and main form and sets nothing else up. Items reach a writer
        /// only after a GetWriter call has loaded one.
        /// </summary>
        public WriterManager(BatchOSTManager p_objBatchOSTManager, MainForm p_objMainForm)
        {
            this.m_objBatchOSTManager = p_objBatchOSTManager;
            this.m_objMainForm = p_objMainForm;
        }
        /// <summary>
        /// Loads the PST writer for a run and returns m_IsWrtObj. Only p_ExportType "pst" is
        /// handled; for any other value no writer loads and the flag's previous value is returned.
        /// p_SrcPath is not read, and any exception is swallowed without logging.
        /// </summary>
        public bool GetWriter(string p_ExportType, string p_SrcPath, string p_DestPath, bool withoutlook, string p_OutlookProfileName)
        {
            string MethodName = "GetWriter";
            this.m_objExportAs = p_ExportType;
            string WriterDllName = null;
            string WriterDllPath = null;
            string WriterFactoryClass = null;
            // Starts as the destination folder. The pst branch replaces it with the file path that
            // the writer opens.
            string strPath = p_DestPath;
            object[] pobjParams = new object[1];
            TORTEZA.WriterManager.WriterManager objWriterMgr = new TORTEZA.WriterManager.WriterManager();
            try
            {
                // Each call builds a fresh parameter object, so settings from an earlier call do
                // not carry over to the new writer.
                this.m_objWriterParams = null;
                this.m_objWriterParams = new SysWriterCommon.CreateWriterParams();
                #region ##1. Creates Writer Object for (PST/MSG/EML/MBOX) and set params##
                if (p_ExportType == "pst")
                {
                    //Get Writer From XML File
                    GetClassNameFromWriterXMLFile(p_ExportType.ToString(), out WriterFactoryClass, out WriterDllName, "");
                    // With withoutlook false the DLL becomes "PAW.dll", while the factory class
                    // stays the one the XML gave for "pst".
                    if (withoutlook == false)
                    {
                        WriterDllName = "PAW.dll";
                    }
                    // Outlook profile name set 
                    if (this.m_objMainForm.m_MergeInOutlookProfile && !WriterDllName.Equals("PAW.dll") && !string.IsNullOrEmpty(p_OutlookProfileName))
                    {
                        this.m_objWriterParams.OutlooProfileName = p_OutlookProfileName;
                    }
                    
                    // The writer DLL is looked for in the folder of the running assembly.
                    WriterDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + WriterDllName;
                    // When the form asks for a new PST, the batch manager's currentPath is
                    // appended. For example, "D:\Out" and "mail.pst" give "D:\Out\mail.pst".
                    if (m_objMainForm.m_newpstcreate)
                    {
                        strPath = (p_DestPath + "\\" + m_objBatchOSTManager.currentPath);
                    }
                    else
                    {
                        strPath = p_DestPath;
                    }
                    // This is the path the writer opens. With m_newpstcreate off it is p_DestPath
                    // unchanged.
                    this.m_objWriterParams.p_strPath = strPath;

                    if (File.Exists(strPath))
                        this.m_objWriterParams.objMode = SysWriterCommon.Mode.Create;
                    else
                        this.m_objWriterParams.objMode = SysWriterCommon.Mode.Create;
                   

                    // CheckOutlookVersion sets MessageClass.MaxPSTSize as a byte count, from a
                    // size configured in gigabytes.
                    this.m_objWriterParams.SizeLimit = MessageClass.MaxPSTSize ;
                    // The writer manager takes its constructor arguments as an object array; here
                    // that array holds only the parameter object.
                    pobjParams[0] = this.m_objWriterParams;
                    m_IsWrtResult = GetWriterObj(p_ExportType, WriterFactoryClass, WriterDllPath, objWriterMgr, pobjParams);
                }
                #endregion
                if (m_IsWrtResult)
                {
                    m_IsWrtObj = true;
                }
            }
            catch (Exception)
            {
            }
            return m_IsWrtObj;
        }
        /// <summary>
        /// Loads the writer named by p_ExportType and keeps the naming convention settings that
        /// SelectNamingConvention and the long-path helpers read for later items. Unlike the other
        /// overload, it accepts any type the writer XML lists, and it logs exceptions. p_SrcPath is
        /// not read.
        /// </summary>
        public bool GetWriter(string p_ExportType, string p_SrcPath, string p_DestPath, string p_NamingConvention, int p_ConventionIndex)
        {
            string MethodName = "GetWriter";
            this.m_objExportAs = p_ExportType;
            string WriterDllName = null;
            string WriterDllPath = null;
            string WriterFactoryClass = null;
            string strPath = p_DestPath;
            this.m_NamingConvention = p_NamingConvention;
            this.m_ConventionIndex = p_ConventionIndex;
            object[] pobjParams = new object[1];
            // The first call only remembers the destination. A later call with a different one,
            // say "D:\A" and then "D:\B", clears f_objdict before going on.
            if (this.m_strTempDest == null)
            {
                this.m_strTempDest = p_DestPath;
            }
            if (this.m_strTempDest != p_DestPath)
            {
                    this.f_objdict.Clear();
                    this.m_strTempDest = p_DestPath;
            }
            TORTEZA.WriterManager.WriterManager objWriterMgr = new TORTEZA.WriterManager.WriterManager();
            try
            {
                this.m_objWriterParams = null;
                this.m_objWriterParams = new SysWriterCommon.CreateWriterParams();
                #region ##1. Creates Writer Object for (PST/MSG/EML/MBOX) and set params##

                //Get Writer From XML File
                GetClassNameFromWriterXMLFile(p_ExportType.ToString(), out WriterFactoryClass, out WriterDllName, "");
                WriterDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + WriterDllName;

                strPath = p_DestPath;
                this.m_objWriterParams.p_strPath = strPath;

                // An existing destination file is opened in Append mode, so new items are added to
                // it; otherwise the writer creates the file.
                if (File.Exists(strPath))
                    this.m_objWriterParams.objMode = SysWriterCommon.Mode.Append;
                else
                    this.m_objWriterParams.objMode = SysWriterCommon.Mode.Create;

                this.m_objWriterParams.SizeLimit = MessageClass.MaxPSTSize;
                pobjParams[0] = this.m_objWriterParams;
                m_IsWrtResult = GetWriterObj(p_ExportType, WriterFactoryClass, WriterDllPath, objWriterMgr, pobjParams);
                #endregion

                if (m_IsWrtResult)
                {
                    m_IsWrtObj = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
            return m_IsWrtObj;
        }

        /// <summary>
        /// Has the writer manager load p_WriterDllPath and create p_WriterFactoryClass with
        /// p_objParams, keeps the result in m_IWriterObj, then subscribes this class's handlers.
        /// Returns true only when a writer came back and the handlers were attached; exceptions are
        /// logged and give false.
        /// </summary>
        private bool GetWriterObj(string p_ExportType, string p_WriterFactoryClass, string p_WriterDllPath, TORTEZA.WriterManager.WriterManager p_WriterManagerObj, Object[] p_objParams)
        {
            bool retValue = false;
            try
            {

                m_IWriterObj = (IWriter)p_WriterManagerObj.GetWriter(p_WriterDllPath, p_WriterFactoryClass, p_objParams);
                // DiskFullContinue starts out true. m_IWriterObj_OnExportDriveFull turns it off
                // when the user declines to continue.
                m_IWriterObj.DiskFullContinue = true;

                if (m_IWriterObj != null)
                {
                    // Each handler is removed before it is added, which keeps a single
                    // subscription when the same writer object is returned again. A new delegate
                    // for the same method and target compares equal, so the removal finds the old
                    // one.
                    m_IWriterObj.OnExportDriveFull -= new ExportDriveFull(m_IWriterObj_OnExportDriveFull);
                    m_IWriterObj.OnExportDriveFull += new ExportDriveFull(m_IWriterObj_OnExportDriveFull);

                    m_IWriterObj.OnExportFailure -= new ExportFailure(m_IWriterObj_OnExportFailure);
                    m_IWriterObj.OnExportFailure += new ExportFailure(m_IWriterObj_OnExportFailure);

                    m_IWriterObj.OnExportSuccess -= new ExportSuccess(m_IWriterObj_OnExportSuccess);
                    m_IWriterObj.OnExportSuccess += new ExportSuccess(m_IWriterObj_OnExportSuccess);

                    // Keeps m_strDestPstPath in step with the file name the writer reports after
                    // it changes its output file.
                    this.m_IWriterObj.onExportFileNameChanged += new ExportFileNameChanged(m_IWriterObj_OnFileNameChanged);
                    retValue = true;
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->GetWriterObj()", ex);
            }

            return retValue;
        }

        #region ##IWriter EventListners        
        /// <summary>
        /// Takes the new output file name from the writer's event data.
        /// </summary>
        private void m_IWriterObj_OnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            m_strDestPstPath = p_objEptFileInfo.ChangedFileName;
        }
        /// <summary>
        /// Called by the writer for each item it wrote. For each of the seven known types it adds
        /// one to m_AllItemcnt and to that type's counter, shows the new total through the batch
        /// manager, and deletes the item's temporary EML file if it is still there.
        /// </summary>
        private void m_IWriterObj_OnExportSuccess(ItemInfo p_objItemInfo)
        {
            try
            {
                // ItemType values outside the seven cases below leave every counter unchanged and
                // keep their temporary file.
                switch (p_objItemInfo.Type)
                {
                    case TORTEZA.Writer.ItemType.Calendar:
                        m_AllItemcnt = m_AllItemcnt + 1;
                        m_CalCount = m_CalCount + 1;
                        // Only calendar items are kept in m_objItemInfo.
                        m_objItemInfo = p_objItemInfo;
                        m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                        // The temporary file is removed only after the writer confirms success.
                        // The failure handler leaves it in place.
                        if (File.Exists(p_objItemInfo.EmlPath)) File.Delete(p_objItemInfo.EmlPath);
                        break;

                    case TORTEZA.Writer.ItemType.Contact:
                        m_AllItemcnt = m_AllItemcnt + 1;
                        m_ConCount = m_ConCount + 1;
                        m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                        if (File.Exists(p_objItemInfo.EmlPath)) File.Delete(p_objItemInfo.EmlPath);
                        break;

                    case TORTEZA.Writer.ItemType.Journal:
                        m_AllItemcnt = m_AllItemcnt + 1;
                        m_JournalCnt = m_JournalCnt + 1;
                        m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                        if (File.Exists(p_objItemInfo.EmlPath)) File.Delete(p_objItemInfo.EmlPath);
                        break;

                    case TORTEZA.Writer.ItemType.Mail:
                        m_AllItemcnt = m_AllItemcnt + 1;
                        m_MailCnt = m_MailCnt + 1;
                        m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                        if (File.Exists(p_objItemInfo.EmlPath)) File.Delete(p_objItemInfo.EmlPath);
                        break;

                    case TORTEZA.Writer.ItemType.Task:
                        m_AllItemcnt = m_AllItemcnt + 1;
                        m_TaskCnt = m_TaskCnt + 1;
                        m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                        if (File.Exists(p_objItemInfo.EmlPath)) File.Delete(p_objItemInfo.EmlPath);
                        break;

                    case TORTEZA.Writer.ItemType.ContactGroup:
                        m_AllItemcnt = m_AllItemcnt + 1;
                        m_DistListCnt = m_DistListCnt + 1;
                        m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                        if (File.Exists(p_objItemInfo.EmlPath)) File.Delete(p_objItemInfo.EmlPath);
                        break;

                    case TORTEZA.Writer.ItemType.StickyNotes:
                        m_AllItemcnt = m_AllItemcnt + 1;
                        m_NoteCnt = m_NoteCnt + 1;
                        m_objBatchOSTManager.DisplayCount(m_AllItemcnt, p_objItemInfo, m_MailBoxName);
                        if (File.Exists(p_objItemInfo.EmlPath)) File.Delete(p_objItemInfo.EmlPath);
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("WritingManger class : m_ObjWriter_OnExportSuccess() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Called by the writer for each item it could not write. The item is added to the batch
        /// manager's failure report as a row of folder, type label and subject.
        /// </summary>
        void m_IWriterObj_OnExportFailure(TORTEZA.Writer.ItemInfo p_objItemInfo)
        {
            List<string> row = new List<string>();
            string failedType = string.Empty;
            try
            {
                // Counted before the type switch, so failures of every type are included in
                // m_FailCnt.
                m_FailCnt = m_FailCnt + 1;
                // Turns the item type into the label written in the report's type column. Types
                // outside these seven leave the label empty.
                switch (p_objItemInfo.Type)
                {
                    case TORTEZA.Writer.ItemType.Mail:
                        failedType = "Mail";
                        break;
                    case TORTEZA.Writer.ItemType.Calendar:
                        failedType = "Calendar";
                        break;
                    case TORTEZA.Writer.ItemType.Contact:
                        failedType = "Contact";
                        break;
                    case TORTEZA.Writer.ItemType.ContactGroup:
                        failedType = "Contact Group";
                        break;
                    case TORTEZA.Writer.ItemType.Journal:
                        failedType = "Journal";
                        break;
                    case TORTEZA.Writer.ItemType.Task:
                        failedType = "Task";
                        break;
                    case TORTEZA.Writer.ItemType.StickyNotes:
                        failedType = "Sticky Note";
                        break;
                }
                // The report is created on the first failure, so a run without failures produces
                // no failure report from this handler.
                if (m_objBatchOSTManager.FailedReport == null)
                    m_objBatchOSTManager.InitailizeFailReportDetails(m_objBatchOSTManager.m_FileNameReport, m_objMainForm.m_ReportDestPath);
                // Leading backslashes are dropped from the folder column, so "\Inbox\Sub" is
                // written as "Inbox\Sub".
                row.Add(p_objItemInfo.FolderPath.TrimStart(new char[] { '\\' }));
                row.Add(failedType);
                row.Add(p_objItemInfo.Subject);
                m_objBatchOSTManager.updateReport(m_objBatchOSTManager.FailedReport, row);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Called by the writer when its drive is full. The main form is disabled through Invoke
        /// while a Yes/No prompt waits for the user. No turns DiskFullContinue off and stops the
        /// batch; Yes leaves it as it was. The form is enabled again afterwards.
        /// </summary>
        void m_IWriterObj_OnExportDriveFull()
        {
            try
            {
                // Invoke runs DisableForm on the form's thread and waits for it, so the form is
                // disabled before the prompt shows. When the handler already runs on that thread,
                // the form is not disabled at all.
                if (m_objMainForm.InvokeRequired)
                {
                    m_objMainForm.Invoke(new EnableOrDisableForm(DisableForm));
                }

                // The prompt blocks the thread that raised the event until the user answers.
                if (SysUtil.ShowAlert(MessageClass.strAppName, " Please free up drive space and click YES to continue or NO to cancel process. ", Choice.YesNo, IconType.Question) == System.Windows.Forms.DialogResult.No)
                {
                    if (m_IWriterObj != null)
                    {
                        m_IWriterObj.DiskFullContinue = false;
                        m_objBatchOSTManager.StopProcess();
                    }
                }
                if (m_objMainForm.InvokeRequired)
                {
                    m_objMainForm.Invoke(new EnableOrDisableForm(EnableForm));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("WritingManger class : m_ObjWriter_OnExportDriveFull() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Signature matched by DisableForm and EnableForm, so both can be passed to
        /// Control.Invoke.
        /// </summary>
        public delegate void EnableOrDisableForm();

        public void DisableForm()
        {
            m_objMainForm.Enabled = false;
        }

        public void EnableForm()
        {
            m_objMainForm.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Should be used when a mailbox is found: prepares the output folder
        /// and resets the item counters.
        /// </summary>
        /// <param name="p_MailBoxInfo">TORTEZA.MailBox Object</param>
        public void MailBoxFound(object p_MailBoxInfo, string p_SrcPath, string p_DestPath)
        {
            // m_iMailCount counts the EML files of this mailbox and starts again from zero here.
            m_iMailCount = 0;
            string MethodName = "MailBoxFound";
            try
            {
                // The temporary folder is created before anything else, even when the cast below
                // then fails.
                if (!Directory.Exists(TempApplicationPath)) Directory.CreateDirectory(TempApplicationPath);
                // p_MailBoxInfo must be a Mailbox. Any other object throws here; the outer catch
                // logs it and the counters are not reset.
                Mailbox objMailbox = (Mailbox)p_MailBoxInfo;
                m_MailBoxName = objMailbox.m_strMailboxName;
                // The source file name without its extension is the first candidate for the
                // mailbox's output folder name.
                string MailLocation = Path.GetFileNameWithoutExtension(p_SrcPath);
                m_iMailCount = 0; //Mail Item Count for each Mailbox
                try
                {
                    m_MailBoxName = objMailbox.m_strMailboxName;
                    
                    this.m_FinalPath = p_DestPath + "\\" + MailLocation;
                }

                catch (Exception ex)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
                   
                }
                // From here on, m_FinalPath is the destination root itself, and the long-path
                // helpers put over-long outputs under it.
                m_FinalPath = p_DestPath;

                // Picks a folder name that does not exist yet. With root "D:\Out", source
                // "C:\x\mail.ost" and mailbox "Box", the first try is "D:\Out\mail". If that
                // exists, the loop tries "D:\Out\Box(1)", then "D:\Out\Box(2)" and so on. The
                // mailbox name is used with any text after its last dot removed.
                if (Directory.Exists(m_FinalPath))
                {
                    int cnt = 1;
                    MailLocation = Path.GetFileNameWithoutExtension(p_SrcPath);
                    string f_TmpPath = m_FinalPath + "\\" + MailLocation;

                    if (Directory.Exists(f_TmpPath))
                    {
                        while (Directory.Exists(f_TmpPath))
                        {
                            MailLocation = Path.GetFileNameWithoutExtension(m_MailBoxName);
                            f_TmpPath = m_FinalPath + "\\" + MailLocation + "(" + cnt + ")"; cnt++;
                        }
                    }
                    // m_strFinalPath and m_NewMailBoxName change only when the root exists;
                    // otherwise they keep the previous mailbox's values. The chosen folder is not
                    // created here.
                    m_strFinalPath = f_TmpPath;
                    m_NewMailBoxName = Path.GetFileName(f_TmpPath);
                }
                // Unlike resetToZero, this leaves m_FolderDuplicateCntGridV as it is.
                m_MailCnt = 0;
                m_ConCount = 0;
                m_CalCount = 0;
                m_TaskCnt = 0;
                m_NoteCnt = 0;
                m_JournalCnt = 0;
                m_DistListCnt = 0;
                m_FolderDuplicateCnt = 0;
                m_FailCnt = 0;
                m_AllItemcnt = 0;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Sets every per-mailbox counter to zero, including m_FolderDuplicateCntGridV.
        /// m_iMailCount and Count are left as they are.
        /// </summary>
        public void resetToZero()
        {
            m_MailCnt = 0;
            m_ConCount = 0;
            m_CalCount = 0;
            m_TaskCnt = 0;
            m_NoteCnt = 0;
            m_JournalCnt = 0;
            m_DistListCnt = 0;
            m_FolderDuplicateCnt = 0;
            m_FolderDuplicateCntGridV = 0;
            m_FailCnt = 0;
            m_AllItemcnt = 0;
        }
        /// <summary>
        /// Should be used when Folder is Found
        /// </summary>
        /// <param name="p_FldrFound">TORTEZA.Folder Object</param>
        public void EveFolderFound(object p_FldrFound)
        {
            string MethodName = "EveFolderFound";
            try
            {
                // Per-folder state starts fresh, since m_iCount and str_Mail belong only to the
                // current folder.
                m_iCount = 0;
                str_Mail.Clear();
                // p_FldrFound must be a Folder. Anything else throws into the outer catch, and no
                // folder is added.
                TORTEZA.SysMessagingItems.Folder objFolder = (TORTEZA.SysMessagingItems.Folder)p_FldrFound;
                m_Folder = objFolder;

                // On every path through this block, m_MailBoxName ends up equal to the folder's
                // own mailbox name.
                if (m_MailBoxName == null)
                    m_MailBoxName = objFolder.m_strMailboxName;
                else if (!m_MailBoxName.Equals(objFolder.m_strMailboxName))
                {
                    m_MailBoxName = objFolder.m_strMailboxName;
                }
                try
                {
                    // Removes everything up to and including the first marker found, testing the
                    // markers in the order shown; "\Box\Top of Personal Folders\Inbox" becomes
                    // "\Inbox". The change is made on the Folder object itself, so the caller sees
                    // the shortened path too.
                    string displaytxt = "Top of Personal Folders";
                    string displaytxt1 = "Top of Outlook data file";
                    string displaytxt2 = "IPMRoot";
                    if (objFolder.m_folderPath.Contains(displaytxt))
                    {
                        int markerLength = displaytxt.Length;
                        int startIndex = objFolder.m_folderPath.IndexOf(displaytxt) + markerLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(startIndex);
                        // A path that is just "\" after stripping is the root folder, and it is
                        // not passed to the writer. The IPMRoot branch has no such test, so its
                        // root still reaches AddFolder.
                        if (objFolder.m_folderPath.Equals("\\"))
                            return;
                    }
                    else if (objFolder.m_folderPath.Contains(displaytxt1))
                    {
                        int markerLength = displaytxt1.Length;
                        int startIndex = objFolder.m_folderPath.IndexOf(displaytxt1) + markerLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(startIndex);
                        if (objFolder.m_folderPath.Equals("\\"))
                            return;
                    }
                    else if (objFolder.m_folderPath.Contains(displaytxt2))
                    {
                        int markerLength = displaytxt2.Length;
                        int startIndex = objFolder.m_folderPath.IndexOf(displaytxt2) + markerLength;
                        objFolder.m_folderPath = objFolder.m_folderPath.Substring(startIndex);
                    }
                    // Folders that arrive before a writer has loaded are skipped.
                    if (m_IWriterObj != null)
                    {
                        m_IWriterObj.AddFolder(objFolder);
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Casts the item and hands it to ConvertOstToPst. An object of another type is logged
        /// under the name "WriteMailFound" and skipped.
        /// </summary>
        public void EveMailFound(object p_MailFound)
        {
            string MethodName = "WriteMailFound";
            TORTEZA.SysMessagingItems.Mail objEmailItem = null;
            try
            {
                objEmailItem = (TORTEZA.SysMessagingItems.Mail)p_MailFound;
                ConvertOstToPst(objEmailItem);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Used to write a mail item to the destination through the writer
        /// </summary>
        /// <param name="p_MailFound">TORTEZA.OST.Mail Object</param>
        public void ConvertOstToPst(object p_MailFound)
        {
            // The cast sits outside the try block, so a wrong type goes straight to the caller and
            // the finally block below never runs.
            TORTEZA.SysMessagingItems.Mail objEmailItem = (TORTEZA.SysMessagingItems.Mail)p_MailFound;
            Folder objRDOFolder = null;
            try
            {
                try
                {
                    // Builds the m_FolderList key from the item's folder path. The outer
                    // backslashes are trimmed and "IPMRoot\" is removed, so "\IPMRoot\Inbox\"
                    // looks up "Inbox".
                    string strSourceFolderPath = objEmailItem.FolderPath.Trim(new char[] { '\\' });
                    strSourceFolderPath = strSourceFolderPath.Replace(@"IPMRoot" + @"\", "").Trim();
                    // When no folder is found, objRDOFolder stays null and reading its path below
                    // throws. The catch logs it and the item is not written.
                    if (m_objBatchOSTManager.m_FolderList.ContainsKey(strSourceFolderPath))
                    {
                        objRDOFolder = m_objBatchOSTManager.m_FolderList[strSourceFolderPath];
                    }
                    CreateParams objCreateParams = new CreateParams();
                    objCreateParams.TempStorageFolderPath = MessageClass.TempPath;
                    objCreateParams.objGenericMsgItem = objEmailItem;
                    string displaytxt = "Top of Personal Folders";
                    string displaytxt1 = "Top of Outlook data file";
                    // Strips the root marker from the shared Folder object held in m_FolderList.
                    // After the first item the marker is gone from that object, so later items in
                    // the same folder leave the path as it is.
                    if (objRDOFolder.m_folderPath.Contains(displaytxt))
                    {
                        int markerLength = displaytxt.Length;
                        int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt) + markerLength;
                        objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                    }
                    else if (objRDOFolder.m_folderPath.Contains(displaytxt1))
                    {
                        int markerLength = displaytxt1.Length;
                        int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt1) + markerLength;
                        objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                    }
                    if (m_IWriterObj != null)
                        m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->ConvertOstToPst", ex);
                }
            }
            finally
            {
                // The item's temporary EML is deleted whether AddItem succeeded, failed or threw.
                if (!String.IsNullOrEmpty(objEmailItem.m_strEMLFilePath))
                {
                    if (File.Exists(objEmailItem.m_strEMLFilePath))
                        File.Delete(objEmailItem.m_strEMLFilePath);
                }
            }
        }
        /// <summary>
        /// Loads the item's EML with Aspose.Email and, when the subject contains "RE:", "Re:",
        /// "FW:" or "Fw:", cuts the quoted earlier message out of the body. Other spellings such as
        /// "re:" do not match. The changed bodies are copied back to p_Mail and the file is saved.
        /// A marker at position 0 is never cut, because every test needs an index above zero.
        /// </summary>
        public void removeRepliedText(TORTEZA.SysMessagingItems.Mail p_Mail)
        {
            try
            {
                Aspose.Email.MailMessage eml =null;
                // The message is loaded from m_strEMLFilePath, so that file must exist. If loading
                // fails, the outer catch logs it and p_Mail is left as it was.
                eml = Aspose.Email.MailMessage.Load(p_Mail.m_strEMLFilePath);

                if (eml.Subject.Contains("RE:") || eml.Subject.Contains("Fw:") || eml.Subject.Contains("Re:") || eml.Subject.Contains("FW:"))
                {
                    try
                    {
                        // A non-empty HTML body is edited; otherwise the plain body is edited
                        // instead.
                        if (eml.HtmlBody != "")
                        {
                            // Because && binds tighter than ||, this matches a body with the
                            // unspaced marker, or one with the spaced marker together with
                            // "From:".
                            if (eml.HtmlBody.Contains("-----Original Message-----") ||
                                eml.HtmlBody.Contains("----- Original Message -----") && eml.HtmlBody.Contains("From:"))
                            {
                                // Cuts from the first "From:" up to the last 17 characters, which
                                // are kept. For a 1000-character body with "From:" at 400,
                                // Remove(400, 583) leaves the first 400 characters and the last
                                // 17.
                                int strIndex = eml.HtmlBody.IndexOf("From:");
                                if (strIndex > 0)
                                {
                                    string td = eml.HtmlBody;
                                    string val = td.Remove(strIndex, td.Length - 17 - strIndex);
                                    eml.HtmlBody = val;
                                }
                            }
                            else if (eml.HtmlBody.Contains("-----Original Message-----") ||
                            eml.HtmlBody.Contains("----- Original Message -----"))
                            {
                                // Falls back to the spaced marker when the unspaced one is
                                // missing. It then keeps the text before the marker plus the last
                                // 20 characters of the body.
                                int strIndex = eml.HtmlBody.IndexOf("-----Original Message-----");
                                if (strIndex < 0)
                                {
                                    strIndex = eml.HtmlBody.IndexOf("----- Original Message -----");
                                }
                                if (strIndex > 0)
                                {
                                    string td = eml.HtmlBody;
                                    string val = td.Remove(strIndex, td.Length - 20 - strIndex);
                                    eml.HtmlBody = val;
                                }
                            }
                            else
                            {
                                // With no marker at all, the HTML is cut at each "From:" in turn,
                                // keeping the last 20 characters each time. The loop repeats while
                                // "From:" is found past position 0.
                                int strIndex = eml.HtmlBody.IndexOf("From:");
                                while (strIndex > 0)
                                {
                                    if (strIndex > 0)
                                    {
                                        string td = eml.HtmlBody;
                                        string val = td.Remove(strIndex, td.Length - 20 - strIndex);
                                        eml.HtmlBody = val;
                                    }
                                    else
                                    {
                                        strIndex = eml.Body.IndexOf("From:");
                                        if (strIndex > 0)
                                        {
                                            string td = eml.HtmlBody;
                                            string val = td.Remove(strIndex, td.Length - 17 - strIndex);
                                            eml.HtmlBody = val;
                                        }
                                    }
                                    strIndex = eml.HtmlBody.IndexOf("From:");
                                }
                            }
                        }
                        else
                        {
                            // Plain bodies are cut from the marker to the end, so
                            // "Hi\r\n-----Original Message-----\r\nFrom: a" becomes "Hi\r\n".
                            if (eml.Body.Contains("-----Original Message-----") ||
                                eml.Body.Contains("----- Original Message -----"))
                            {
                                int strIndex = eml.Body.IndexOf("-----Original Message-----");
                                if (strIndex < 0)
                                {
                                    strIndex = eml.Body.IndexOf("----- Original Message -----");
                                }
                                while (strIndex > 0)
                                {
                                    if (strIndex > 0)
                                    {
                                        string td = eml.Body;
                                        string val = td.Remove(strIndex, td.Length - strIndex);
                                        eml.Body = val;
                                    }
                                    // Later rounds look only for the spaced marker, since the
                                    // first cut has already removed everything after the first
                                    // marker.
                                    strIndex = eml.Body.IndexOf("----- Original Message -----");
                                }
                            }
                            else
                            {
                                // Without a marker, the plain body is cut at the first "From:"
                                // past position 0 and the rest is dropped.
                                int strIndex = eml.Body.IndexOf("From:");
                                while (strIndex > 0)
                                {
                                    if (strIndex > 0)
                                    {
                                        string td = eml.Body;
                                        string val = td.Remove(strIndex, td.Length - strIndex);
                                        eml.Body = val;
                                    }
                                    strIndex = eml.Body.IndexOf("From:");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error(CLASS_NAME + " ->removeRepliedText", ex);
                    }
                }
                // The body fields are written back and the file is saved even when nothing
                // matched, which keeps p_Mail and the EML on disk in step.
                p_Mail.HTMLBody = eml.HtmlBody;
                p_Mail.Body = eml.Body;
                eml.Save(p_Mail.m_strEMLFilePath);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->removeRepliedText", ex);
            }
        }
        //checks for duplicates among mail items
        public bool removeDuplicateMailItemsCheck(TORTEZA.SysMessagingItems.Mail p_Mail)
        {
            // Returns true when the mail is new and its key has just been recorded, and false when
            // the key is already in m_DupItemsDataTable or is empty. Each MessageClass.Mail_* flag
            // that is on adds one part, in the order below, with no separator between parts:
            // subject "Hi" and To "a@x" give "Hia@x". Missing values add nothing.
            bool isitemadd = false;
            string toarrval = "";
            string subjectIDval = "";
            string frmarrval = "";
            string bccarrval = "";
            string bodyarrval = "";
            string ccarrval = "";
            string senarrval = "";
            string intval = "";
            string concatenation = "";

            // Subject part: the trimmed subject, or nothing when the subject is empty.
            if (MessageClass.Mail_Subject == true)
            {
                if (!string.IsNullOrEmpty(p_Mail.Subject))
                {
                    subjectIDval = p_Mail.Subject.Trim();
                }
                concatenation = concatenation + subjectIDval;

            }
            if (MessageClass.Mail_body == true)
            {
                // The body part is a hash of the plain body, or of the HTML body when the plain
                // one is empty. Spaces are removed first and createMD5Hash lowercases its input,
                // so spacing and case do not change the hash.
                if (String.IsNullOrEmpty(p_Mail.Body))
                {
                    bodyarrval = "";
                    if (!string.IsNullOrEmpty(p_Mail.HTMLBody))
                    {
                        bodyarrval = createMD5Hash(p_Mail.HTMLBody.Trim().Replace(" ", string.Empty));
                    }
                    else
                        bodyarrval = "";
                }
                else
                {
                    bodyarrval = bodyarrval = createMD5Hash(p_Mail.Body.Trim().Replace(" ", string.Empty));
                }
                concatenation = concatenation + bodyarrval;
            }
            // To part: the trimmed To text as given, so the same recipients listed in another
            // order give another key.
            if (MessageClass.Mail_To == true)
            {
                if (String.IsNullOrEmpty(p_Mail.To))
                {
                    toarrval = "";
                }
                else
                {
                    toarrval = p_Mail.To.Trim();
                }
                concatenation = concatenation + toarrval;
            }
            // From part: the trimmed sender address.
            if (MessageClass.Mail_From == true)
            {
                if (!string.IsNullOrEmpty(p_Mail.SenderEmailAddress))
                {
                    frmarrval = p_Mail.SenderEmailAddress.Trim();
                }
                concatenation = concatenation+frmarrval;
            }
            if (MessageClass.Mail_CC == true)
            {
                if (String.IsNullOrEmpty(p_Mail.CC))
                {
                    ccarrval = "";
                }
                else
                {
                    ccarrval = p_Mail.CC.Trim();
                }
                concatenation = concatenation + ccarrval;
            }
            // Adds the attachment count and then the file names joined by "-", so "a.txt" and
            // "b.pdf" give "2a.txt-b.pdf". A mail with no attachments adds "0". An exception here
            // is ignored and keeps whatever was added so far.
            if(MessageClass.Mail_Attachment == true)
            {
                try
                {
                    if (p_Mail.Attachments != null && p_Mail.Attachments.Count > 0)
                    {
                        concatenation = concatenation + p_Mail.Attachments.Count.ToString();
                        for (int ind = 0; ind < ((TORTEZA.SysMessagingItems.GenericMessageItem)p_Mail).Attachments.Count; ind++)
                        {
                            TORTEZA.SysMessagingItems.Attachment objAttach = (TORTEZA.SysMessagingItems.Attachment)((TORTEZA.SysMessagingItems.GenericMessageItem)p_Mail).Attachments[ind];
                            if(!String.IsNullOrEmpty(objAttach.FileName))
                            {
                                concatenation = concatenation + objAttach.FileName + "-";
                            }
                        }
                        concatenation = concatenation.TrimEnd(new Char[] { '-' });
                    }
                    else
                    {
                        concatenation = concatenation + (0).ToString();
                        concatenation = concatenation.Trim();
                    }
                }
                catch (Exception)
                {
                }
            }
            // Sender name part: trimmed, or nothing when empty.
            if (MessageClass.Mail_SenderName == true)
            {
                if (String.IsNullOrEmpty(p_Mail.SenderName))
                {
                    senarrval = "";
                }
                else
                {
                    senarrval = p_Mail.SenderName.Trim();
                }
                concatenation = concatenation+senarrval;
            }
            // Internet message ID part, trimmed.
            if (MessageClass.Mail_InternetMsgId == true)
            {
                if (!string.IsNullOrEmpty(p_Mail.InternetMessageID))
                {
                    intval = p_Mail.InternetMessageID.Trim();
                }
                concatenation = concatenation + intval;
            }
            // The date part holds the sent date without the time, built by createDateTime.
            if (MessageClass.Mail_SendDateTime == true)
            {
                string mailDateTime = "";
                DateTime dt = p_Mail.SentOn;
                if (dt != null)
                {
                    mailDateTime = createDateTime(p_Mail.SentOn.Day, p_Mail.SentOn.Month, p_Mail.SentOn.Second,p_Mail.SentOn.Minute,p_Mail.SentOn.Hour, p_Mail.SentOn.Year);
                }
                else
                {
                    mailDateTime = "";
                }
                concatenation = concatenation + mailDateTime;
            }
            // BCC part, trimmed and appended last.
            if (MessageClass.Mail_BCC == true)
            {
                if (!string.IsNullOrEmpty(p_Mail.BCC))
                {
                    bccarrval = p_Mail.BCC.Trim();
                }
                concatenation = concatenation + bccarrval;
            }
            // A key of just "0", as when only the attachment flag is on and the mail has none,
            // returns true without recording anything. Such mails are therefore never treated as
            // duplicates.
            if (concatenation.Equals("0"))
            {
                return true;
            }
            string RealVal = concatenation;
            // Single quotes are doubled for the DataTable filter literal, while the stored row
            // keeps the original text. So "O'Neil" is stored as it is and later found with the
            // filter 'O''Neil'.
            concatenation = concatenation.Replace("'", "''");
            DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + concatenation + "'");
            if (ExistingRows.Length < 1)
            {
                // An empty key, which happens when no flag is on or every selected value is empty,
                // returns false and nothing is recorded.
                if (!string.IsNullOrEmpty(concatenation))
                {
                    DataRow row = m_DupItemsDataTable.NewRow();
                    row[0] = RealVal;
                    m_DupItemsDataTable.Rows.Add(row);
                    isitemadd = true;
                }
            }
            else
            {
                isitemadd = false;
            }
            return isitemadd;
        }
        //creates a concatenated date value (yyyy-MM-dd)
        private string createDateTime(int p_iDay, int p_iMonth, int p_iSec, int p_iMin, int p_iHr, int p_iYear)
        {
            // Month and day are padded to two digits and the year is written as it is: day 7,
            // month 3, year 2022 give "2022-03-07". Hours, minutes and seconds do not appear in
            // the result, so two times on the same day give the same string. On an exception the
            // empty string is returned.
            int DayVal = 0;
            int MonthVal = 0;
            int SecondVal = 0;
            int MinuteVal = 0;
            int HourVal = 0;
            int YearVal = 0;
            string HH = "";
            string mm = "";
            string dd = "";
            string MM = "";
            string yyyy = "";
            string SS = "";
            string DateTimeVal = "";
            try
            {
                DayVal = p_iDay;
                MonthVal = p_iMonth;
                SecondVal = p_iSec;
                MinuteVal = p_iMin;
                HourVal = p_iHr;
                yyyy = p_iYear.ToString();
                if (SecondVal > 0)
                {
                    //for ss part
                    int Sec = SecondVal;
                    if (Sec < 10)
                    {
                        SS = "0" + Sec.ToString();
                    }
                    else
                        SS = Sec.ToString();

                }
                else
                {
                    int Sec = SecondVal;
                    if (MinuteVal > 0)
                    {
                        MinuteVal = MinuteVal - 1;
                    }
                    SS = "0" + Sec.ToString();
                }
                if (MinuteVal < 10)
                {
                    mm = "0" + MinuteVal.ToString();
                }
                else
                    mm = MinuteVal.ToString();
                if (HourVal < 10)
                {
                    HH = "0" + HourVal.ToString();
                }
                else
                    HH = HourVal.ToString();
                if (DayVal < 10)
                {
                    dd = "0" + DayVal.ToString();
                }
                else
                    dd = DayVal.ToString();
                if (MonthVal < 10)
                {
                    MM = "0" + MonthVal.ToString();
                }
                else
                    MM = MonthVal.ToString();

                StringBuilder StrBld = new StringBuilder(100);
                StrBld.AppendFormat("{0}-{1}-{2}", yyyy, MM, dd);
                DateTimeVal = StrBld.ToString();
            }
            catch (Exception)
            {

            }
            return DateTimeVal;
        }
        /// <summary>
        /// Used to Convert OST Item to PDF Format 
        /// </summary>
        /// <param name="p_MailFound">TORTEZA.OST.Mail Object</param>
        public void ConvertOstToPDF(object p_MailFound)
        {
            // Writes one mail as a PDF through the writer. The output folder is m_strFinalPath
            // followed by the item's folder path after the mailbox name. The file name comes from
            // the naming convention and gets an index suffix when taken. Afterwards the whole
            // temporary folder holding the item's EML is emptied.
            string MethodName = "ConvertOstToPDF";
            string FinalBodyPath = null;
            string DestFilePath = null;

            try
            {
                TORTEZA.SysMessagingItems.Mail objEmailItem = (TORTEZA.SysMessagingItems.Mail)p_MailFound;
                m_TempFolderPath = objEmailItem.m_strFolderPath;
                TORTEZA.SysMessagingItems.Folder objRDOFolder = null;
                
                int cnt = 1;
                // Count goes back to 1 whenever this item's folder differs from the previous one,
                // so numbered names restart in each folder.
                if (m_FinalFolderPath == null)
                {
                    m_FinalFolderPath = m_TempFolderPath;
                }
                if (m_TempFolderPath != m_FinalFolderPath)
                {
                    Count = 1;
                    m_FinalFolderPath = m_TempFolderPath;
                }
                // Fills m_NamingConv from the item and m_ConventionIndex; characters that file
                // names do not allow then become "_".
                SelectNamingConvention(objEmailItem, "Mail");
                string PdfBodyName = RemoveInvalidCharsFromFileName(m_NamingConv);
                FinalBodyPath = objEmailItem.FolderPath;
                FinalBodyPath = FinalBodyPath.TrimStart(new char[] { '\\' });
                // Drops the mailbox name from the front of the item's folder path: with mailbox
                // "Box", "\Box\Inbox" becomes "\Inbox", which is then put after m_strFinalPath. A
                // folder path shorter than the mailbox name throws, and the item is logged and
                // skipped.
                int mailBoxNameLength = m_MailBoxName.Length;

                FinalBodyPath = FinalBodyPath.Substring(mailBoxNameLength);
                FinalBodyPath = m_strFinalPath + FinalBodyPath;

                m_iMailCount = m_iMailCount + 1;
                // PDF and MSG exports find the folder by its ID in m_FolderInfo, while the PST
                // handlers look it up by path. An unknown ID leaves the folder null when it is
                // passed to AddItem.
                string objRDOFolderID = objEmailItem.m_objMail_ID.m_objFolderID.m_strFolderID;
                if (m_objBatchOSTManager.m_FolderInfo.ContainsKey(objRDOFolderID))
                {
                    objRDOFolder = m_objBatchOSTManager.m_FolderInfo[objRDOFolderID];
                }

                CreateParams objCreateParams = new CreateParams();
                
                // A taken name gets "(1)", "(2)" and so on before ".pdf" until no file has that
                // name. Each extra try also raises m_iCount.
                DestFilePath = FinalBodyPath + PdfBodyName + ".pdf";
                // Each try rebuilds the name from the base without a suffix, so suffixes never
                // stack up.
                while (File.Exists(DestFilePath))
                {
                    DestFilePath = FinalBodyPath + PdfBodyName + "(" + cnt.ToString() + ")" + ".pdf"; cnt++;
                    m_iCount += 1;
                }
                // The chosen name, suffix included, is what goes to the writer.
                PdfBodyName = Path.GetFileNameWithoutExtension(DestFilePath);
                // With convention 7 and a folder path over 250 characters, the name is replaced by
                // a counter from CheckIfFilePathIsLong.
                if (this.m_ConventionIndex == 7)
                {
                    PdfBodyName = CheckIfFilePathIsLong(FinalBodyPath, m_FinalPath, PdfBodyName);
                }

                objCreateParams.DestinationFileNameWithoutExtension = PdfBodyName;
                // ShortFolderPath gives the writer the destination root as well as the full
                // folder.
                objCreateParams.DestinationFolderPath = FinalBodyPath;
                objCreateParams.objGenericMsgItem = objEmailItem;
                objCreateParams.ShortFolderPath = m_FinalPath;

                string PdfTempPath = objEmailItem.m_strEMLFilePath;
                PdfTempPath = Path.GetDirectoryName(PdfTempPath);
                // Every PDF gets the same fixed page layout: 2.0 margins, A4, landscape, MIME
                // view.
                SysWriterCommon.PDFSettings PDFPageDetails = new SysWriterCommon.PDFSettings();
                {
                    PDFPageDetails.Top_Margin = "2.0";
                    PDFPageDetails.Left_Margin = "2.0";
                    PDFPageDetails.Bottom_Margin = "2.0";
                    PDFPageDetails.Right_Margin = "2.0";
                    PDFPageDetails.Paper_Size = "A4";
                    PDFPageDetails.Paper_Orientation = "Landscape";
                    PDFPageDetails.MIMEView = true;
                }
                objCreateParams.pdfPageDetails = PDFPageDetails;
                objCreateParams.TempStorageFolderPath = MessageClass.TempPath;
                // All header, image and attachment display options are on for every PDF.
                objCreateParams.ShowSubject = true;
                objCreateParams.ShowCC = true;
                objCreateParams.ShowDate = true;
                objCreateParams.ShowImages = true;
                objCreateParams.ShowReceiver=true;
                objCreateParams.ShowAttachment=true;
                objCreateParams.ShowRfcHeaders=true;
                // The writer's HTML content is taken from the item's plain Body.
                objCreateParams.HtmlContent = objEmailItem.Body;
                objCreateParams.DestinationFileNameWithoutExtension = PdfBodyName;
                objCreateParams.DestinationFolderPath = FinalBodyPath;
                objCreateParams.objGenericMsgItem = objEmailItem;
                objCreateParams.ShortFolderPath = m_FinalPath;
                objCreateParams.ExportMode = Export_Mode.SingleItemPerFile;
                if (m_IWriterObj != null)
                {
                    m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
                }
                // Deletes every file and empty subfolder in the EML's folder, not only this item's
                // file; the folder itself stays.
                ProcessTempPath(PdfTempPath);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Copies the item's temporary EML file into the output folder tree instead of going
        /// through the writer. Along the way it creates the folder, rebuilds the EML when it is
        /// missing and asks the user to free space when the disk is full. m_iMailCount rises once
        /// per copied file and is reported to the batch manager.
        /// </summary>
        private void ConvertOstToEml(object p_MailFound)
        {
            string MethodName = "ConvertOstToEml";
            string DestinationFolderPath = null;
            string DestinationFilePath = null;
            try
            {
                TORTEZA.SysMessagingItems.Mail objEmailItem = (TORTEZA.SysMessagingItems.Mail)p_MailFound;
                string objEmailItemPath = objEmailItem.m_strEMLFilePath;
                // Unlike ConvertOstToPDF, the folder change test here uses FolderPath.
                m_TempFolderPath = objEmailItem.FolderPath;
                int cnt = 1;
                if (m_FinalFolderPath == null)
                {
                    m_FinalFolderPath = m_TempFolderPath;
                }
                if (m_TempFolderPath != m_FinalFolderPath)
                {
                    Count = 1;
                    m_FinalFolderPath = m_TempFolderPath;
                }
                SelectNamingConvention(objEmailItem, "Mail");
                string EmlBodyName = RemoveInvalidCharsFromFileName(m_NamingConv);
                DestinationFolderPath = objEmailItem.FolderPath;
                // Leading backslashes are removed so that the mailbox name sits at index 0 before
                // it is cut off.
                DestinationFolderPath = DestinationFolderPath.TrimStart(new char[] { '\\' });
                int mailBoxNameLength = m_MailBoxName.Length;
                DestinationFolderPath = DestinationFolderPath.Substring(mailBoxNameLength);
                DestinationFolderPath = m_strFinalPath + DestinationFolderPath;

                m_iMailCount = m_iMailCount + 1;
                // For a folder path of 250 characters or less, this returns the folder path and
                // leaves m_PathChanged false. For a longer one it returns a full ".eml" path under
                // the short folder and sets m_PathChanged.
                string DestFilePath = CheckIfFilePathIsLongEML(DestinationFolderPath, m_FinalPath, EmlBodyName);

                // Normal route: create the folder, build the file name, number it when it is
                // taken, and let GetValidPath shorten it if needed.
                if (m_PathChanged == false)
                {
                    try
                    {
                        if (!Directory.Exists(DestinationFolderPath))
                            Directory.CreateDirectory(DestinationFolderPath);
                    }

                    catch (Exception ex)
                    {

                        // The low 16 bits of the exception's HRESULT carry the Windows error code
                        // tested below.
                        uint result = (uint)Marshal.GetHRForException(ex) & 0xFFFF;
                        if (result == 39 || result == 112)//ERROR_HANDLE_DISK_FULL-39 ERROR_DISK_FULL-112 
                        {
                            // Yes undoes this item's count and calls the method again for the same
                            // item; No stops the batch.
                            if (SysUtil.ShowAlert(MessageClass.strAppName, "Drive Full. Please free some space ", Choice.YesNo, IconType.Information) == System.Windows.Forms.DialogResult.Yes)
                            {
                                m_iMailCount = m_iMailCount - 1;
                                ConvertOstToEml(p_MailFound);
                            }
                            else
                            {
                                m_objBatchOSTManager.StopProcess();
                            }
                        }
                    }
                     // Trailing spaces are trimmed from the name before ".EML" is added. A taken
                     // name gets "(1)", "(2)" and so on.
                     DestinationFilePath = DestinationFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + EmlBodyName.TrimEnd(new char[] { ' '}) + ".EML";
                        while (File.Exists(DestinationFilePath))
                        {
                            DestinationFilePath = Path.GetDirectoryName(DestinationFilePath) + "\\" + EmlBodyName + "(" + cnt.ToString() + ")" + ".EML"; cnt++;
                        }
                        // When the temporary EML is gone, it is rebuilt from the item at the same
                        // path before copying.
                        if (!File.Exists(objEmailItem.m_strEMLFilePath))
                        {
                            MailManipulator objMailManipulator = new MailManipulator();
                            objMailManipulator.convertEmailItemToEml(ref objEmailItem, objEmailItemPath, objEmailItemPath);
                        }
                    //This function will compare the file path obtained through the naming convention and the TempPath, if the total count is greater than 248 then it will shorten the
                    //path and generate new shorted path!
                    DestFilePath = GetValidPath(DestinationFolderPath, DestinationFilePath, m_FinalPath);
                }
                else
                {
                    // Short-path route: the name from CheckIfFilePathIsLongEML is numbered when it
                    // is taken.
                    while (File.Exists(DestFilePath))
                    {
                        DestFilePath = Path.GetDirectoryName(DestFilePath) + "\\" + EmlBodyName + "(" + cnt.ToString() + ")" + ".EML"; cnt++;
                    }
                    if (!File.Exists(objEmailItem.m_strEMLFilePath))
                    {
                        MailManipulator objMailManipulator = new MailManipulator();
                        objMailManipulator.convertEmailItemToEml(ref objEmailItem, objEmailItemPath, objEmailItemPath);
                    }
                }
                try
                {
                    // File.Copy does not overwrite, so an existing target throws and goes through
                    // the error handling below.
                    File.Copy(objEmailItemPath, DestFilePath);
                    m_emlfileCount++;
                }

                catch (Exception ex)
                {

                    uint result = (uint)Marshal.GetHRForException(ex) & 0xFFFF;
                    if (result == 39 || result == 112)//ERROR_HANDLE_DISK_FULL-39 ERROR_DISK_FULL-112 
                    {
                        if (SysUtil.ShowAlert(MessageClass.strAppName, "Drive Full. Please free some space ", Choice.YesNo, IconType.Information) == System.Windows.Forms.DialogResult.Yes)
                        {
                            m_iMailCount = m_iMailCount - 1;
                            ConvertOstToEml(p_MailFound);
                        }
                        else
                        {
                            m_objBatchOSTManager.StopProcess();
                        }
                    }
                    else
                    {
                        // Any other error undoes the count and is rethrown to the outer catch,
                        // which logs it. In that case the temporary EML is not deleted and the
                        // count is not reported.
                        m_iMailCount = m_iMailCount - 1;
                        throw;
                    }
                }

                // Reports the running count for this mailbox, then removes the temporary EML.
                m_objBatchOSTManager.updateMailsCount(m_iMailCount, m_MailBoxName);
                File.Delete(objEmailItemPath);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Returns the given root path unchanged.
        /// </summary>
        /// <param name="f_strRootPath">Root export path</param>
        /// <returns></returns>
        public static string CheckIfBRASATRORequired(string f_strRootPath)
        {
            return f_strRootPath;
        }
        /// <summary>
        /// Returns the Folder Counter
        /// If Naming COnvention is Not Applicable Then it Returns Directory Count Of File System
        /// As File/Directory Name
        /// </summary>
        /// <param name="p_FilePath">Destination File Path</param>
        /// <returns></returns>
        public static string GetLastCounterFromDestination(string p_FilePath)
        {
            // Counts only files, not subfolders, directly inside p_FilePath, so a folder with 4
            // files gives "5". A missing folder or a null path throws, and the exception is passed
            // on unchanged.
            int Counter = 0;

            try
            {
                Counter = Directory.GetFiles(p_FilePath).Length;
                //Plus One for New File Name
                Counter++;
            }
            catch (Exception)
            {
                throw;
            }
            return Counter.ToString();
        }

        /// <summary>
        /// For a folder path over 250 characters, returns the next counter from a short folder and
        /// creates that folder when needed. The short folder is the root itself when the root ends
        /// in "BRASATRO", and the root plus "\CDTPL" otherwise. With 3 files already in
        /// "D:\Out\CDTPL", a long path gives "4". Shorter paths return the given name unchanged,
        /// and errors are logged.
        /// </summary>
        public string CheckIfFilePathIsLong(string p_FilePath, string p_ShortFolderPath, string f_FileNameFrmNmCn)
        {
            string MethodName = "CheckIfFilePathIsLong";
            try
            {
                if (p_FilePath.Length > 250)
                {
                    if (!p_ShortFolderPath.EndsWith(@"BRASATRO"))
                    {
                        p_ShortFolderPath = p_ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\CDTPL";
                        p_FilePath = p_ShortFolderPath;
                    }
                    else
                        p_FilePath = p_ShortFolderPath;
                    if (!Directory.Exists(p_FilePath))
                        System.IO.Directory.CreateDirectory(p_FilePath);
                    if (p_FilePath.Length + f_FileNameFrmNmCn.Length + 4 > 250)
                    {
                        int Extraval = p_FilePath.Length + f_FileNameFrmNmCn.Length + 4 - 250;
                        f_FileNameFrmNmCn = f_FileNameFrmNmCn.Substring(0, f_FileNameFrmNmCn.Length - Extraval - 4);
                    }
                    f_FileNameFrmNmCn = GetLastCounterFromDestination(p_FilePath);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
            return f_FileNameFrmNmCn;
        }
        /// <summary>
        /// Works like CheckIfFilePathIsLong, but keeps the name, shortened to fit, and returns a
        /// full path ending in ".eml". It sets m_PathChanged so the caller knows which kind of
        /// value came back. A folder path of 250 characters or less is returned unchanged.
        /// </summary>
        public string CheckIfFilePathIsLongEML(string p_FilePath, string p_ShortFolderPath, string f_FileNameFrmNmCn)
        {
            string MethodName = "CheckIfFilePathIsLongEML";
            try
            {
                m_PathChanged = false;
                if (p_FilePath.Length > 250)
                {
                    m_PathChanged = true;

                    if (!p_ShortFolderPath.EndsWith(@"BRASATRO"))
                    {
                        p_ShortFolderPath = p_ShortFolderPath.TrimEnd(new char[] { '\\' }) + @"\CDTPL";
                        p_FilePath = p_ShortFolderPath;
                    }
                    else
                        p_FilePath = p_ShortFolderPath;
                    if (!Directory.Exists(p_FilePath))
                        System.IO.Directory.CreateDirectory(p_FilePath);
                    // Shortens the name so that folder, name and ".eml" stay under 250 characters.
                    // Folder 20 and name 240 give 264, so Extraval is 14 and the new name length
                    // is 240 - 14 - 4 = 222; the final path is 20 + 1 + 222 + 4 = 247. A name too
                    // short to lose that much throws, and the catch returns the short folder
                    // alone.
                    if (p_FilePath.Length + f_FileNameFrmNmCn.Length + 4 > 250)
                    {
                        int Extraval = p_FilePath.Length + f_FileNameFrmNmCn.Length + 4 - 250;
                        f_FileNameFrmNmCn = f_FileNameFrmNmCn.Substring(0, f_FileNameFrmNmCn.Length - Extraval - 4);
                    }
                    p_FilePath = p_FilePath + "\\" + f_FileNameFrmNmCn + ".eml";
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
            return p_FilePath;
        }
        /// <summary>
        /// Writes one mail as an MSG file through the writer, building the folder and the name the
        /// same way as ConvertOstToPDF. Its log entries carry the name "ConvertOstToEml".
        /// </summary>
        public void ConvertOstToMSG(object p_MailFound)
        {
            string MethodName = "ConvertOstToEml";
            string FinalBodyPath = null;
            string DestFilePath = null;
            try
            {
                TORTEZA.SysMessagingItems.Mail objEmailItem = (TORTEZA.SysMessagingItems.Mail)p_MailFound;
                m_TempFolderPath = objEmailItem.FolderPath;

                TORTEZA.SysMessagingItems.Folder objRDOFolder = null;

                int cnt = 1;
                if (m_FinalFolderPath == null)
                {
                    m_FinalFolderPath = m_TempFolderPath;
                }
                if (m_TempFolderPath != m_FinalFolderPath)
                {
                    Count = 1;
                    m_FinalFolderPath = m_TempFolderPath;
                }
                SelectNamingConvention(objEmailItem, "Mail");
                string MsgBodyName = RemoveInvalidCharsFromFileName(m_NamingConv);
                FinalBodyPath = objEmailItem.FolderPath;
                FinalBodyPath = FinalBodyPath.TrimStart(new char[] { '\\' });
                int mailBoxNameLength = m_MailBoxName.Length;
                FinalBodyPath = FinalBodyPath.Substring(mailBoxNameLength);
                FinalBodyPath = m_strFinalPath + FinalBodyPath;

                m_iMailCount = m_iMailCount + 1;

                // Here the convention-7 counter replaces the name before the existing-file check,
                // so a counter that is already taken still gets a "(n)" suffix.
                if (this.m_ConventionIndex == 7)
                {
                    MsgBodyName = CheckIfFilePathIsLong(FinalBodyPath, m_FinalPath, MsgBodyName);
                }
                string objRDOFolderID = objEmailItem.m_objMail_ID.m_objFolderID.m_strFolderID;
                if (m_objBatchOSTManager.m_FolderInfo.ContainsKey(objRDOFolderID))
                {
                    objRDOFolder = m_objBatchOSTManager.m_FolderInfo[objRDOFolderID];
                }
                CreateParams objCreateParams = new CreateParams();
                // "(1)", "(2)" and so on are tried before ".msg" until the name is free.
                DestFilePath = FinalBodyPath + MsgBodyName + ".msg";
                while (File.Exists(DestFilePath))
                {
                    DestFilePath = FinalBodyPath + MsgBodyName + "(" + cnt.ToString() + ")" + ".msg"; cnt++;
                }
                MsgBodyName = Path.GetFileNameWithoutExtension(DestFilePath);

                objCreateParams.DestinationFileNameWithoutExtension = MsgBodyName;
                objCreateParams.DestinationFolderPath = FinalBodyPath;
                objCreateParams.objGenericMsgItem = objEmailItem;
                objCreateParams.ShortFolderPath = m_FinalPath;
                string MsgTempPath = objEmailItem.m_strEMLFilePath;
                MsgTempPath = Path.GetDirectoryName(MsgTempPath);
                if (m_IWriterObj != null)
                {
                    m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
                }
                // Empties the folder that holds the item's temporary EML once the writer has the
                // item.
                ProcessTempPath(MsgTempPath);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Hands a calendar item to the writer in its folder, which is found by path as in
        /// ConvertOstToPst. Temporary storage here is a folder under the roaming application data
        /// directory rather than MessageClass.TempPath, and no duplicate check is made.
        /// </summary>
        public void EveCalFound(object p_AppointmentItem)
        {
            string MethodName = "EveCalFound";
            TORTEZA.SysMessagingItems.Folder objRDOFolder = null;
            TORTEZA.SysMessagingItems.AppointmentItem objAppointmentItem = (TORTEZA.SysMessagingItems.AppointmentItem)p_AppointmentItem;
            try
            {
                // "\IPMRoot\Calendar\" looks up "Calendar" in m_FolderList. A missing entry leaves
                // the folder null; the path test below then throws, and the item is logged and
                // skipped.
                string strSourceFolderPath = objAppointmentItem.FolderPath.Trim(new char[] { '\\' });
                strSourceFolderPath = strSourceFolderPath.Replace(@"IPMRoot" + @"\", "").Trim();
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(strSourceFolderPath))
                {
                    objRDOFolder = m_objBatchOSTManager.m_FolderList[strSourceFolderPath];
                }

                // Each item gets its own parameter object, carrying only the temporary storage
                // folder and the item.
                CreateParams objCreateParams = new CreateParams();
                objCreateParams.TempStorageFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDTPL\PSTCompress\";
                objCreateParams.objGenericMsgItem = objAppointmentItem;
                string displaytxt = "Top of Personal Folders";
                string displaytxt1 = "Top of Outlook data file";
                // Strips the root marker on the shared Folder object, so this happens only for the
                // first item of each folder.
                if (objRDOFolder.m_folderPath.Contains(displaytxt))
                {
                    int markerLength = displaytxt.Length;
                    int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt) + markerLength;
                    objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                }
                else if (objRDOFolder.m_folderPath.Contains(displaytxt1))
                {
                    int markerLength = displaytxt1.Length;
                    int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt1) + markerLength;
                    objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                }
                if (m_IWriterObj != null)
                    m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Returns true for a new appointment whose key has just been recorded, and false for a key
        /// that is already known or empty. Each Calender_* flag adds one part. An empty value adds
        /// a fixed placeholder instead, except the sender name, which adds nothing.
        /// </summary>
        public bool removeDuplicateAppointmentItemsCheck(TORTEZA.SysMessagingItems.AppointmentItem f_objAppointment)
        {
            bool isitemadd = false;
            string Subject = "";
            string stdate = "";
            string enddate = "";
            string Category = "";
            string Location = "";
            string to = "";
            string cc = "";
            string bcc = "";
            string SenderName = "";
            string concatenation = "";
            // Subject part: the trimmed subject, or "apposubject" when the subject is empty.
            if (MessageClass.Calender_Subject == true)
            {
                if (!String.IsNullOrEmpty(f_objAppointment.Subject))
                {
                    Subject = f_objAppointment.Subject.Trim(); ;
                    concatenation = concatenation + Subject;
                }
                else
                {
                    Subject = "apposubject";
                    concatenation = concatenation + Subject;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Calender_StartDate == true)
            {
                // Start and end contribute only their dates, so appointments on the same days but
                // at other times share these parts.
                stdate = createDateTime(f_objAppointment.Start.Day, f_objAppointment.Start.Month, f_objAppointment.Start.Second, f_objAppointment.Start.Minute, f_objAppointment.Start.Hour, f_objAppointment.Start.Year);
                concatenation = concatenation + stdate;
            }
            if (MessageClass.Calender_EndDate == true)
            {
                enddate = createDateTime(f_objAppointment.End.Day, f_objAppointment.End.Month, f_objAppointment.End.Second, f_objAppointment.End.Minute, f_objAppointment.End.Hour, f_objAppointment.End.Year);
                concatenation = concatenation + enddate;
            }
            // Attachment part: the count followed by the "-"-joined file names, or "0" when there
            // are no attachments. Exceptions are ignored.
            if (MessageClass.Calender_Attachment == true)
            {
                try
                {
                    if (f_objAppointment.Attachments != null && f_objAppointment.Attachments.Count > 0)
                    {
                        concatenation = concatenation + f_objAppointment.Attachments.Count.ToString();
                        for (int ind = 0; ind < ((TORTEZA.SysMessagingItems.GenericMessageItem)f_objAppointment).Attachments.Count; ind++)
                        {
                            TORTEZA.SysMessagingItems.Attachment objAttach = (TORTEZA.SysMessagingItems.Attachment)((TORTEZA.SysMessagingItems.GenericMessageItem)f_objAppointment).Attachments[ind];
                            if (!String.IsNullOrEmpty(objAttach.FileName))
                            {
                                concatenation = concatenation + objAttach.FileName + "-";
                            }
                        }
                        concatenation = concatenation.TrimEnd(new Char[] { '-' });
                    }

                    
                    else
                    {
                        concatenation = concatenation + (0).ToString();
                        concatenation = concatenation.Trim();
                    }
                }
                catch (Exception)
                {
                }
            }
            // Categories part: the trimmed categories, or "appocat" when empty.
            if (MessageClass.Calender_Categories == true)
            {
                if (!String.IsNullOrEmpty(f_objAppointment.Categories))
                {
                    Category = f_objAppointment.Categories.Trim(); ;
                    concatenation = concatenation + Category;
                }
                else
                {
                    Category = "appocat";
                    concatenation = concatenation + Category;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Calender_To == true)
            {
                if (!String.IsNullOrEmpty(f_objAppointment.To))
                {
                    to = f_objAppointment.To.Trim(); ;
                    concatenation = concatenation + to;
                }
                else
                {
                    to = "appoto";
                    concatenation = concatenation + to;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Calender_CC == true)
            {
                if (!String.IsNullOrEmpty(f_objAppointment.CC))
                {
                    cc = f_objAppointment.CC.Trim(); ;
                    concatenation = concatenation + cc;
                }
                else
                {
                    cc = "appocc";
                    concatenation = concatenation + cc;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Calender_Bcc == true)
            {
                if (!String.IsNullOrEmpty(f_objAppointment.BCC))
                {
                    bcc = f_objAppointment.BCC.Trim(); ;
                    concatenation = concatenation + bcc;
                }
                else
                {
                    bcc = "appobcc";
                    concatenation = concatenation + bcc;
                    concatenation = concatenation.Trim();
                }
            }
            // Sender name adds nothing when it is empty, unlike the other fields.
            if (MessageClass.Calender_SenderName == true)
            {
                if (!String.IsNullOrEmpty(f_objAppointment.SenderName))
                {
                    SenderName = f_objAppointment.SenderName.Trim(); ;
                }
                concatenation = concatenation + SenderName;
            }
            if (MessageClass.Calender_Location == true)
            {
                if (!String.IsNullOrEmpty(f_objAppointment.Location))
                {
                    Location = f_objAppointment.Location.Trim(); ;
                    concatenation = concatenation + Location;
                }
                else
                {
                    Location = "apploc";
                    concatenation = concatenation + Location;
                    concatenation = concatenation.Trim();
                }
            }
            // A key that is only "0" or a single placeholder, as when one flag is on and its value
            // is empty, counts as new without being recorded. With the subject and location flags
            // on and both values empty, the key "apposubjectapploc" fails this test, so it is
            // recorded and a second such item returns false.
            if (concatenation.Equals("0") || concatenation.Equals("apploc") || concatenation.Equals("appobcc") || concatenation.Equals("appocc") || concatenation.Equals("appoto") || concatenation.Equals("appocat") || concatenation.Equals("apposubject"))
            {
                return true;
            }
            string RealVal = concatenation;
            // Quotes are doubled only in the filter text; the stored row keeps the original.
            concatenation = concatenation.Replace("'", "''");
            DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + concatenation + "'");
            if (ExistingRows.Length < 1)
            {
                if (!string.IsNullOrEmpty(concatenation))
                {
                    DataRow row = m_DupItemsDataTable.NewRow();
                    row[0] = RealVal;
                    m_DupItemsDataTable.Rows.Add(row);
                    isitemadd = true;
                }
            }
            else
            {
                isitemadd = false;
            }
            return isitemadd;
        }
        /// <summary>
        /// Hands a contact to the writer in its folder, found by path as in ConvertOstToPst, with
        /// the same one-time root-marker stripping on the shared Folder. No duplicate check is made
        /// here.
        /// </summary>
        public void EveContFound(object p_ContactItem)
        {
            string MethodName = "EveContFound";
            TORTEZA.SysMessagingItems.Folder objRDOFolder = null;
            TORTEZA.SysMessagingItems.ContactItem objContactItem = (TORTEZA.SysMessagingItems.ContactItem)p_ContactItem;
            try
            {

                // Contacts expose their folder as FoldePath, so "\IPMRoot\Contacts\" looks up
                // "Contacts".
                string strSourceFolderPath = objContactItem.FoldePath.Trim(new char[] { '\\' });
                strSourceFolderPath = strSourceFolderPath.Replace(@"IPMRoot" + @"\", "").Trim();
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(strSourceFolderPath))
                {
                    objRDOFolder = m_objBatchOSTManager.m_FolderList[strSourceFolderPath];
                }
                CreateParams objCreateParams = new CreateParams();
                objCreateParams.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParams.objGenericMsgItem = objContactItem;
                string displaytxt = "Top of Personal Folders";
                string displaytxt1 = "Top of Outlook data file";
                if (objRDOFolder.m_folderPath.Contains(displaytxt))
                {
                    int markerLength = displaytxt.Length;
                    int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt) + markerLength;
                    objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                }
                else if (objRDOFolder.m_folderPath.Contains(displaytxt1))
                {
                    int markerLength = displaytxt1.Length;
                    int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt1) + markerLength;
                    objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);

                }
                if (m_IWriterObj != null)
                    m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Returns true for a new contact whose key has just been recorded, and false for a key
        /// that is already known or empty. Each Contact_* flag adds the trimmed value, or a fixed
        /// placeholder when the value is empty. There is no placeholder-only shortcut here, so a
        /// second contact with the same empty fields returns false.
        /// </summary>
        public bool removeDuplicateContactItemsCheck(TORTEZA.SysMessagingItems.ContactItem f_objContactItem)
        {
            bool isitemadd = false;
            string f_arrfullname = "";
            string f_arremailid = "";
            string f_arrmobile = "";
            string f_arrlocation = "";
            string f_arrsubjectid = "";
            string f_arrjobtitle = "";
            string f_arrcategory = "";
            string f_arrcompany = "";
            string f_arrbirth = "";
            string f_arrbusAddress = "";
            string f_arrhomephone = "";
            string concatenation = "";
            // FullName part, or "fullname" when it is empty.
            if (MessageClass.Contact_FullName == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.FullName))
                {
                    f_arrfullname = "fullname";
                    concatenation = concatenation + f_arrfullname;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrfullname = f_objContactItem.FullName.Trim(); ;
                    concatenation = concatenation + f_arrfullname;
                }
            }
            if (MessageClass.Contact_Subject == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.Subject))
                {
                    f_arrsubjectid = "contactsubjects";
                    concatenation = concatenation + f_arrsubjectid;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrsubjectid = f_objContactItem.Subject.Trim(); ;
                    concatenation = concatenation + f_arrsubjectid;
                }
            }
            // Email1Address part, or "contmailingadd" when it is empty.
            if (MessageClass.Contact_MailAddress == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.Email1Address))
                {
                    f_arremailid = "contmailingadd";
                }
                else
                {
                    f_arremailid = f_objContactItem.Email1Address.Trim(); ;

                }
                concatenation = concatenation + f_arremailid;
            }
            if (MessageClass.Contact_MobileNo == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.MobileTelephoneNumber))
                {
                    f_arrmobile = "mobile";
                    concatenation = concatenation + f_arrmobile;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrmobile = f_objContactItem.MobileTelephoneNumber.Trim(); ;
                    concatenation = concatenation + f_arrmobile;
                }
            }

            if (MessageClass.Contact_JobTitles == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.JobTitle))
                {
                    f_arrjobtitle = "jobtitle";
                    concatenation = concatenation + f_arrjobtitle;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrjobtitle = f_objContactItem.JobTitle.Trim(); ;
                    concatenation = concatenation + f_arrjobtitle;
                }
            }
            if (MessageClass.Contact_Category == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.Categories))
                {
                    f_arrcategory = "cat";
                    concatenation = concatenation + f_arrcategory;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrcategory = f_objContactItem.Categories.Trim(); ;
                    concatenation = concatenation + f_arrcategory;
                }
            }
            if (MessageClass.Contact_Company == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.CompanyName))
                {
                    f_arrcompany = "company";
                    concatenation = concatenation + f_arrcompany;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrcompany = f_objContactItem.CompanyName.Trim(); ;
                    concatenation = concatenation + f_arrcompany;
                }
            }
            if (MessageClass.Contact_BirthDay == true)
            {
                // The birthday part is the date string from createDateTime.
                DateTime birthday = f_objContactItem.Birthday;
                if (birthday != null)
                {
                    f_arrbirth = createDateTime(f_objContactItem.Birthday.Day, f_objContactItem.Birthday.Month, f_objContactItem.Birthday.Second, f_objContactItem.Birthday.Minute, f_objContactItem.Birthday.Hour, f_objContactItem.Birthday.Year);
                    concatenation = concatenation + f_arrbirth;
                }
                else
                {
                    f_arrbirth = "birthday";
                    concatenation = concatenation + f_arrbirth;
                    concatenation = concatenation.Trim();
                }

            }
            if (MessageClass.Contact_BusinessAddress == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.BusinessAddress))
                {
                    f_arrbusAddress = "busAddress";
                    concatenation = concatenation + f_arrbusAddress ;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrbusAddress = f_objContactItem.BusinessAddress.Trim();
                    concatenation = concatenation + f_arrbusAddress ;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Contact_HomePhoneNo == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.HomeTelephoneNumber))
                {
                    f_arrhomephone = "homephone";
                    concatenation = concatenation + f_arrhomephone;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrhomephone = f_objContactItem.HomeTelephoneNumber.Trim();
                    concatenation = concatenation + f_arrhomephone;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Contact_Location == true)
            {
                if (String.IsNullOrEmpty(f_objContactItem.Location))
                {
                    f_arrlocation = "clocation";
                    concatenation = concatenation + f_arrlocation;
                    concatenation = concatenation.Trim();
                }
                else
                {
                    f_arrlocation = f_objContactItem.Location.Trim(); ;
                    concatenation = concatenation + f_arrlocation;
                    concatenation = concatenation.Trim();
                }
            }
            // Same lookup as in the other checks: quotes are doubled for the filter and the
            // original text is stored.
            string RealVal = concatenation;
            concatenation = concatenation.Replace("'", "''");
            DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + concatenation + "'");
            if (ExistingRows.Length < 1)
            {
                if (!string.IsNullOrEmpty(concatenation))
                {
                    DataRow row = m_DupItemsDataTable.NewRow();
                    row[0] = RealVal;
                    m_DupItemsDataTable.Rows.Add(row);
                    isitemadd = true;
                }
            }
            else
            {
                isitemadd = false;
            }
            return isitemadd;

        }
        /// <summary>
        /// Hands a note to the writer. When the form asks for duplicate removal and
        /// MessageClass.Notes is on, only notes that removeDuplicateNotesItemsCheck reports as new
        /// are written. The others raise the duplicate counters and are reported to the batch
        /// manager with their subject.
        /// </summary>
        public void EveNoteFound(object p_NoteItem)
        {
            string MethodName = "EveNoteFound";
            TORTEZA.SysMessagingItems.Folder objRDOFolder = null;
            TORTEZA.SysMessagingItems.NoteItem objNoteItem = (TORTEZA.SysMessagingItems.NoteItem)p_NoteItem;
            try
            {

                string strSourceFolderPath = objNoteItem.FolderPath.Trim(new char[] { '\\' });
                strSourceFolderPath = strSourceFolderPath.Replace(@"IPMRoot" + @"\", "").Trim();
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(strSourceFolderPath))
                {
                    objRDOFolder = m_objBatchOSTManager.m_FolderList[strSourceFolderPath];
                }
                CreateParams objCreateParams = new CreateParams();
                objCreateParams.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParams.objGenericMsgItem = objNoteItem;
                string displaytxt = "Top of Personal Folders";
                string displaytxt1 = "Top of Outlook data file";
                // One-time root-marker stripping on the shared Folder, as in the other handlers.
                if (objRDOFolder.m_folderPath.Contains(displaytxt))
                {
                    int markerLength = displaytxt.Length;
                    int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt) + markerLength;
                    objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                }
                else if (objRDOFolder.m_folderPath.Contains(displaytxt1))
                {
                    int markerLength = displaytxt1.Length;
                    int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt1) + markerLength;
                    objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);

                }
                // Duplicate removal applies only when both the form flag and MessageClass.Notes
                // are on; otherwise every note is written.
                if (m_objMainForm.m_removeDuplicateFlag)
                {
                    if (MessageClass.Notes == true)
                    {
                        bool result = removeDuplicateNotesItemsCheck(objNoteItem);
                        if (result == true)
                        {
                            if (m_IWriterObj != null)
                                m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
                        }
                        else
                        {
                            // Both duplicate counters rise; the GridV counter is the value shown
                            // through the batch manager.
                            m_FolderDuplicateCnt++;
                            m_FolderDuplicateCntGridV++;
                            m_objBatchOSTManager.updateDuplicateCount(m_FolderDuplicateCntGridV, m_MailBoxName);
                            m_objBatchOSTManager.eveDuplicateItemCompletion(objNoteItem.Subject, m_FolderDuplicateCntGridV, 0);
                        }
                    }
                    else
                    {
                        if (m_IWriterObj != null)
                            m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
                    }
                }
                else
                {
                    if (m_IWriterObj != null)
                        m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Returns true for a new note whose key has just been recorded, and false for a key that
        /// is already known or empty. Parts follow the Notes_* flags: subject or placeholder, body
        /// hash, categories or placeholder, creation date, and size when above zero.
        /// </summary>
        private bool removeDuplicateNotesItemsCheck(TORTEZA.SysMessagingItems.NoteItem f_objNoteItem)
        {
            bool isitemadd = false;

            string Subject = "";
            string Categories = "";
            string Size = "";
            string CreationTime = "";
            string BodyHash = "";

            string concatenation = "";
            // Subject part, or "notesubject" when the subject is empty.
            if (MessageClass.Notes_Subject == true)
            {
                if (!String.IsNullOrEmpty(f_objNoteItem.Subject))
                {
                    Subject = f_objNoteItem.Subject.Trim(); ;
                    concatenation = concatenation + Subject;
                }
                else
                {
                    Subject = "notesubject";
                    concatenation = concatenation + Subject;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Notes_Body == true)
            {
                if (!String.IsNullOrEmpty(f_objNoteItem.Body))
                {
                    // The plain body is hashed first, and the HTML body only when the plain one is
                    // empty; with neither, the part is empty.
                    BodyHash = createMD5Hash(f_objNoteItem.Body.Trim().Replace(" ", string.Empty));
                }
                else if (!String.IsNullOrEmpty(f_objNoteItem.HTMLBody))
                {
                    BodyHash = createMD5Hash(f_objNoteItem.HTMLBody.Trim().Replace(" ", string.Empty));
                }
                concatenation = concatenation + BodyHash;
            }
            if (MessageClass.Notes_Categories == true)
            {
                if (!String.IsNullOrEmpty(f_objNoteItem.Categories))
                {
                    Categories = f_objNoteItem.Categories.Trim(); ;
                    concatenation = concatenation + Categories;
                }
                else
                {
                    Categories = "notescat";
                    concatenation = concatenation + Categories;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Notes_CreationTime == true)
            {
                CreationTime = createDateTime(f_objNoteItem.CreationTime.Day, f_objNoteItem.CreationTime.Month, f_objNoteItem.CreationTime.Second, f_objNoteItem.CreationTime.Minute, f_objNoteItem.CreationTime.Hour, f_objNoteItem.CreationTime.Year);
                concatenation = concatenation + CreationTime;
            }

            // Size is added only when it is above zero, so a zero size adds nothing.
            if (MessageClass.Notes_Size == true)
            {
                if (f_objNoteItem.Size > 0)
                {
                    Size = f_objNoteItem.Size.ToString();
                }
                concatenation = concatenation + Size;
            }
            string RealVal = concatenation;
            concatenation = concatenation.Replace("'", "''");
            DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + concatenation + "'");
            if (ExistingRows.Length < 1)
            {
                if (!string.IsNullOrEmpty(concatenation))
                {
                    DataRow row = m_DupItemsDataTable.NewRow();
                    row[0] = RealVal;
                    m_DupItemsDataTable.Rows.Add(row);
                    isitemadd = true;
                }
            }
            else
            {
                isitemadd = false;
            }
            return isitemadd;
        }
        /// <summary>
        /// Hands a journal item to the writer in its folder, found by path, with the same one-time
        /// root-marker stripping. No duplicate check is made here.
        /// </summary>
        public void EveJrnlFound(object p_JrnlItem)
        {
            string MethodName = "EveJrnlFound";
            TORTEZA.SysMessagingItems.Folder objRDOFolder = null;
            TORTEZA.SysMessagingItems.JournalItem objJrnlItem = (TORTEZA.SysMessagingItems.JournalItem)p_JrnlItem;
            try
            {

                string strSourceFolderPath = objJrnlItem.FolderPath.Trim(new char[] { '\\' });
                strSourceFolderPath = strSourceFolderPath.Replace(@"IPMRoot" + @"\", "").Trim();
                if (m_objBatchOSTManager.m_FolderList.ContainsKey(strSourceFolderPath))
                {
                    objRDOFolder = m_objBatchOSTManager.m_FolderList[strSourceFolderPath];
                }
                CreateParams objCreateParams = new CreateParams();
                objCreateParams.TempStorageFolderPath = MessageClass.TempPath;
                objCreateParams.objGenericMsgItem = objJrnlItem;
                string displaytxt = "Top of Personal Folders";
                string displaytxt1 = "Top of Outlook data file";
                if (objRDOFolder.m_folderPath.Contains(displaytxt))
                {
                    int markerLength = displaytxt.Length;
                    int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt) + markerLength;
                    objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                }
                else if (objRDOFolder.m_folderPath.Contains(displaytxt1))
                {
                    int markerLength = displaytxt1.Length;
                    int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt1) + markerLength;
                    objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);

                }
                if (m_IWriterObj != null)
                    m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Returns true for a new journal item whose key has just been recorded, and false for a
        /// key that is already known or empty. The Journal_EntryType flag adds the item's EntryID.
        /// A missing subject or entry ID adds nothing, while missing attachments, categories and
        /// companies add placeholders.
        /// </summary>
        public bool removeDuplicateJournalsItemsCheck(TORTEZA.SysMessagingItems.JournalItem f_objJrnlItem)
        {
            bool isitemadd = false;

            string Subject = "";
            string Categories = "";
            string sttime = "";
            string BodyHash = "";
            string EntryType = "";
            string Companies = "";

            string concatenation = "";
            if (MessageClass.Journal_Subject == true)
            {
                if (!String.IsNullOrEmpty(f_objJrnlItem.Subject))
                {
                    Subject = f_objJrnlItem.Subject.Trim(); ;
                }
                concatenation = concatenation + Subject;
            }
            // Start part: the date only, without the time.
            if (MessageClass.Journal_Start == true)
            {
                sttime = createDateTime(f_objJrnlItem.Start.Day, f_objJrnlItem.Start.Month, f_objJrnlItem.Start.Second, f_objJrnlItem.Start.Minute, f_objJrnlItem.Start.Hour, f_objJrnlItem.Start.Year);
                concatenation = concatenation + sttime;
            }
            if (MessageClass.Journal_Attachment == true)
            {
                try
                {

                    if (f_objJrnlItem.Attachments != null && f_objJrnlItem.Attachments.Count > 0)
                    {
                        concatenation = concatenation + f_objJrnlItem.Attachments.Count.ToString();
                        for (int ind = 0; ind < ((TORTEZA.SysMessagingItems.GenericMessageItem)f_objJrnlItem).Attachments.Count; ind++)
                        {
                            TORTEZA.SysMessagingItems.Attachment objAttach = (TORTEZA.SysMessagingItems.Attachment)((TORTEZA.SysMessagingItems.GenericMessageItem)f_objJrnlItem).Attachments[ind];
                            if (!String.IsNullOrEmpty(objAttach.FileName))
                            {
                                concatenation = concatenation + objAttach.FileName + "-";
                            }
                        }
                        concatenation = concatenation.TrimEnd(new Char[] { '-' });
                    }
                    
                    else
                    {
                        concatenation = concatenation + "jouratt";
                        concatenation = concatenation.Trim();
                    }
                }
                catch (Exception)
                {
                }

            }
            // Body part: a hash of the plain body, or of the HTML body when the plain one is
            // empty.
            if (MessageClass.Journal_Body == true)
            {
                if (!String.IsNullOrEmpty(f_objJrnlItem.Body))
                {
                    BodyHash = createMD5Hash(f_objJrnlItem.Body.Trim().Replace(" ", string.Empty));
                }
                else if (!String.IsNullOrEmpty(f_objJrnlItem.HTMLBody))
                {
                    BodyHash = createMD5Hash(f_objJrnlItem.HTMLBody.Trim().Replace(" ", string.Empty));
                }
                concatenation = concatenation + BodyHash;
            }
            if (MessageClass.Journal_Categories == true)
            {
                if (!String.IsNullOrEmpty(f_objJrnlItem.Categories))
                {
                    Categories = f_objJrnlItem.Categories.Trim(); ;
                    concatenation = concatenation + Categories;
                }
                else
                {
                    Categories = "journalcat";
                    concatenation = concatenation + Categories;
                    concatenation = concatenation.Trim();
                }
            }
            // The item's EntryID, trimmed, or nothing when it is missing.
            if (MessageClass.Journal_EntryType == true)
            {
                if (!string.IsNullOrEmpty(f_objJrnlItem.EntryID))
                {
                    EntryType = f_objJrnlItem.EntryID.Trim();
                }
                concatenation = concatenation + EntryType;
            }
            if (MessageClass.Journal_Companies == true)
            {
                if (!String.IsNullOrEmpty(f_objJrnlItem.Companies))
                {
                    Companies = f_objJrnlItem.Companies.Trim();
                    concatenation = concatenation + Companies;
                }
                else
                {
                    Companies = "journalcompny";
                    concatenation = concatenation + Companies;
                    concatenation = concatenation.Trim();
                }
            }
            // A key that is only one of these placeholders counts as new without being recorded.
            if (concatenation.Equals("jouratt") || concatenation.Equals("journalcompny") || concatenation.Equals("journalcat"))
            {
                return true;
            }
            string RealVal = concatenation;
            concatenation = concatenation.Replace("'", "''");
            DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + concatenation + "'");
            if (ExistingRows.Length < 1)
            {
                if (!string.IsNullOrEmpty(concatenation))
                {
                    DataRow row = m_DupItemsDataTable.NewRow();
                    row[0] = RealVal;
                    m_DupItemsDataTable.Rows.Add(row);
                    isitemadd = true;
                }
            }
            else
            {
                isitemadd = false;
            }
            return isitemadd;
        }
        /// <summary>
        /// Hands a task to the writer in its folder, found by path. While m_bMergeContacts is true
        /// nothing is written, and the task is dropped without any message.
        /// </summary>
        public void EveTaskFound(object p_TaskItem)
        {
            string MethodName = "EveTaskFound";
            TORTEZA.SysMessagingItems.Folder objRDOFolder = null;
            TORTEZA.SysMessagingItems.TaskItem objTaskItem = (TORTEZA.SysMessagingItems.TaskItem)p_TaskItem;
            try
            {
                if (m_bMergeContacts == false)
                {
                    string strSourceFolderPath = objTaskItem.FolderPath.Trim(new char[] { '\\' });
                    strSourceFolderPath = strSourceFolderPath.Replace(@"IPMRoot" + @"\", "").Trim();
                    if (m_objBatchOSTManager.m_FolderList.ContainsKey(strSourceFolderPath))
                    {
                        objRDOFolder = m_objBatchOSTManager.m_FolderList[strSourceFolderPath];
                    }

                    CreateParams objCreateParams = new CreateParams();
                    objCreateParams.TempStorageFolderPath = MessageClass.TempPath;
                    objCreateParams.objGenericMsgItem = objTaskItem;
                    string displaytxt = "Top of Personal Folders";
                    string displaytxt1 = "Top of Outlook data file";
                    if (objRDOFolder.m_folderPath.Contains(displaytxt))
                    {
                        int markerLength = displaytxt.Length;
                        int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt) + markerLength;
                        objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                    }
                    else if (objRDOFolder.m_folderPath.Contains(displaytxt1))
                    {
                        int markerLength = displaytxt1.Length;
                        int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt1) + markerLength;
                        objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);

                    }
                    if (m_IWriterObj != null)
                        m_IWriterObj.AddItem(objRDOFolder, objCreateParams);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Returns true for a new task whose key has just been recorded, and false for a key that
        /// is already known or empty. Parts follow the Task_* flags: subject, start date, body
        /// hash, due date, categories or placeholder, companies or placeholder, status, and
        /// attachments or placeholder.
        /// </summary>
        public bool removeDuplicateTaskItemsCheck(TORTEZA.SysMessagingItems.TaskItem f_objTaskItem)
        {
            bool isitemadd = false;
            string Subject = "";
            string duedate = "";
            string startdate = "";
            string Category = "";
            string BodyHash = "";
            string company = "";
            string concatenation = "";
            if (MessageClass.Task_Subject == true)
            {
                if (!String.IsNullOrEmpty(f_objTaskItem.Subject))
                {
                    Subject = f_objTaskItem.Subject.Trim(); ;
                }
                concatenation = concatenation + Subject;
            }
            // Start date part, date only.
            if (MessageClass.Task_StartDate == true)
            {
                startdate = createDateTime(f_objTaskItem.StartDate.Day, f_objTaskItem.StartDate.Month, f_objTaskItem.StartDate.Second, f_objTaskItem.StartDate.Minute, f_objTaskItem.StartDate.Hour, f_objTaskItem.StartDate.Year);
                concatenation = concatenation + startdate;
            }
            if (MessageClass.Task_Body == true)
            {
                if (!String.IsNullOrEmpty(f_objTaskItem.Body))
                {
                    BodyHash = createMD5Hash(f_objTaskItem.Body.Trim().Replace(" ", string.Empty));
                }
                else if (!String.IsNullOrEmpty(f_objTaskItem.HTMLBody))
                {
                    BodyHash = createMD5Hash(f_objTaskItem.HTMLBody.Trim().Replace(" ", string.Empty));
                }

                concatenation = concatenation + BodyHash;
            }
            // Due date part, date only.
            if (MessageClass.Task_DueDate == true)
            {
                duedate = createDateTime(f_objTaskItem.DueDate.Day, f_objTaskItem.DueDate.Month, f_objTaskItem.DueDate.Second, f_objTaskItem.DueDate.Minute, f_objTaskItem.DueDate.Hour, f_objTaskItem.DueDate.Year);
                concatenation = concatenation + duedate;
            }
            if (MessageClass.Task_Categories == true)
            {
                if (!String.IsNullOrEmpty(f_objTaskItem.Categories))
                {
                    Category = f_objTaskItem.Categories.Trim(); ;
                    concatenation = concatenation + Category;
                }
                else
                {
                    Category = "taskcat";
                    concatenation = concatenation + Category;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Task_Companies == true)
            {
                if (!String.IsNullOrEmpty(f_objTaskItem.Companies))
                {
                    company = f_objTaskItem.Companies.Trim(); ;
                    concatenation = concatenation + company;
                }
                else
                {
                    company = "taskcompany";
                    concatenation = concatenation + company;
                    concatenation = concatenation.Trim();
                }
            }
            if (MessageClass.Task_status == true)
            {
                try
                {
                    // A status value of zero or more adds its enum name; a negative value adds
                    // "stat0".
                    if ((int)f_objTaskItem.Status > -1)
                    {
                        try
                        {
                            string Val = f_objTaskItem.Status.ToString().Trim('"');
                            concatenation = concatenation + Val;
                            concatenation = concatenation.Trim();
                        }
                        catch (Exception)
                        { }
                    }
                    else
                    {
                        concatenation = concatenation + "stat0";
                    }

                }
                catch (Exception)
                {

                }


            }
            if (MessageClass.Task_Attachment == true)
            {
                try
                {
                    if (f_objTaskItem.Attachments != null && f_objTaskItem.Attachments.Count > 0)
                    {
                        concatenation = concatenation + f_objTaskItem.Attachments.Count.ToString();
                        for (int ind = 0; ind < ((TORTEZA.SysMessagingItems.GenericMessageItem)f_objTaskItem).Attachments.Count; ind++)
                        {
                            TORTEZA.SysMessagingItems.Attachment objAttach = (TORTEZA.SysMessagingItems.Attachment)((TORTEZA.SysMessagingItems.GenericMessageItem)f_objTaskItem).Attachments[ind];
                            if (!String.IsNullOrEmpty(objAttach.FileName))
                            {
                                concatenation = concatenation + objAttach.FileName + "-";
                            }
                        }
                        concatenation = concatenation.TrimEnd(new Char[] { '-' });
                    }
                    else
                    {
                        concatenation = concatenation + "taskatt";
                        concatenation = concatenation.Trim();
                    }
                }
                catch (Exception)
                {
                }
            }
            // A key that is only one placeholder counts as new without being recorded.
            if (concatenation.Equals("taskatt") || concatenation.Equals("taskcompany") || concatenation.Equals("taskcat"))
            {
                return true;
            }
            string RealVal = concatenation;
            concatenation = concatenation.Replace("'", "''");
            DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + concatenation + "'");
            if (ExistingRows.Length < 1)
            {
                if (!string.IsNullOrEmpty(concatenation))
                {
                    DataRow row = m_DupItemsDataTable.NewRow();
                    row[0] = RealVal;
                    m_DupItemsDataTable.Rows.Add(row);
                    isitemadd = true;
                }
            }
            else
            {
                isitemadd = false;
            }
            return isitemadd;
        }
        /// <summary>
        /// Hands a distribution list to the writer in its folder, found by path. With m_bIsMerge,
        /// the shared Folder loses its root marker first; with only m_bJoin, the folder is passed
        /// as it is; with neither, the item is not written.
        /// </summary>
        public void EveDistListItemFound(object p_objDistList)
        {
            string MethodName = "EveDistListItemFound";
            TORTEZA.SysMessagingItems.Folder objRDOFolder = null;
            TORTEZA.SysMessagingItems.DistListItem objDistListItem = (TORTEZA.SysMessagingItems.DistListItem)p_objDistList;
            try
            {
                string strSourceFolderPath = objDistListItem.FolderPath.Trim(new char[] { '\\' });
                strSourceFolderPath = strSourceFolderPath.Replace(@"IPMRoot" + @"\", "").Trim();

                if (m_objBatchOSTManager.m_FolderList.ContainsKey(strSourceFolderPath))
                {
                    objRDOFolder = m_objBatchOSTManager.m_FolderList[strSourceFolderPath];
                }

                // Only the temporary storage folder and the item are set; the writer gets the rest
                // from the folder object.
                CreateParams cParams = new CreateParams();
                cParams.TempStorageFolderPath = MessageClass.TempPath;

                cParams.objGenericMsgItem = objDistListItem;
                if (m_bIsMerge == true)
                {
                    string displaytxt = "Top of Personal Folders";
                    string displaytxt1 = "Top of Outlook data file";
                    if (objRDOFolder.m_folderPath.Contains(displaytxt))
                    {
                        int markerLength = displaytxt.Length;
                        int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt) + markerLength;
                        objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);
                    }
                    else if (objRDOFolder.m_folderPath.Contains(displaytxt1))
                    {
                        int markerLength = displaytxt1.Length;
                        int startIndex = objRDOFolder.m_folderPath.IndexOf(displaytxt1) + markerLength;
                        objRDOFolder.m_folderPath = objRDOFolder.m_folderPath.Substring(startIndex);

                    }
                    if (m_IWriterObj != null)
                        m_IWriterObj.AddItem(objRDOFolder, cParams);
                }
                else if (m_bJoin == true)
                {
                    if (m_IWriterObj != null)
                        m_IWriterObj.AddItem(objRDOFolder, cParams);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }

        /// <summary>
        /// Sets m_NamingConv from an item's subject, sender name and received date, according to
        /// the naming index. A branch runs only when the item's exact runtime type matches
        /// p_NamingConvention and its subject is not null; otherwise m_NamingConv keeps its
        /// previous value. Mail and Contact read m_ConventionIndex, while Appointment, Journal and
        /// Task read m_NewConventionIndex.
        /// </summary>
        public void SelectNamingConvention(object p_MailType, string p_NamingConvention)
        {
            string MethodName = "SelectNamingConvention";
            try
            {
                string day = "", month = "", year = "", hr = "", min = "", sec = "";
                switch (p_NamingConvention)
                {
                    case "Mail":
                        // Because the test compares GetType exactly, a subclass of Mail falls
                        // through and leaves the name unchanged.
                        if (p_MailType.GetType() == typeof(TORTEZA.SysMessagingItems.Mail))
                        {
                            if (((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject != null)
                            {
                                // Date parts are not padded: 5 March 2021 gives "5", "3" and
                                // "2021".
                                day = ((TORTEZA.SysMessagingItems.Mail)p_MailType).ReceivedDateTime.Day.ToString();
                                month = ((TORTEZA.SysMessagingItems.Mail)p_MailType).ReceivedDateTime.Month.ToString();
                                year = ((TORTEZA.SysMessagingItems.Mail)p_MailType).ReceivedDateTime.Year.ToString();
                                hr = ((TORTEZA.SysMessagingItems.Mail)p_MailType).ReceivedDateTime.Hour.ToString();
                                min = ((TORTEZA.SysMessagingItems.Mail)p_MailType).ReceivedDateTime.Minute.ToString();
                                sec = ((TORTEZA.SysMessagingItems.Mail)p_MailType).ReceivedDateTime.Second.ToString();
                                m_NamingConv = ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject;
                                m_NamingConvSender = ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName;
                                // With subject "Hi", sender "Ann" and 5 March 2021, the indexes
                                // give: 0 "Hi", 1 "Hi_5_3_2021", 2 "Ann_Hi_2021_3_5", 3
                                // "5_3_2021_Ann_Hi", 4 "2021_3_5_Ann_Hi", 5 "3_5_2021_Hi_Ann", 6
                                // "2021_3_5_Hi", 7 the counter, and any other index "No Subject".
                                switch (this.m_ConventionIndex)
                                {
                                    case 0:
                                        {
                                            m_NamingConv = ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject;
                                            // Only an empty subject becomes "NO SUBJECT", since a
                                            // null subject never reaches this switch.
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = "NO SUBJECT";
                                            }
                                        } break;
                                    case 1:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject + "_" + day + "_" + month + "_" + year;
                                            }

                                        } break;
                                    case 2:
                                        {
                                            // An empty subject puts the sender first, and an empty
                                            // sender leaves subject and date. A null sender
                                            // concatenates as nothing, so with an empty subject
                                            // too the result is "_2021_3_5".
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName + "_" + year + "_" + month + "_" + day;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }

                                        } break;
                                    case 3:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject;
                                            }

                                        } break;
                                    case 4:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject;
                                            }
                                        } break;

                                    case 5:
                                        {

                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).SenderName;

                                            }
                                        } break;

                                    case 6:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.Mail)p_MailType).Subject;
                                            }

                                        } break;
                                    case 7:
                                        {
                                            // The increment comes after the read, so the first
                                            // mail in a folder gets "1" and Count moves on to 2.
                                            int count = this.Count++;
                                            m_NamingConv = count.ToString();
                                        } break;
                                    // An index outside 0 to 7 gives "No Subject" for every item;
                                    // the callers then number the same-named files.
                                    default:
                                        m_NamingConv = "No Subject";
                                        break;
                                }
                            }
                        }
                        break;

                    case "Appointment":
                        if (p_MailType.GetType() == typeof(TORTEZA.SysMessagingItems.AppointmentItem))
                        {
                            if (((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject != null)
                            {
                                // Appointments take their date from ReceivedTime.
                                day = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).ReceivedTime.Day.ToString();
                                month = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).ReceivedTime.Month.ToString();
                                year = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).ReceivedTime.Year.ToString();
                                hr = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).ReceivedTime.Hour.ToString();
                                min = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).ReceivedTime.Minute.ToString();
                                sec = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).ReceivedTime.Second.ToString();
                                m_NamingConv = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject;
                                m_NamingConvSender = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName;
                                // Same patterns as the mail branch, but the index is
                                // m_NewConventionIndex.
                                switch (m_NewConventionIndex)
                                {
                                    case 0:
                                        {
                                            m_NamingConv = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject;
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = "NO SUBJECT";
                                            }
                                        } break;
                                    case 1:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject + "_" + day + "_" + month + "_" + year;
                                            }

                                        } break;
                                    case 2:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName + "_" + year + "_" + month + "_" + day;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }

                                        } break;
                                    case 3:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject;
                                            }

                                        } break;
                                    case 4:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject;
                                            }
                                        } break;

                                    case 5:
                                        {

                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).SenderName;

                                            }
                                        } break;

                                    case 6:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.AppointmentItem)p_MailType).Subject;
                                            }

                                        } break;
                                    case 7:
                                        {
                                            // Convention 7 here counts the files in
                                            // m_FinalFolderPath and adds one, instead of using
                                            // Count. A null or missing folder throws; the outer
                                            // catch logs it, and m_NamingConv is left as the
                                            // subject set above.
                                            m_NamingConv = GetLastCounterFromDestination(m_FinalFolderPath);
                                        } break;
                                    default:
                                        m_NamingConv = "No Subject";
                                        break;
                                }
                            }
                        }
                        break;

                    case "Journal":
                        if (p_MailType.GetType() == typeof(TORTEZA.SysMessagingItems.JournalItem))
                        {
                            if (((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject != null)
                            {
                                day = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).ReceivedTime.Day.ToString();
                                month = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).ReceivedTime.Month.ToString();
                                year = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).ReceivedTime.Year.ToString();
                                hr = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).ReceivedTime.Hour.ToString();
                                min = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).ReceivedTime.Minute.ToString();
                                sec = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).ReceivedTime.Second.ToString();
                                m_NamingConv = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject;
                                m_NamingConvSender = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName;
                                // Journal items use the same patterns, again indexed by
                                // m_NewConventionIndex.
                                switch (m_NewConventionIndex)
                                {
                                    case 0:
                                        {
                                            m_NamingConv = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject;
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = "NO SUBJECT";
                                            }
                                        } break;
                                    case 1:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject + "_" + day + "_" + month + "_" + year;
                                            }

                                        } break;
                                    case 2:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName + "_" + year + "_" + month + "_" + day;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }

                                        } break;
                                    case 3:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject;
                                            }

                                        } break;
                                    case 4:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject;
                                            }

                                        } break;

                                    case 5:
                                        {

                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).SenderName;
                                            }
                                        } break;

                                    case 6:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.JournalItem)p_MailType).Subject;
                                            }

                                        } break;
                                    case 7:
                                        {
                                            // The counter comes from the file count of
                                            // m_FinalFolderPath, as in the appointment branch.
                                            m_NamingConv = GetLastCounterFromDestination(m_FinalFolderPath);
                                        } break;
                                    default:
                                        m_NamingConv = "No Subject";
                                        break;
                                }
                            }
                        }
                        break;
                    case "Task":
                        if (p_MailType.GetType() == typeof(TORTEZA.SysMessagingItems.TaskItem))
                        {
                            if (((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject != null)
                            {
                                day = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).ReceivedTime.Day.ToString();
                                month = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).ReceivedTime.Month.ToString();
                                year = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).ReceivedTime.Year.ToString();
                                hr = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).ReceivedTime.Hour.ToString();
                                min = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).ReceivedTime.Minute.ToString();
                                sec = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).ReceivedTime.Second.ToString();
                                m_NamingConv = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject;
                                m_NamingConvSender = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName;
                                // Tasks follow the same patterns, indexed by m_NewConventionIndex.
                                switch (m_NewConventionIndex)
                                {
                                    case 0:
                                        {
                                            m_NamingConv = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject;
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = "NO SUBJECT";
                                            }
                                        } break;
                                    case 1:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject + "_" + day + "_" + month + "_" + year;
                                            }

                                        } break;
                                    case 2:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName + "_" + year + "_" + month + "_" + day;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }

                                        } break;
                                    case 3:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject;
                                            }

                                        } break;
                                    case 4:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject;
                                            }
                                        } break;

                                    case 5:
                                        {

                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).SenderName;
                                            }
                                        } break;

                                    case 6:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.TaskItem)p_MailType).Subject;
                                            }

                                        } break;
                                    case 7:
                                        {
                                            m_NamingConv = GetLastCounterFromDestination(m_FinalFolderPath);
                                        } break;
                                    default:
                                        m_NamingConv = "No Subject";
                                        break;
                                }
                            }
                        }
                        break;
                    case "Contact":
                        if (p_MailType.GetType() == typeof(TORTEZA.SysMessagingItems.ContactItem))
                        {
                            if (((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject != null)
                            {
                                day = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).ReceivedTime.Day.ToString();
                                month = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).ReceivedTime.Month.ToString();
                                year = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).ReceivedTime.Year.ToString();
                                hr = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).ReceivedTime.Hour.ToString();
                                min = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).ReceivedTime.Minute.ToString();
                                sec = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).ReceivedTime.Second.ToString();
                                m_NamingConv = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject;
                                m_NamingConvSender = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName;
                                // Contacts follow the same patterns but, like mail, read
                                // m_ConventionIndex.
                                switch (m_ConventionIndex)
                                {
                                    case 0:
                                        {
                                            m_NamingConv = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject;
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = "NO SUBJECT";
                                            }
                                        } break;
                                    case 1:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject + "_" + day + "_" + month + "_" + year;
                                            }

                                        } break;
                                    case 2:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName + "_" + year + "_" + month + "_" + day;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject + "_" + year + "_" + month + "_" + day;
                                            }

                                        } break;
                                    case 3:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = day + "_" + month + "_" + year + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject;
                                            }

                                        } break;
                                    case 4:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject;
                                            }
                                        } break;

                                    case 5:
                                        {

                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName;
                                            }
                                            else if (m_NamingConvSender == "")
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject;
                                            }
                                            else
                                            {
                                                m_NamingConv = month + "_" + day + "_" + year + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).SenderName;
                                            }
                                        } break;

                                    case 6:
                                        {
                                            if (m_NamingConv == "")
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day;
                                            }
                                            else
                                            {
                                                m_NamingConv = year + "_" + month + "_" + day + "_" + ((TORTEZA.SysMessagingItems.ContactItem)p_MailType).Subject;
                                            }

                                        } break;
                                    case 7:
                                        {
                                            // The counter comes from the file count of
                                            // m_FinalFolderPath.
                                            m_NamingConv = GetLastCounterFromDestination(m_FinalFolderPath);
                                        } break;
                                    default:
                                        m_NamingConv = "No Subject";
                                        break;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }
        /// <summary>
        /// Replaces each character from Path.GetInvalidPathChars with "_". Characters that are
        /// valid in paths but not in file names, such as "\", stay. A null input is logged and
        /// returned as null.
        /// </summary>
        public string RemoveSpecialChars(string str)
        {
            string MethodName = "RemoveSpecialChars";
            try
            {
                char[] chunk = Path.GetInvalidPathChars();
                foreach (char c in chunk)
                {
                    str = str.Replace(c, '_');
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
            return str;
        }
        /// <summary>
        /// Empties p_strTempPath recursively. Each subfolder is cleaned first and removed once it
        /// is empty, then the files directly in p_strTempPath are deleted; p_strTempPath itself is
        /// kept. The first failure, such as a locked file, ends the cleanup and is logged.
        /// </summary>
        public void ProcessTempPath(string p_strTempPath)
        {
            string MethodName = "ProcessTempPath";
            try
            {
                DirectoryInfo tempDir = new DirectoryInfo(p_strTempPath);
                // Recursion goes depth-first, so the deepest folders are emptied first and their
                // parents can be removed afterwards.
                foreach (DirectoryInfo subdirectory in tempDir.GetDirectories())
                {
                    string strSubdirectory = subdirectory.FullName;
                    if (Directory.Exists(strSubdirectory))
                    {
                        ProcessTempPath(strSubdirectory);
                    }

                    if (File.Exists(strSubdirectory))
                    {
                        FileInfo[] files = subdirectory.GetFiles();
                        foreach (FileInfo file in files)
                        {
                            file.Delete();
                        }
                    }

                    // A subfolder is removed only when the recursive call has left it with no
                    // files and no subfolders.
                    if (Directory.GetFiles(strSubdirectory).Length == 0
                        && Directory.GetDirectories(strSubdirectory).Length == 0)
                    {
                        subdirectory.Delete();
                    }
                }

                // Files of the starting folder are deleted last, after all of its subfolders.
                FileInfo[] tempDirFiles = tempDir.GetFiles();
                foreach (FileInfo file in tempDirFiles)
                {
                    file.Delete();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + MethodName, ex);
            }
        }

        /// <summary>
        /// Fits an EML path for copying. An over-long file name is cut and numbered in its own
        /// folder, and a long folder part moves the file into p_DestPath\CDTPL. A result still over
        /// 248 characters is cut further by ProcessFinalPath. When none of this applies, p_Path
        /// comes back unchanged.
        /// </summary>
        public string ProcessLongPath(string p_Path, string p_DestPath)
        {
            int FCnt = 1;
            string XPath = null;
            string XFileName = null;
            string XFullName = null;
            string TPath = null;
            string DestPath = null;
            try
            {
                XPath = p_Path;
                DestPath = p_DestPath;
                XFileName = Path.GetFileNameWithoutExtension(XPath);
                // A name over 260 characters keeps its first 260, and "(1)", "(2)" and so on are
                // added while a file with that name exists.
                if (XFileName.Length > 260)
                {
                    FCnt = 1;
                    TPath = Path.GetDirectoryName(XPath);
                    XFileName = XFileName.Substring(0, 260);
                    XFullName = TPath + "\\" + XFileName + ".EML";
                    while (File.Exists(XFullName))
                    {
                        XFullName = TPath + "\\" + XFileName + "(" + FCnt++ + ")" + ".EML";
                    }
                }
                // The length of p_Path less the name covers the folder, the separator and the
                // extension. Over 248 characters, the file moves to DestPath\CDTPL and is numbered
                // when taken.
                if (p_Path.Length - XFileName.Length > 248)
                {
                    FCnt = 1;
                    DestPath += @"\CDTPL";
                    if (!Directory.Exists(DestPath))
                        System.IO.Directory.CreateDirectory(DestPath);
                    XFullName = DestPath + "\\" + XFileName + ".EML";
                    while (File.Exists(XFullName))
                    {
                        XFullName = DestPath + "\\" + XFileName + "(" + FCnt++ + ")" + ".EML";
                    }
                }
            }
            catch (Exception)
            {
            }
            if (!String.IsNullOrEmpty(XFullName))
            {
                // A full result over 248 characters is cut again by ProcessFinalPath inside the
                // same destination.
                if (XFullName.Length > 248)
                {
                    XFullName = ProcessFinalPath(XFullName, DestPath);
                    return XFullName;
                }
                else
                    return XFullName;
            }
            else
            {
                XFullName = p_Path;
                return XFullName;

            }
        }
        /// <summary>
        /// Cuts the file name so that p_FinalPath would be 248 characters long, then rebuilds the
        /// path in p_DestPath with ".EML". A 260-character path with a 30-character name keeps the
        /// first 18 characters of that name. An exception returns p_FinalPath unchanged.
        /// </summary>
        public string ProcessFinalPath(string p_FinalPath, string p_DestPath)
        {
            string strXFullName = p_FinalPath;
            try
            {
                // The name here still includes its extension.
                string strXFileName = Path.GetFileName(strXFullName);
                string strDestPath = p_DestPath;
                int xFileLength = strXFileName.Length;
                int xFullLength = strXFullName.Length;
                xFullLength = xFullLength - 248;
                xFileLength = xFileLength - xFullLength;
                strXFileName = strXFileName.Substring(0, xFileLength);
                strXFullName = strDestPath + "\\" + strXFileName + ".EML";
            }
            catch (Exception)
            { }
            return strXFullName;
        }
        /// <summary>
        /// Cleans the file path and the file name, makes sure the folder exists, and returns the
        /// path to copy to. Paths over 254 characters first get the name shortened by
        /// GetShortFilePath; if still too long and ShortFolderPath is given, the file goes straight
        /// under m_FinalPath. When the folder cannot be created, the DestinationFolderPath argument
        /// comes back unchanged.
        /// </summary>
        public string GetValidPath(string DestinationFolderPath, string DestinationFilePath, string ShortFolderPath)
        {
            string FileExtension = string.Empty;
            string FileName = string.Empty;
            string FolderPath = string.Empty;
            string FileNameWithoutExtension = string.Empty;
            // The drive part is kept, so the colon of "D:" survives while other invalid characters
            // become "_".
            DestinationFilePath = RemoveInvalidCharsFromFilePath(DestinationFilePath);

            // The extension starts at the last dot in the whole path. A path without a dot throws
            // here, and the exception goes to the caller.
            FileExtension = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf("."));
            FileName = DestinationFilePath.Substring(DestinationFilePath.LastIndexOf('\\') + 1);
            FolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));
            FileNameWithoutExtension = FileName.Substring(0, FileName.LastIndexOf('.')).Trim();
            // Leading and trailing dots are removed from the name before invalid file name
            // characters are replaced.
            FileNameWithoutExtension = FileNameWithoutExtension.Trim(new char[] { '.' });
            FileNameWithoutExtension = RemoveInvalidCharsFromFileName(FileNameWithoutExtension);
            DestinationFilePath = FolderPath + "\\" + FileNameWithoutExtension + FileExtension;
            // A path other than the argument is returned only when the folder exists or could be
            // created.
            if (CheckIfFolderIsPresent(DestinationFilePath))
            {
                // Paths of 254 characters or less are returned as cleaned.
                bool LongPath = IsLongFilePath(DestinationFilePath);
                if (LongPath)
                {
                    DestinationFilePath = GetShortFilePath(FolderPath, FileNameWithoutExtension, FileExtension);
                    if (IsLongFilePath(DestinationFilePath))
                    {
                        if (!string.IsNullOrEmpty(ShortFolderPath))
                        {
                            // EML with convention 7 takes the next counter in m_FinalPath\CDTPL;
                            // with 2 files already there, the name is "3" plus the extension. In
                            // other cases the name is placed right after "BRASATRO" in
                            // m_FinalPath.
                            if (m_objExportAs == "EML" && m_ConventionIndex == 7)
                            {
                                // The folder is created if needed and counted before the new name
                                // is formed.
                                DestinationFilePath = m_FinalPath + @"\CDTPL";
                                if (!Directory.Exists(DestinationFilePath))
                                    System.IO.Directory.CreateDirectory(DestinationFilePath);
                                int FilesLength = Directory.GetFiles(DestinationFilePath).Length;
                                DestinationFilePath = m_FinalPath + @"\CDTPL\" + ++FilesLength + FileExtension;
                                DestinationFolderPath = DestinationFilePath;
                            }
                            else
                            {
                                DestinationFilePath = m_FinalPath + "\\BRASATRO" + FileNameWithoutExtension + FileExtension;
                                DestinationFolderPath = DestinationFilePath;
                            }
                        }
                    }
                    else
                    {
                        DestinationFolderPath = DestinationFilePath;
                    }
                }
                else
                {
                    DestinationFolderPath = DestinationFilePath;
                }

            }
            return DestinationFolderPath;
        }
        /// <summary>
        /// Shortens the file name one character at a time until folder, separator and name fit in
        /// 242 characters, then adds the extension; it stops at a one-character name. Folder 230
        /// and name 20 give 251, so the name keeps 11 characters and the result is 242 characters
        /// plus the extension.
        /// </summary>
        internal string GetShortFilePath(string ShortFolderPath, string FileNameWithoutExtension, string FileExtension)
        {
            string DestinationFilePath = null;
            try
            {
                // Trailing backslashes are removed from the folder so that exactly one separator
                // joins folder and name.
                DestinationFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension;
                int lengthOfFileNameWithoutExtension = FileNameWithoutExtension.Length;
                if (DestinationFilePath.Length > 242)
                {
                    while (DestinationFilePath.Length > 242)
                    {
                        if (lengthOfFileNameWithoutExtension == 1)
                        { break; }
                        DestinationFilePath = ShortFolderPath.TrimEnd('\\') + "\\" + FileNameWithoutExtension.Substring(0, lengthOfFileNameWithoutExtension - 1);
                        lengthOfFileNameWithoutExtension--;
                    }
                }
                else
                {
                    return DestinationFilePath + FileExtension;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->GetShortFilePath :: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            finally
            {
                ShortFolderPath = null;
                FileNameWithoutExtension = null;
            }
            return DestinationFilePath + FileExtension;
        }
        /// <summary>
        /// True for a non-empty path longer than 254 characters.
        /// </summary>
        private bool IsLongFilePath(string DestinationFilePath)
        {
            bool CheckLongFilePath = false;
            try
            {
                if (!string.IsNullOrEmpty(DestinationFilePath))
                {
                    if (DestinationFilePath.Length > 254)
                    {
                        CheckLongFilePath = true;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->IsLongFilePath :: ", ex);
            }
            finally
            {
                DestinationFilePath = null;
            }
            return CheckLongFilePath;
        }
        /// <summary>
        /// Creates the folder part of DestinationFilePath when it is missing, and returns true when
        /// the folder exists afterwards. An empty path, a path without "\" or a creation error
        /// returns false.
        /// </summary>
        private bool CheckIfFolderIsPresent(string DestinationFilePath)
        {
            bool IsFolderCreated = false;
            try
            {
                if (!string.IsNullOrEmpty(DestinationFilePath))
                {
                    string DestinationFolderPath = DestinationFilePath.Substring(0, DestinationFilePath.LastIndexOf("\\"));
                    if (Directory.Exists(DestinationFolderPath))
                    {
                        IsFolderCreated = true;
                    }
                    else
                    {
                        Directory.CreateDirectory(DestinationFolderPath);
                        IsFolderCreated = true;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->CheckIfFolderIsPresent", ex);
            }
            return IsFolderCreated;
        }
        /// <summary>
        /// Replaces every character from Path.GetInvalidFileNameChars, including "\" and ":", with
        /// "_", so "Re: a/b" becomes "Re_ a_b". A null name comes back as null after logging.
        /// </summary>
        private string RemoveInvalidCharsFromFileName(string filename)
        {
            string sanitisedNameNew = filename;
            try
            {
                foreach (char badChar in Path.GetInvalidFileNameChars())
                {
                    sanitisedNameNew = sanitisedNameNew.Replace(badChar, '_');
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->RemoveInvalidCharsFromFileName", ex);
            }
            return sanitisedNameNew;
        }

        /// <summary>
        /// Keeps everything before the first "\" as the drive part, and in the rest replaces
        /// invalid path characters plus * " ? / &gt; &lt; : with "_". So "D:\In:box\a?b.EML"
        /// becomes "D:\In_box\a_b.EML". A path with no "\" returns an empty string.
        /// </summary>
        private string RemoveInvalidCharsFromFilePath(string p_strFilePath)
        {
            string DriveLetter = null;
            string TmpPath = null;
            try
            {
                // For "D:\Out\a.EML" the drive part is "D:" and the rest "\Out\a.EML"; a path
                // starting with "\" gets an empty drive part.
                DriveLetter = p_strFilePath.Substring(0, p_strFilePath.IndexOf(@"\", 0));
                TmpPath = p_strFilePath.Substring(p_strFilePath.IndexOf(@"\", 0));
                foreach (char badChar in Path.GetInvalidPathChars())
                {
                    TmpPath = TmpPath.Replace(badChar, '_');
                }
                TmpPath = TmpPath.Replace(@"*", "_");
                TmpPath = TmpPath.Replace("\"", "_");
                TmpPath = TmpPath.Replace("?", "_");
                TmpPath = TmpPath.Replace("/", "_");
                TmpPath = TmpPath.Replace(@">", "_");
                TmpPath = TmpPath.Replace(@"<", "_");
                TmpPath = TmpPath.Replace(@":", "_");
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->RemoveInvalidCharsFromFilePath", ex);
            }
            return DriveLetter + TmpPath;
        }
        /// <summary>
        /// Reads the writer list from the XML folder beside the running assembly and decrypts it
        /// with FileProtection. It takes the first element named MessageClass.WriterXMLTagName that
        /// has Name, Dll and ClassName attributes and whose Name matches p_WriterName, ignoring
        /// case. When the file, its text or a match is missing, both outputs stay empty. Every call
        /// in this class passes an empty version.
        /// </summary>
        private void GetClassNameFromWriterXMLFile(string p_WriterName, out string p_FactoryClassName, out string p_DllName, string p_Version)
        {
            p_FactoryClassName = string.Empty;
            p_DllName = string.Empty;

            FileProtection objFileProtection = null;
            XmlDocument objXmlDoc = null;
            XmlNodeList objXMLWriterNodeList = null;

            try
            {
                // The XML path is the running assembly's folder, then "XML", then
                // MessageClass.WriterXmlFilePath.
                string strXMLFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                                        + "\\XML\\" + MessageClass.WriterXmlFilePath;
                if (File.Exists(strXMLFilePath))
                {
                    objFileProtection = new FileProtection();
                    // The file is decrypted to text before parsing; an empty result ends the
                    // search with empty outputs.
                    string strXmlContents = objFileProtection.DecryptXMLFile(strXMLFilePath);

                    if (!string.IsNullOrEmpty(strXmlContents))
                    {
                        objXmlDoc = new XmlDocument();
                        objXmlDoc.LoadXml(strXmlContents);

                        objXMLWriterNodeList = objXmlDoc.GetElementsByTagName(MessageClass.WriterXMLTagName);
                        foreach (XmlNode objNode in objXMLWriterNodeList)
                        {
                            // Elements missing any of the three attributes are passed over.
                            if (objNode != null && objNode.Name.ToLower() == MessageClass.WriterXMLTagName.ToLower() && objNode.Attributes[RdrWriXMlAttributes.Name] != null && objNode.Attributes[RdrWriXMlAttributes.Dll] != null && objNode.Attributes[RdrWriXMlAttributes.ClassName] != null)
                            {
                                if (string.Empty == p_Version)
                                {
                                    if (objNode.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower())
                                    {
                                        p_FactoryClassName = objNode.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                        p_DllName = objNode.Attributes[RdrWriXMlAttributes.Dll].Value;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (objNode.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower() && objNode.Attributes[RdrWriXMlAttributes.Version].Value.ToLower() == p_Version.ToLower())
                                    {
                                        p_FactoryClassName = objNode.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                        p_DllName = objNode.Attributes[RdrWriXMlAttributes.Dll].Value;
                                        p_DllName = strXMLFilePath;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->GetClassNameFromWriterXMLFile: ", ex);
            }
        }

        #region ##Other Methods##
        /// <summary>
        /// Reads the form's merge options into the flags and works out a free name and path for the
        /// merge PST. Apart from m_bIsMerge, the flags are only ever switched on here, so options
        /// from an earlier call stay on.
        /// </summary>
        public void mergePst()
        {
            try
            {
                // Extract-and-save sets join mode and clears merge mode; remove-attachments sets
                // merge mode.
                if (m_objMainForm.radioButtonExtractAndSaveAttachmens.Checked == true)
                {
                    m_bIsMerge = false;
                    m_bJoin = true;
                }
                if (m_objMainForm.radioButtonRemoveAttachments.Checked == true)
                {
                    m_bIsMerge = true;
                }
                if (m_objMainForm.radioButtonMergecontact.Checked == true)
                {
                    m_bMergeContacts = true;
                }
                if (m_objMainForm.chkBox_RemoveDuplicates.Checked == true)
                {
                    m_bRemoveDuplicates = true;
                }
                if (m_objMainForm.chkBox_ExcludeDelItems.Checked == true)
                {
                    m_bExcludeDeletedItems = true;
                }
                try
                {
                    // A name given by the user wins; otherwise the "OutputFileName" app setting is
                    // used.
                    if (m_objMainForm.m_strnwPSTUsername != null)
                    {
                        m_strDestPstName = m_objMainForm.m_strnwPSTUsername;
                    }
                    else
                    {
                        m_strDestPstName = System.Configuration.ConfigurationSettings.AppSettings["OutputFileName"];
                    }
                    Char[] invalidFileChars = Path.GetInvalidFileNameChars();
                    string invalidChars = Regex.Escape(new String(invalidFileChars));
                    // The invalid characters are escaped into one regex character class, so each
                    // becomes "_": "a:b?" becomes "a_b_".
                    m_strDestPstName = Regex.Replace(m_strDestPstName, "[" + invalidChars + "]", "_");
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(" WriterManager - mergePst() : " + ex.Message);
                    m_objLogFile.Error("Stacktrace : " + ex.StackTrace);
                }
                m_strDestPstPath = MainForm.m_strfoldrPath + "\\" + m_strDestPstName + ".pst";
                // A path over 250 characters cuts the name to 240 minus the folder length. Folder
                // 200 and name 100 give 305, so the name keeps 40 characters and the path becomes
                // 245. A folder over 240 characters gives a negative length, and the outer catch
                // logs it.
                if (m_strDestPstPath.Length > 250)
                {
                    m_strDestPstName = (m_strDestPstName.Substring(0, (240 - MainForm.m_strfoldrPath.Length)));
                    m_strDestPstPath = MainForm.m_strfoldrPath + "\\" + m_strDestPstName + ".pst";
                }
                // The name gets its ".pst" ending only after the path is settled.
                m_strDestPstName += ".pst"; m_strDestPstName.Trim();

                try
                {
                    // An existing file is numbered from the original name: if "out.pst" is taken
                    // the result is "out(1).pst", then "out(2).pst".
                    if (File.Exists(m_strDestPstPath))
                    {
                        string path = m_strDestPstPath;
                        string fileName = string.Empty;
                        int cnt = 1;
                        while (File.Exists(path))
                        {
                            fileName = System.IO.Path.GetFileNameWithoutExtension(m_strDestPstPath);
                            fileName = fileName + "(" + (cnt++) + ").pst";
                            path = System.IO.Path.GetDirectoryName(m_strDestPstPath);
                            path = path + System.IO.Path.DirectorySeparatorChar + fileName;
                        }
                        m_strDestPstPath = path;
                        m_strDestPstName = fileName;
                    }
                }
                catch (Exception)
                { }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" WriterManager - mergePst() : " + ex.Message);
                m_objLogFile.Error("Stacktrace : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Opens a new Redemption session and logs on to the PST at p_strDestPstPath, with
        /// m_strDestPstName as its display name. Returns true when that worked; otherwise it logs
        /// the error and returns false.
        /// </summary>
        public bool createNewMergePst(string p_strDestPstPath)
        {
            bool blnSuccess = false;
            try
            {
                p_strDestPstPath.Trim();
                // A new session is created on each call, and m_objDestinationStore keeps the
                // opened store for later use.
                m_objDestRDOSession = new Redemption.RDOSession();
                m_objDestinationStore = m_objDestRDOSession.LogonPstStore(p_strDestPstPath, 2, m_strDestPstName, null, null);
                blnSuccess = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RedemptionClass - createNewMergePst() : " + ex.Message);
                m_objLogFile.Error("Stacktrace : " + ex.StackTrace);
            }
            return blnSuccess;
        }

        public void CheckDuplicateItems(TORTEZA.SysMessagingItems.Mail f_objMail)
        {
            try
            {
                string DuplicateKey = "";
                string subjectID = "";
                string fromStr = "";

                bool isitemadd = true;
                if (MessageClass.Subject == true)
                {
                    if (String.IsNullOrEmpty(f_objMail.Subject))
                    {
                        subjectID = "";
                        isitemadd = false;
                    }
                    else
                    {
                        subjectID = f_objMail.Subject;
                        subjectID = subjectID.Trim();
                        subjectID = subjectID.Replace("'", "''");
                    }
                    DuplicateKey = DuplicateKey + ',' + subjectID;
                }
                if (MessageClass.To_Property == true)
                {
                    if (!String.IsNullOrEmpty(f_objMail.To))
                    {
                        DuplicateKey = DuplicateKey + ',' + GetEmailIDsSorted(f_objMail.To.ToString().Replace(" ", string.Empty));
                    }
                    else
                        isitemadd = false;
                }
                if (MessageClass.CC_Property == true)
                {
                    if (!String.IsNullOrEmpty(f_objMail.CC))
                    {
                        DuplicateKey = DuplicateKey + ',' + GetEmailIDsSorted(f_objMail.CC.ToString().Replace(" ", string.Empty));
                    }
                    else
                        isitemadd = false;
                }
                if (MessageClass.From_Property == true)
                {
                    if (String.IsNullOrEmpty(f_objMail.SenderEmailAddress))
                    {
                        fromStr = "";
                        isitemadd = false;
                    }
                    else
                    {
                        fromStr = GetEmailIDsSorted(f_objMail.SenderEmailAddress); ;
                        fromStr = fromStr.Replace("'", "''");
                    }
                    DuplicateKey = DuplicateKey + ',' + fromStr;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Sorts ";"-separated addresses so that their order does not change a key: "b@x;a@x;"
        /// gives "a@x;b@x". Empty entries are dropped, and input without ";" comes back unchanged.
        /// </summary>
        private string GetEmailIDsSorted(string p_EmailIds)
        {
            string EmailIds = "";
            string[] EmailIdArray = null;
            try
            {
                // Only lists that contain ";" are split.
                if (!string.IsNullOrEmpty(p_EmailIds) && p_EmailIds.Contains(";"))
                {
                    char[] delimiter = new char[] { ';' };
                    EmailIdArray = p_EmailIds.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                    Array.Sort(EmailIdArray);
                    foreach (string EmlAddress in EmailIdArray)
                    {
                        EmailIds = EmailIds + EmlAddress + ";";
                    }
                    EmailIds = EmailIds.TrimEnd(new Char[] { ';' });
                }
                else
                {
                    return p_EmailIds;
                }
            }
            catch (Exception)
            { }
            return EmailIds;
        }

        /// <summary>
        /// Returns true when the mail's key is already in m_DupItemsDataTable, and then writes a
        /// CSV line for it to MainForm.m_strmwrFile. A new key is recorded and gives false. The key
        /// starts with the folder path, so only mails in the same folder path can match; the
        /// selected parts follow, separated by commas.
        /// </summary>
        internal bool mergeMailItems(TORTEZA.SysMessagingItems.Folder p_ObjRDOFolder, TORTEZA.SysMessagingItems.Mail objEmailItem)
        {
            string senderID = "";
            string subjectID = "";
            string folderPath;
            bool isitemadd = true;
            bool duplicatefound = false;

            try
            {
                string exelocation = System.Windows.Forms.Application.StartupPath + "\\MSG";
                exelocation += "\\Import.msg";

                string Files = "";
                string DuplicateKey = "";
                // The folder path begins the key, so duplicates are matched only within one
                // folder.
                folderPath = p_ObjRDOFolder.m_folderPath;
                if (String.IsNullOrEmpty(folderPath))
                {
                    folderPath = p_ObjRDOFolder.m_folderPath;
                }
                DuplicateKey = DuplicateKey + p_ObjRDOFolder.m_folderPath;
                string bodyText = "";

                // BodyFormat 1 hashes the plain body, 2 the HTML body and 3 the RTF body; any
                // other value hashes each of the three that is present.
                if (MessageClass.Body_Property == true)
                {
                    if (objEmailItem.BodyFormat == 1)
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.Body))
                        {
                            bodyText = objEmailItem.Body.Trim();

                            DuplicateKey = DuplicateKey + createMD5Hash(bodyText.Replace(" ", string.Empty));
                        }

                    }
                    else if (objEmailItem.BodyFormat == 2)
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.HTMLBody))
                        {
                            bodyText = objEmailItem.HTMLBody.Trim();
                            DuplicateKey = DuplicateKey + createMD5Hash(bodyText.Replace(" ", string.Empty));
                        }

                    }
                    else if (objEmailItem.BodyFormat == 3)
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.RTFBody))
                        {
                            bodyText = objEmailItem.RTFBody.Trim();
                            DuplicateKey = DuplicateKey + createMD5Hash(bodyText.Replace(" ", string.Empty));
                        }

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.Body))
                        {
                            bodyText = objEmailItem.Body.Trim();
                            DuplicateKey = DuplicateKey + createMD5Hash(bodyText.Replace(" ", string.Empty));
                        }
                        if (!string.IsNullOrEmpty(objEmailItem.HTMLBody))
                        {
                            bodyText = objEmailItem.HTMLBody.Trim();
                            DuplicateKey = DuplicateKey + ',' + createMD5Hash(bodyText.Replace(" ", string.Empty));
                        }
                        if (!string.IsNullOrEmpty(objEmailItem.RTFBody))
                        {
                            bodyText = objEmailItem.RTFBody.Trim();
                            DuplicateKey = DuplicateKey + ',' + createMD5Hash(bodyText.Replace(" ", string.Empty));
                        }
                    }
                }
                if (MessageClass.Transport_Message_Property == true)
                {
                    string TransSt = string.Empty;
                    try
                    {
                        // Transport headers, when present, go into the key as a hash; errors while
                        // reading them are ignored.
                        TransSt = objEmailItem.TransportMessageHeader;
                        if (!string.IsNullOrEmpty(TransSt))
                            DuplicateKey = DuplicateKey + ',' + createMD5Hash(TransSt.Replace(" ", string.Empty));
                    }
                    catch (Exception)
                    { }
                }
                // To, CC and BCC are compared with spaces removed and addresses sorted.
                if (MessageClass.To_Property == true)
                {
                    if (!String.IsNullOrEmpty(objEmailItem.To))
                    {
                        DuplicateKey = DuplicateKey + ',' + GetEmailIDsSorted(objEmailItem.To.ToString().Replace(" ", string.Empty));
                    }
                }
                if (MessageClass.CC_Property == true)
                {
                    if (!String.IsNullOrEmpty(objEmailItem.CC))
                    {
                        DuplicateKey = DuplicateKey + ',' + GetEmailIDsSorted(objEmailItem.CC.ToString().Replace(" ", string.Empty));
                    }
                }
                if (MessageClass.BCC_Property == true)
                {
                    if (!String.IsNullOrEmpty(objEmailItem.BCC))
                    {
                        DuplicateKey = DuplicateKey + ',' + GetEmailIDsSorted(objEmailItem.BCC.ToString().Replace(" ", string.Empty));
                    }
                }
                if (MessageClass.Subject == true)
                {
                    if (!String.IsNullOrEmpty(objEmailItem.Subject))
                    {
                        subjectID = objEmailItem.Subject;
                        subjectID = subjectID.Trim();
                        subjectID = subjectID.Replace("'", "''");
                    }
                    DuplicateKey = DuplicateKey + ',' + subjectID;
                }
                if (MessageClass.From_Property == true)
                {
                    if (!String.IsNullOrEmpty(objEmailItem.SenderEmailAddress))
                    {
                        senderID = GetEmailIDsSorted(objEmailItem.SenderEmailAddress);
                        senderID = senderID.Replace("'", "''");
                    }
                    DuplicateKey = DuplicateKey + ',' + senderID;
                }
                // The message ID passes through GetEmailIDsSorted, which leaves it unchanged
                // unless it contains ";".
                if (MessageClass.Message_ID == true)
                {
                    string InID = string.Empty;
                    if (!String.IsNullOrEmpty(objEmailItem.InternetMessageID))
                    {
                        InID = GetEmailIDsSorted(objEmailItem.InternetMessageID);
                        InID = InID.Replace("'", "''");
                    }
                    DuplicateKey = DuplicateKey + ',' + InID;
                }

                // Attachments add their count and their "-"-joined display names, but only when at
                // least one of them has a display name.
                if (MessageClass.Attachment == true)
                {
                    if (objEmailItem.Attachments != null)
                    {
                        foreach (TORTEZA.SysMessagingItems.Attachment ob in ((TORTEZA.SysMessagingItems.GenericMessageItem)objEmailItem).Attachments)
                        {
                            Files = Files + ob.DisplayName + "-";
                        }
                        Files = Files.TrimEnd(new Char[] { '-' });
                        if (!string.IsNullOrEmpty(Files))
                            DuplicateKey = DuplicateKey + ',' + ((TORTEZA.SysMessagingItems.GenericMessageItem)objEmailItem).Attachments.Count.ToString() + ',' + Files.Trim();
                    }

                }
                // When none of the selected parts was present, the hashed Internet message ID is
                // added. Without a message ID the mail is not recorded.
                if (DuplicateKey == p_ObjRDOFolder.m_folderPath)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(objEmailItem.InternetMessageID))
                            DuplicateKey = DuplicateKey + ',' + createMD5Hash(objEmailItem.InternetMessageID.Replace(" ", string.Empty));
                        else
                            isitemadd = false;
                    }
                    catch (Exception)
                    { }
                }
                int n = 0;
                string RealVal = DuplicateKey;
                DuplicateKey = DuplicateKey.Replace("'", "''");
                // A lowercased filter still matches a mixed-case stored key, because DataTable
                // string comparisons ignore case unless CaseSensitive is set.
                DuplicateKey = DuplicateKey.ToLower();
                DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + DuplicateKey + "'");
                // No match means a new mail; it is recorded, and the method still returns false.
                if (ExistingRows.Length < 1)
                {
                    // The key is recorded only while isitemadd is still true.
                    if (!string.IsNullOrEmpty(DuplicateKey) && DuplicateKey != p_ObjRDOFolder.m_folderPath)
                    {
                        DataRow row = m_DupItemsDataTable.NewRow();
                        row[0] = RealVal;
                        if (isitemadd)
                            m_DupItemsDataTable.Rows.Add(row);
                    }

                }
                else
                {
                    try
                    {
                        duplicatefound = true;
                        n = 2;
                        // Commas in the source path, folder path, subject and sender become "_",
                        // so the CSV line keeps four columns. The subject, the sender and the
                        // batch manager's m_SrcPath are changed on the objects themselves.
                        if (m_objBatchOSTManager.m_SrcPath != null)
                        {
                            if (m_objBatchOSTManager.m_SrcPath.Contains(","))
                            {
                                m_objBatchOSTManager.m_SrcPath = m_objBatchOSTManager.m_SrcPath.Replace(',', '_');
                            }
                        }
                        if (folderPath != null)
                        {
                            if (folderPath.Contains(","))
                            {
                                folderPath = folderPath.Replace(',', '_');
                            }
                        }
                        if (objEmailItem.Subject != null)
                        {
                            if (objEmailItem.Subject.Contains(","))
                            {
                                objEmailItem.Subject = objEmailItem.Subject.Replace(',', '_');
                            }
                        }
                        if (objEmailItem.SenderEmailAddress != null)
                        {
                            if (objEmailItem.SenderEmailAddress.Contains(","))
                            {
                                objEmailItem.SenderEmailAddress = objEmailItem.SenderEmailAddress.Replace(',', '_');
                            }
                        }
                        // Each duplicate line is flushed straight away.
                        MainForm.m_strmwrFile.WriteLine(m_objBatchOSTManager.m_SrcPath + ',' + folderPath + ',' + objEmailItem.Subject + ',' + objEmailItem.SenderEmailAddress);
                        MainForm.m_strmwrFile.Flush();
                    }

                    catch (Exception ex)
                    {
                        m_objLogFile.Error("CSV Entering" + ex.Message);
                        m_objLogFile.Error(" RedemptionLibrary class -> mergeMailItems() : " + ex.Message);
                        m_objLogFile.Error("StackTrace:" + ex.StackTrace);

                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RedemptionLibrary class -> mergeMailItems() : " + ex.Message);
                m_objLogFile.Error("StackTrace:" + ex.StackTrace);
                // Disk-full errors, recognised by their message text, prompt the user.
                if (ex.Message.Contains("STG_E_MEDIUMFULL") || ex.Message.Contains("MAPI_E_NOT_ENOUGH_DISK"))
                {
                    if (SysUtil.ShowAlert(MessageClass.strAppName, "Please free up drive space and click YES to continue or NO to cancel.", Choice.YesNo, IconType.Question) == System.Windows.Forms.DialogResult.No)
                    { }
                }
            }
            return duplicatefound;
        }

        //creates A MD5hash Value
        private string createMD5Hash(string input)
        {
            // Hashes the lowercased input, encoded as UTF-8, with MD5 and returns 32 uppercase hex
            // digits, so "ABC" and "abc" hash alike.
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input.ToLower());
            byte[] hash = md5.ComputeHash(inputBytes);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }

            return sb.ToString();
        }
        /// <summary>
        /// When MessageClass.SetMaxPSTFileSize is false, reads the "MaxPstSize" app setting in
        /// gigabytes and stores it and its byte value in MessageClass. It also adds the
        /// DuplicateStr column that every duplicate lookup needs, and writes the value back to the
        /// config file. "20" gives 20 × 1024³ = 21474836480 bytes.
        /// </summary>
        public void CheckOutlookVersion()
        {
            try
            {
                long MaxSize = 0;
                string SizeStr = System.Configuration.ConfigurationManager.AppSettings["MaxPstSize"];
                if (!MessageClass.SetMaxPSTFileSize)
                {
                    // Convert.ToInt16 accepts values up to 32767. A larger or non-numeric setting
                    // throws, and the empty catch leaves everything unchanged, the table column
                    // included.
                    MaxSize = System.Convert.ToInt16(SizeStr);
                    RalvoVik.Classes.MessageClass.Max_sizeSupportedByOutlook = MaxSize;

                    RalvoVik.Classes.MessageClass.MaxPSTSize = (MaxSize) * 1024 * 1024 * 1024;
                    // A second call with the flag still false throws here on the duplicate column
                    // name, after the sizes are set and before the config is saved.
                    m_DupItemsDataTable.Columns.Add("DuplicateStr", typeof(string));

                    Configuration configFile = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    configFile.AppSettings.Settings["MaxPstSize"].Value = MaxSize.ToString();
                    configFile.Save();
                }
            }
            catch (Exception)
            { }

        }
        /// <summary>
        /// Maps the version from GetOutlookVersion to a size in gigabytes, stores the version in
        /// MessageClass.OutlookVersion, and returns the size. Any version not listed keeps the
        /// default of 500.
        /// </summary>
        public int GetMaxPstSize()
        {
            int iMaxPstSize = 500;
            try
            {
                int iVersion = GetOutlookVersion();
                // 1000 is the value GetOutlookVersion returns when it finds none of the known
                // numbers.
                switch (iVersion)
                {
                    case 2000:
                        iMaxPstSize = 2; //2GB.
                        break;
                    case 2002:
                        iMaxPstSize = 2;
                        break;
                    case 2003:
                        iMaxPstSize = 19;//19GB
                        break;
                    case 2007:
                        iMaxPstSize = 19;//19GB
                        break;
                    case 2010:
                        iMaxPstSize = 45;//45GB
                        break;
                    case 2013:
                        iMaxPstSize = 45;//45GB
                        break;
                    case 2016:
                        iMaxPstSize = 45;//45GB
                        break;
                    case 2019:
                        iMaxPstSize = 50;//50GB
                        break;
                    case 1000:
                        iMaxPstSize = 500; //500GB
                        break;
                }

                RalvoVik.Classes.MessageClass.OutlookVersion = iVersion;
                // The size is logged at error level.
                m_objLogFile.Error(" Model.WriterManager ->GetMaxPstSize=====Max Size = " + iMaxPstSize.ToString());
                return iMaxPstSize;
            }
            catch (Exception er)
            {
                m_objLogFile.Error(" RedemptionClass -GetMaxPstSize", er);
            }
            return iMaxPstSize;
        }
        /// <summary>
        /// To Get Outlook Version
        /// </summary>
        /// <returns></returns>
        internal int GetOutlookVersion()
        {
            // Reads the default value of HKEY_CLASSES_ROOT\Outlook.Application\CurVer, keeps the
            // text after its last dot and maps it to a release year, so "Outlook.Application.16"
            // gives 2016. A missing key, an unlisted number or an error returns 1000, which
            // GetMaxPstSize maps to 500.
            RegistryKey regKeyApp = null;
            try
            {
                // Accessing Registry Key for Outlook version
                regKeyApp = Registry.ClassesRoot.OpenSubKey("Outlook.Application\\CurVer", false);

                if (regKeyApp != null)
                {
                    // A key without a default value yields "Outlook.Application.9", which maps to
                    // 2000.
                    string OutlookKeyValue = regKeyApp.GetValue("", "Outlook.Application.9").ToString();
                    regKeyApp.Close();
                    //Seperation of Digit from string
                    int dotIndex = OutlookKeyValue.LastIndexOf(".");
                    if (dotIndex >= 0)
                    {
                        // Remove(0, dotIndex + 1) leaves only the text after the last dot.
                        OutlookKeyValue = OutlookKeyValue.Remove(0, dotIndex + 1);
                        if (OutlookKeyValue.Equals("9"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + OutlookKeyValue);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2000");
                            return 2000;
                        }//Outlook 2000

                        if (OutlookKeyValue.Equals("10"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + OutlookKeyValue);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2002");
                            return 2002;
                        }//OutLook2002/XP

                        if (OutlookKeyValue.Equals("11"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + OutlookKeyValue);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2003");
                            return 2003;
                        }//OutLook2003

                        if (OutlookKeyValue.Equals("12"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + OutlookKeyValue);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2007");
                            return 2007;
                        }//OutLook2007

                        if (OutlookKeyValue.Equals("14"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + OutlookKeyValue);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2010");
                            return 2010;
                        }//OutLook2010

                        if (OutlookKeyValue.Equals("15"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + OutlookKeyValue);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2013");
                            return 2013;
                        }//OutLook2013

                        if (OutlookKeyValue.Equals("16"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + OutlookKeyValue);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2016");
                            return 2016;
                        }//OutLook2016
                        if (OutlookKeyValue.Equals("19"))
                        {
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + OutlookKeyValue);
                            m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version => :: " + "2019");
                            return 2019;
                        }//OutLook2019
                        m_objLogFile.Error(" RedemptionClass -GetOutlookVersion===========Outlook Version :: " + OutlookKeyValue);
                    }
                }
            }
            catch (Exception er)
            {
                if (regKeyApp != null) regKeyApp.Close();
                m_objLogFile.Error(" RedemptionClass -GetOutlookVersion", er);
            }
            return 1000;
        }

        /// <summary>
        /// Checks whether a contact item is a duplicate and records duplicates in the report file.
        /// </summary>
        /// <param name="ObjContact"></param>
        /// <param name="ObjFolder"></param>
        /// <returns>true when the item is a duplicate</returns>
        internal bool mergeContactItems(TORTEZA.SysMessagingItems.ContactItem ObjContact, TORTEZA.SysMessagingItems.Folder ObjFolder)
        {
            // Builds a key from the folder path without its trailing "\", followed by the selected
            // contact fields that have a value, separated by commas; email and IM addresses are
            // sorted by GetEmailIDsSorted. When the key is already known, it writes a CSV line of
            // source path, folder path and subject and returns true. Otherwise it records the key
            // and returns false.
            int n = 0;
            string firstname = null;
            string lastname = null;
            string imaddress = null;
            string companyname = null;
            string subjectID = null;
            string strEmailID = "";
            string strEmailID2 = "";
            bool isitemadd = true;
            bool duplicatefound = false;
            string strEmailID3 = null;
            string FolderName = null;
            string DuplicateKey = null;
            try
            {
                FolderName = ObjFolder.m_folderPath.TrimEnd(new Char[] { '\\' });
                DuplicateKey = DuplicateKey + FolderName;
                // Each selected field that has a value adds a comma and its text, with single
                // quotes doubled.
                if (MessageClass.FirstName == true)
                {
                    if (!String.IsNullOrEmpty(ObjContact.FirstName))
                    {
                        firstname = ObjContact.FirstName;
                        DuplicateKey = DuplicateKey + ',' + firstname.Replace("'", "''");
                    }
                }
                if (MessageClass.LastName == true)
                {
                    if (!String.IsNullOrEmpty(ObjContact.LastName))
                    {
                        lastname = ObjContact.LastName;
                        DuplicateKey = DuplicateKey + ',' + lastname.Replace("'", "''");
                    }
                }
                if (MessageClass.EmailID == true)
                {
                    if (!String.IsNullOrEmpty(ObjContact.Email1Address))
                    {
                        strEmailID = GetEmailIDsSorted(ObjContact.Email1Address);
                        DuplicateKey = DuplicateKey + ',' + strEmailID.Replace("'", "''");
                    }
                }
                if (MessageClass.EmailID2 == true)
                {
                    if (!String.IsNullOrEmpty(ObjContact.Email2Address))
                    {
                        strEmailID2 = GetEmailIDsSorted(ObjContact.Email2Address);
                        DuplicateKey = DuplicateKey + ',' + strEmailID2.Replace("'", "''");
                    }
                }
                if (MessageClass.EmailID3 == true)
                {
                    if (!String.IsNullOrEmpty(ObjContact.Email3Address))
                    {
                        strEmailID3 = GetEmailIDsSorted(ObjContact.Email3Address);
                        DuplicateKey = DuplicateKey + ',' + strEmailID3.Replace("'", "''");
                    }
                }
                if (MessageClass.FileAs == true)
                {
                    if (!String.IsNullOrEmpty(ObjContact.FileAs))
                    {
                        subjectID = ObjContact.FileAs;
                        DuplicateKey = DuplicateKey + ',' + subjectID.Replace("'", "''");
                    }
                }
                if (MessageClass.CompanyName == true)
                {
                    if (!String.IsNullOrEmpty(ObjContact.CompanyName))
                    {
                        companyname = ObjContact.CompanyName;
                        DuplicateKey = DuplicateKey + ',' + companyname.Replace("'", "''");
                    }
                }
                if (MessageClass.IMAddress == true)
                {
                    if (!String.IsNullOrEmpty(ObjContact.IMAddress))
                    {
                        imaddress = GetEmailIDsSorted(ObjContact.IMAddress);
                        DuplicateKey = DuplicateKey + ',' + imaddress.Replace("'", "''");
                    }
                }
                // A key that holds only the folder path is looked up but never recorded.
                if (DuplicateKey == FolderName)
                {
                    isitemadd = false;
                }
                if (DuplicateKey == null) return true;
                string RealVal = DuplicateKey;
                DuplicateKey = DuplicateKey.Replace("'", "''");
                DuplicateKey = DuplicateKey.ToLower();
                // The filter is lowercased; matching ignores case unless the table is made
                // case-sensitive.
                DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + DuplicateKey + "'");
                if (ExistingRows.Length < 1)
                {
                    if (!string.IsNullOrEmpty(DuplicateKey) && DuplicateKey != ObjContact.FoldePath)
                    {
                        DataRow row = m_DupItemsDataTable.NewRow();
                        row[0] = RealVal;
                        if (isitemadd)
                            m_DupItemsDataTable.Rows.Add(row);
                    }
                    n = 1;
                }
                else
                {
                    try
                    {
                        duplicatefound = true;
                        n = 2;
                        // Commas become "_" in the source path, on the batch manager itself, and
                        // in the contact's subject and sender.
                        if (m_objBatchOSTManager.m_SrcPath != null)
                        {
                            if (m_objBatchOSTManager.m_SrcPath.Contains(","))
                            {
                                m_objBatchOSTManager.m_SrcPath = m_objBatchOSTManager.m_SrcPath.Replace(',', '_');
                            }
                        }
                        if (FolderName != null)
                        {
                            if (FolderName.Contains(","))
                            {
                                FolderName = FolderName.Replace(',', '_');
                            }
                        }
                        if (ObjContact.Subject != null)
                        {
                            if (ObjContact.Subject.Contains(","))
                            {
                                ObjContact.Subject = ObjContact.Subject.Replace(',', '_');
                            }
                        }
                        if (ObjContact.SenderEmailAddress != null)
                        {
                            if (ObjContact.SenderEmailAddress.Contains(","))
                            {
                                ObjContact.SenderEmailAddress = ObjContact.SenderEmailAddress.Replace(',', '_');
                            }
                        }
                        if (firstname != null)
                        {
                            if (firstname.Contains(","))
                                firstname = firstname.Replace(',', '_');
                        }
                        // The CSV line uses the contact's FoldePath and is flushed straight away.
                        MainForm.m_strmwrFile.WriteLine(m_objBatchOSTManager.m_SrcPath + ',' + ObjContact.FoldePath + ',' + ObjContact.Subject);
                        MainForm.m_strmwrFile.Flush();
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error(" RedemptionLibrary class -> mergeContactItems() : " + ex.Message);
                        m_objLogFile.Error("StackTrace:" + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RedemptionLibrary class -> mergecontactItems() : " + ex.Message);
                m_objLogFile.Error("StackTrace:" + ex.StackTrace);
                if (ex.Message.Contains("STG_E_MEDIUMFULL") || ex.Message.Contains("MAPI_E_NOT_ENOUGH_DISK"))
                {
                    if (SysUtil.ShowAlert(MessageClass.strAppTitle, "Please free up drive space and click YES to continue or NO to cancel.", Choice.YesNo, IconType.Question) == System.Windows.Forms.DialogResult.No)
                    { }
                }
            }
            return duplicatefound;
        }
        /// <summary>
        /// Checks whether a distribution list item is a duplicate and records duplicates in the report file.
        /// </summary>
        /// <param name="ObjDistList"></param>
        /// <param name="ObjFolder"></param>
        /// <returns>true when the item is a duplicate</returns>
        internal bool mergeDistributionItems(TORTEZA.SysMessagingItems.DistListItem ObjDistList, TORTEZA.SysMessagingItems.Folder ObjFolder)
        {
            // Same scheme for distribution lists: the folder path, then the group name and the
            // sorted member keys, separated by commas. When the key is known it writes a CSV line
            // and returns true; a new key is recorded and gives false. Any exception gives false.
            try
            {
                int n = 0;
                string FolderName = null;
                string DuplicateKey = null;
                bool isitemadd = true;
                bool duplicatefound = false;

                // The key starts with the folder path, so matches are found only within one
                // folder.
                FolderName = ObjFolder.m_folderPath.TrimEnd(new Char[] { '\\' });
                DuplicateKey = DuplicateKey + FolderName;
                if (MessageClass.GroupName == true)
                {
                    if (!String.IsNullOrEmpty(ObjDistList.DLName))
                        DuplicateKey = DuplicateKey + ',' + ObjDistList.DLName;
                }
                if (MessageClass.GroupMembers == true)
                {
                    string EmlID = string.Empty; string MemberName = string.Empty;
                    if (ObjDistList.Members != null)
                    {
                        // Each member key is the member's name followed by its email; sorting
                        // makes the key independent of member order.
                        string[] memberKeys = new string[ObjDistList.Members.Count];
                        int memberIndex = 0;
                        foreach (TORTEZA.SysMessagingItems.DistListEntry objEntry in ObjDistList.Members)
                        {
                            if (!string.IsNullOrEmpty(objEntry.Name)) MemberName = objEntry.Name;
                            if (!string.IsNullOrEmpty(objEntry.EmailID)) EmlID = objEntry.EmailID;
                            memberKeys[memberIndex] = MemberName + EmlID;
                            memberIndex += 1;
                        }
                        Array.Sort(memberKeys);
                        foreach (string st in memberKeys)
                        {
                            if (!string.IsNullOrEmpty(st))
                                DuplicateKey = DuplicateKey + ',' + st;
                        }
                    }
                }
                // A key holding only the folder path is not recorded.
                if (DuplicateKey == FolderName)
                {
                    isitemadd = false;
                }
                if (DuplicateKey == null) return true;
                string RealVal = DuplicateKey;
                DuplicateKey = DuplicateKey.Replace("'", "''");
                DuplicateKey = DuplicateKey.ToLower();
                DataRow[] ExistingRows = m_DupItemsDataTable.Select("DuplicateStr='" + DuplicateKey + "'");
                if (ExistingRows.Length < 1)
                {
                    if (!string.IsNullOrEmpty(DuplicateKey) && DuplicateKey != ObjDistList.FolderPath)
                    {
                        DataRow row = m_DupItemsDataTable.NewRow();
                        row[0] = RealVal;
                        if (isitemadd)
                            m_DupItemsDataTable.Rows.Add(row);
                    }
                    n = 1;
                }
                else
                {
                    try
                    {
                        duplicatefound = true;
                        n = 2;
                        if (m_objBatchOSTManager.m_SrcPath != null)
                        {
                            if (m_objBatchOSTManager.m_SrcPath.Contains(","))
                            {
                                m_objBatchOSTManager.m_SrcPath = m_objBatchOSTManager.m_SrcPath.Replace(',', '_');
                            }
                        }
                        if (FolderName != null)
                        {
                            if (FolderName.Contains(","))
                            {
                                FolderName = FolderName.Replace(',', '_');
                            }
                        }
                        // The CSV line holds the source path, the folder path and the group name.
                        MainForm.m_strmwrFile.WriteLine(m_objBatchOSTManager.m_SrcPath + ',' + ObjDistList.FolderPath + ',' + ObjDistList.DLName);
                        MainForm.m_strmwrFile.Flush();
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error(" RedemptionLibrary class -> mergeContactItems() : " + ex.Message);
                        m_objLogFile.Error("StackTrace:" + ex.StackTrace);
                    }
                }
                return duplicatefound;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RedemptionLibrary class -> mergecontactItems() : " + ex.Message);
                m_objLogFile.Error("StackTrace:" + ex.StackTrace);
                if (ex.Message.Contains("STG_E_MEDIUMFULL") || ex.Message.Contains("MAPI_E_NOT_ENOUGH_DISK"))
                {
                    if (SysUtil.ShowAlert(MessageClass.strAppTitle, "Please free up drive space and click YES to continue or NO to cancel.", Choice.YesNo, IconType.Question) == System.Windows.Forms.DialogResult.No)
                    { }
                }
            }
            return false;
        }
        #endregion
    }
}
