/*
 * Runs batch processing of the mailbox files listed in the main form's grids. The constructor
 * wires reader events to handlers that check for duplicates, apply the attachment size, type and
 * date filters and a per-folder demo cap, act on attachments, write report rows and pass each item
 * to the writer manager. MergeJoin scans the sources and fills filePath, the reader list and the
 * folder maps. MergePSTStart then walks each file's folders, first setting the per-file fields the
 * handlers read. The folder completion handler saves a report row, resets counters and advances
 * progress, and UI changes go through Invoke.
 */
using TORTEZA.MailExaminerCommon;
using TORTEZA.MessagingHelper;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RalvoVik.Classes;
using ICSharpCode.SharpZipLib.Zip;
using PrinoVexReport;
using BelteNia;
namespace RalvoVik.Model
{
    public class BatchOSTManager
    {
        public ScanParams m_objGetScanParams;
        /// <summary>
        /// Shared by every instance. Each catch block logs through it with CLASS_NAME and the
        /// method's own name as the prefix. The start and end markers of an export are also written
        /// at Error level, so they appear even when only errors are logged.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("OSTManager");
        /// <summary>
        /// Prefix joined with each method's METHOD_NAME, giving log lines such as "OSTManager
        /// -&gt;Export" followed by the exception.
        /// </summary>
        private string CLASS_NAME = "OSTManager";
        /// <summary>
        /// The inline instance is replaced in the constructor by one built with this manager and
        /// the form. All event subscriptions and every later call use the replacement.
        /// </summary>
        public ReaderManager m_objReaderManager = new ReaderManager();
        /// <summary>
        /// Created in the constructor after the reader events are registered. Item handlers forward
        /// accepted items to it, and the folder completion handler reads and then clears its
        /// per-folder counters.
        /// </summary>
        public WriterManager m_objWriterManager = null;
        private MainForm m_objMainForm = null;
        /// <summary>
        /// Holds the last folder passed to the folder-found handler. That handler declares a local
        /// of the same name for the UI-thread part, which shadows this field.
        /// </summary>
        private Folder objFolder=null;
        /// <summary>
        /// Null means no export report exists yet for the current file. The folder completion
        /// handler creates it on the first completed folder, and MergePSTStart and JoinPST set it
        /// back to null for each new file.
        /// </summary>
        public ReportDetails ExportReport = null;
        /// <summary>
        /// Created lazily by eveAttachmentItemCompletion on the first attachment row of a file.
        /// MergePSTStart saves it after the file's folders and then clears it before the next file.
        /// </summary>
        public ReportDetails AttachmentReport = null;
        /// <summary>
        /// Set to null per file in MergePSTStart and JoinPST and saved there when present.
        /// InitailizeFailReportDetails is the method that fills it.
        /// </summary>
        public ReportDetails FailedReport = null;
        public ReportDetails LongPathReport = null;
        /// <summary>
        /// Created on the first duplicate of a file. MergePSTStart saves it and sets it back to
        /// null after each file, so every source gets its own duplicate report.
        /// </summary>
        public ReportDetails DuplicateItemsReport = null;
        /// <summary>
        /// Generator for the export and failure reports; the attachment and duplicate reports each
        /// use their own generator below.
        /// </summary>
        public IReport m_obj_report = null;
        public IReport m_obj_AttachmentReport = null;
        public IReport m_obj_reportforDuplicateItems = null;
        /// <summary>
        /// File name of the source being processed, including its extension. It names the export
        /// and attachment reports and fills the first cell of the progress row that UpdateRow adds.
        /// When the output name clashes, it becomes the numbered name.
        /// </summary>
        public string m_FileNameReport = "";
        /// <summary>
        /// Distinct source paths gathered by MergeJoin; MergePSTStart walks them in order. It is
        /// cleared at the start of each scan and when a scan is stopped.
        /// </summary>
        public ArrayList filePath = new ArrayList();
        public ArrayList ExportedFolderList = new ArrayList();       
        public ImageList m_ImageList = null;
        /// <summary>
        /// Starts at -1, so the first time the mailbox handler increments it, it becomes zero.
        /// </summary>
        public int mailboxCnt = -1;
        /// <summary>
        /// Row index in the export report grid of the file being processed. MergePSTStart
        /// increments it after each file, and UpdateRow1, StopProcess and the stop branch of
        /// MergePSTStart address that row by it.
        /// </summary>
        public int fileCount = 0;
        /// <summary>
        /// Rebuilt from the comma-separated extension setting on every call to CanProcess and
        /// FilterFileType, so it always reflects the current setting. It is not a cache.
        /// </summary>
        public List<string> ExtentionList = new List<string>();
        /// <summary>
        /// Suffix counter for numbered zip names in compressAttachment; it restarts at 1 for every
        /// attachment.
        /// </summary>
        int filecnt = 0;
        internal RalvoVik.View.ExportedPSTDetails m_objExportedPSTDetails = null;
        /// <summary>
        /// Folder where saved or zipped attachments go for the current file. MergePSTStart sets it
        /// per file, and compressAttachment reassigns it from the path it has chosen.
        /// </summary>
        public string m_DestinationDirectory = "";
        int fileCounter = 0;
        /// <summary>
        /// Set when the duplicate or attachment report is created lazily.
        /// </summary>
        bool m_bReportCreated;
        bool flag2;
        #region ThreadEvent Declaration
        //Function Pointer for GUI or MainThread Interation
        public delegate void updateTreeSubNoteView(string treenode);

        /// <summary>
        /// To implement thread and to implement control by using multi threading concept
        /// we have opted this delegate, this would be called from thread tp access contorl
        /// in Main gui thread.
        /// </summary>
        public event m_DeleUpdatePer m_eveUpdatePer;
        /// <summary>
        /// To implement thread and to implement control by using multi threading concept
        /// we have opted this delegate, this would be called from thread tp access contorl
        /// in Main gui thread.
        /// </summary>
        public event m_DeleUpdatePer1 m_eveUpdatePer1;

        public event m_DelUpdtRow m_eveUpdateRow;

        public event m_DelUpdtRow1 m_eveUpdateRow1;

        /// <summary>
        /// To implement thread and to implement control by using multi threading concept
        /// we have opted this delegate, this would be called from thread tp access contorl
        /// in Main gui thread.
        /// </summary>
        public event DisplayCalCount EventCalCount;
        #endregion

        public event UpdateMergedPSTInfo EventUpdateMergedPSTInfo;

        #region DelegatesDeclarations

        /// <summary>
        /// Delegate for updating percent
        /// </summary>
        public delegate void m_DeleUpdatePer();
        /// <summary>
        /// Delegate for updating currently processing row
        /// </summary>
        public delegate void m_DelUpdtRow();
        /// <summary>
        /// Delegate for updating percent
        /// </summary>
        public delegate void m_DeleUpdatePer1();
        /// <summary>
        /// Delegate for updating currently processing row
        /// </summary>
        public delegate void m_DelUpdtRow1();

        /// <summary>
        /// Delegate for updating cal item count
        /// </summary>
        /// <param name="iCalCount"></param>
        public delegate void DisplayCalCount(int iCalCount);

        /// <summary>
        /// Delegate For add node to tree view
        /// </summary>
        /// <param name="p_foldername"></param>
        /// <param name="p_foldertype"></param>
        /// <param name="p_TreeNode"></param>
        public delegate void Mergenode(string p_foldername, int p_foldertype, TreeNode p_TreeNode,string p_parentPath,string p_childPath,int p_itemCount);

        /// <summary>
        /// Delegate For add root node
        /// </summary>
        public delegate void MergePSTAddRootNode(TreeNode p_objRootNode, string f_folderName, string p_parent, int p_folderItemCount);
        

        public delegate void DisplayPercent(long percent);

        public delegate void ButtonEnabling();

        public delegate void ButtonEnablingAfterDrivefull();

        public delegate void MergePSTTreeView(string p_strNodeText, TreeNode p_objRootNode, ArrayList subFolderList, long l_lngTotalItems);

        public delegate void updateTreeView();

        public delegate void AddMainNode(string p_rootname);

        /// <summary>
        /// Delegate for updating info after merging PST's
        /// </summary>
        public delegate void UpdateMergedPSTInfo();

        public delegate void AllowSortingAfterExport();
        #endregion

        /// <summary>
        /// Tag data of a folder tree node
        /// </summary>
        internal class TagProperties
        {
            /// <summary>
            /// Left null on mailbox nodes, whose tag only carries ids and the mailbox name; folder
            /// nodes carry the reader's folder id.
            /// </summary>
            internal FolderID FolderID;
            internal string ParentID;
            internal string Path;
            internal string Name;
        }

        /// <summary>
        /// The node last created by addRootNodeToTreeView. addRootNode fills in its text, tag and
        /// icon on the UI thread and hangs it under m_mainRootNode.
        /// </summary>
        public TreeNode m_objMergePSTRootNode;
        public TreeNode m_objChildNode;
        /// <summary>
        /// Set only by addMainRootNode1 when the name matches mailboxName. addNodesToTreeView,
        /// addRootNode, NodeExist and updateViewSubnode all read it, so those calls need it set
        /// first.
        /// </summary>
        public TreeNode m_mainRootNode;
        /// <summary>
        /// Folder whose items are being read. Every report row takes its first column from it, with
        /// leading backslashes trimmed, so it has to be set before the reader is asked for that
        /// folder's items.
        /// </summary>
        public string m_currentFolderPath = string.Empty;


        /// <summary>
        /// Folder paths MergePSTStart visits for every source file. It is chosen there from the two
        /// lists passed in.
        /// </summary>
        public ArrayList m_folderLists = new ArrayList();
        public bool m_bIsNewRootNode = false;
        /// <summary>
        /// Folders keyed by the reader's folder id string. It is cleared whenever a mailbox is
        /// found, and GetFolderItems iterates it and looks up each folder's parent in it.
        /// </summary>
        public Dictionary<string, Folder> m_FolderInfo = new Dictionary<string, Folder>();
        /// <summary>
        /// Folders keyed by normalized path. When two folders share a path, the first one found is
        /// kept. MergePSTStart resolves each path in m_folderLists through this map.
        /// </summary>
        public Dictionary<string, Folder> m_FolderList = new Dictionary<string, Folder>();
        /// <summary>
        /// Distinct normalized folder paths. Its count is the denominator of the per-folder
        /// progress computed in the folder completion handler.
        /// </summary>
        public ArrayList f_folderPath = new ArrayList();
        public Dictionary<int, string> m_FileInfo = new Dictionary<int, string>();
        public Dictionary<string, System.IO.FileStream> f_objdictionary = new Dictionary<string, FileStream>();
        /// <summary>
        /// Progress value shared between worker and UI threads. UpdatePer copies its integer part
        /// into the progress bar, and an exact value of 100 marks the run as completed.
        /// </summary>
        public float m_iPercentage = 0;
        /// <summary>
        /// Offset for files already finished. JoinPST copies the current percentage into it after
        /// each file, and CalculatePercentage adds it to the share of the current file.
        /// </summary>
        public float m_completedPercentage = 0;
        /// <summary>
        /// Numerator of the per-folder progress. MergePSTStart increments it before the junk,
        /// deleted and free/busy checks, so skipped folders still advance progress.
        /// </summary>
        public int m_FolderCompleted = 0;
        /// <summary>
        /// Counts folders taken into a join. GetFolderItems counts only folders with at least one
        /// item, while MergePSTStart counts every folder it writes.
        /// </summary>
        public int m_JoinedFolderCount = 0;
        /// <summary>
        /// Export counts rows from 1 here, and m_FileCount is that value minus one, the zero-based
        /// row index that updateMailsCount compares with a grid row's Index.
        /// </summary>
        private int m_CountFile = 0;
        private int m_FileCount = 0;
        private int m_ConventionIndex = 0;
        /// <summary>
        /// Node added by addRootNode(string); addSubFolders starts each path walk from it.
        /// </summary>
        public TreeNode m_ParentNode;
        /// <summary>
        /// Last non-empty mailbox name reported by the reader. addMainRootNode1 creates the main
        /// root only for this name, and addMainRootNode skips it.
        /// </summary>
        public string mailboxName = null;
        public bool m_bIsMerge;
        public bool m_bJoin;
        /// <summary>
        /// Checked by MergeJoin before each source row. stopScanSet and stopScanFile set it.
        /// </summary>
        public bool scanStop;
        /// <summary>
        /// Each row holds a from date in column 0 and a to date in column 1, both read as DateTime.
        /// MergePSTStart replaces the table with the caller's. With no rows, no date filtering
        /// takes place.
        /// </summary>
        public DataTable dateRangetd = new DataTable();
        /// <summary>
        /// Per-folder item cap in demo mode. Item handlers increment m_DemoCount, and the folder
        /// completion handler resets it, so with a cap of 15 the sixteenth non-duplicate item of a
        /// folder is not passed to the writer.
        /// </summary>
        private int m_DemoVersion = 15;
        private int m_DemoCount = 0;
        /// <summary>
        /// Incremented once for each UI-thread run of updateAttachmentCount, updateFailCount and
        /// updateDuplicateCount, whatever value they write.
        /// </summary>
        public int m_TotalDuplicateCnt = 0;
        public bool m_IsDemoVersion = false;
        private int i=1;
        
        /// <summary>
        /// Base output path from the form. It becomes the output folder itself only when
        /// MergePSTStart creates the unnumbered folder.
        /// </summary>
        public string m_destinationPath=null;
        public string outputFile=null;
        /// <summary>
        /// Name of the current source, or its numbered name when the output already exists.
        /// </summary>
        public string currentPath=null;
        
        /// <summary>
        /// Source file name up to its first dot, for example "box" for "box.2023.ost". It names the
        /// per-file attachment folder.
        /// </summary>
        public string folder_Name=null;
        /// <summary>
        /// Matched against the grid's file name column by the attachment and failure count updates.
        /// It switches to the numbered name when the output is renamed.
        /// </summary>
        public string AttachmentFolderName=null;
        public string mailSubject=null;
        /// <summary>
        /// Written by each item handler as "Removed", "Zipped" or the attachment folder. Because it
        /// is a field, an item for which no attachment branch runs reports the value left by the
        /// previous item.
        /// </summary>
        public string attachmentPath=null;
        public int successCount=0;
        public int FailedCount=0;
        /// <summary>
        /// True while the current file's output was given a numbered name. The count update methods
        /// then look up newName instead of the name they were passed.
        /// </summary>
        public bool CheckSameFile = false;
        /// <summary>
        /// Folder resolved by path in MergePSTStart and handed to the writer. The rename loop there
        /// also sets its mailbox name.
        /// </summary>
        Folder FolderObj = null;
        /// <summary>
        /// Result of stopping the reader. Both progress methods force UpdatePer at exactly 100 only
        /// while it is false.
        /// </summary>
        private bool m_ISResult = false;
        /// <summary>
        /// Set by the scan-complete handler. StopProcess does nothing once it is true.
        /// </summary>
        private bool m_ScanComplete = false;
        public bool m_IsReadrComplete = false;
        private float m_percentage_Completed = 0;
        /// <summary>
        /// Set by StopProcess and checked by Export, GetFolderItems, MergePSTStart and JoinPST to
        /// end their loops.
        /// </summary>
        public bool m_ProcessStopped = false;
        /// <summary>
        /// Temporary attachment folder used in extract-save-compress mode. MergePSTStart deletes
        /// its files and then the folder after each source.
        /// </summary>
        public string temporaryFolderPath = null;
        public string m_SrcPath = null;
        /// <summary>
        /// Destination for the current source. GetFolderItems takes the part after its last
        /// backslash as the merged file name, and MergeJoin sets it to "\Temp".
        /// </summary>
        public string m_DestPath = null;
        private int m_RowCount = 0;
        private int m_GridViewFileCnt = 0;
        private string m_FileName=null;
        private string m_NamingConvention=null;
        /// <summary>
        /// When true, MergePSTStart writes "Stopped" instead of "Completed" into the current file's
        /// status cell.
        /// </summary>
        public bool isStopbtnCheck=false;
        private string m_ExportTypeAs=null;
        /// <summary>
        /// Rows seen by JoinPST; f_Index is this value minus one, the zero-based row whose status
        /// is set to Completed.
        /// </summary>
        private int m_NoOfOSTFile = 0;
        private string m_ArrayFileNames=null;
        public string m_SourceFilename=null;
        private int f_Index = 0;
        /// <summary>
        /// Status text placed in the last cell of every progress row UpdateRow adds.
        /// </summary>
        private string m_Status= "In Progress";
        /// <summary>
        /// Numbered output name chosen in MergePSTStart. Duplicate and count updates use it while
        /// CheckSameFile is true.
        /// </summary>
        public string newName;
        #region CommonMethods

        /// <summary>
        /// Constructor
        /// </summary>
        public BatchOSTManager(MainForm p_objMainForm, bool p_IsDemoVersion)
        {
            // The form reference is stored first because every later step, including the reader
            // and writer managers, receives or reads it.
            m_objMainForm = p_objMainForm;
            m_IsDemoVersion = p_IsDemoVersion;
            m_obj_report = new ReportGenerator();
            m_obj_reportforDuplicateItems = new ReportGenerator();
            m_obj_AttachmentReport = new ReportGenerator();
            // The reader manager is rebuilt with this instance before RegisterReaderMgrEvents
            // runs, so the handlers attach to the instance that later reads the files.
            m_objReaderManager = new ReaderManager(this, m_objMainForm);
            RegisterReaderMgrEvents();
            // The writer manager is created last; nothing here raises reader events, so it exists
            // before any handler can forward an item to it.
            m_objWriterManager = new WriterManager(this, m_objMainForm);
        }

        /// <summary>
        /// Walks every row of the display grid and, unless stopped, prepares a writer for the row's
        /// export type and destination and then starts a reader on the row's source. The finally
        /// block releases the writer object once all rows are done or an exception ends the loop.
        /// </summary>
        public void Export(string p_ExportType, string p_NamingConvntn,
            string p_DestPath, int p_ConvntnIndex)
        {
            string METHOD_NAME = "Export";
            // Per-call counters are reset here, but m_RowCount and m_GridViewFileCnt keep growing
            // across calls.
            m_CountFile = 0;
            int val=0;
            m_ISResult = false;
            m_ScanComplete = false;
            m_ProcessStopped = false;
            m_ExportTypeAs = p_ExportType;
            bool flag=false;
            m_objLogFile.Error("<--- Export Started --->");
           

            // Sorting is turned off on the export grid through the UI thread. When Export already
            // runs on the UI thread, InvokeRequired is false and the columns keep their sort mode.
            if (m_objMainForm.dataGridView_DisplayExport.InvokeRequired)
            {
                m_objMainForm.dataGridView_DisplayExport.Invoke(new ButtonEnabling(ButtonSettings));
            }

            int rows = m_objMainForm.dataGridView_Display.Rows.Count;
            string[] strmbx = new string[rows];

            // Tracks repeated values of column 1. The first occurrence stores 0, and each repeat
            // adds one and records the new count as text. For rows A, A, B the map ends at A=1 and
            // B=0, and the text map holds only A="1".
            Dictionary<string, int> pathRepeatCount = new Dictionary<string, int>();
            Dictionary<string, string> pathRepeatText = new Dictionary<string, string>();

            try
            {
                foreach (DataGridViewRow rowSelected in m_objMainForm.dataGridView_Display.Rows)
                {
                    // A null value in column 1 throws here; the outer catch logs it and ends the
                    // whole loop, and the finally still releases the writer.
                    if (pathRepeatCount.ContainsKey(rowSelected.Cells[1].Value.ToString()))
                    {
                        pathRepeatCount[rowSelected.Cells[1].Value.ToString()] = pathRepeatCount[rowSelected.Cells[1].Value.ToString()] + 1;
                    
                        pathRepeatText[rowSelected.Cells[1].Value.ToString()] = pathRepeatCount[rowSelected.Cells[1].Value.ToString()].ToString();
                    }
                    else
                    {
                        pathRepeatCount.Add(rowSelected.Cells[1].Value.ToString(), 0);
                    }

                    flag = false;
                    val = 0;
                    m_CountFile++;
                    m_RowCount++;
                    // For the first row m_CountFile becomes 1, so m_FileCount is 0, the grid row
                    // index that updateMailsCount matches.
                    m_FileCount = m_CountFile - 1;

                    m_DestPath = p_DestPath;
                    // The source path comes from column 3, while the repeat count uses column 1.
                    m_SrcPath = (string)rowSelected.Cells[3].Value;
                    m_NamingConvention = p_NamingConvntn;
                    m_ConventionIndex = p_ConvntnIndex;

                    m_FileName = System.IO.Path.GetFileName(m_SrcPath);

                    m_GridViewFileCnt++;

                    int temp = pathRepeatCount[rowSelected.Cells[1].Value.ToString()];
                    // Each row waits one second before it is processed, so ten rows add ten
                    // seconds.
                    Thread.Sleep(1000);

                    // After a stop the loop still runs through the remaining rows and updates its
                    // counters, but it starts no writer or reader.
                    if (!m_ProcessStopped)
                    {
                        if (m_objMainForm.dataGridView_DisplayExport.InvokeRequired)
                        {
                            m_objMainForm.dataGridView_DisplayExport.Invoke(new m_DelUpdtRow(UpdateRow));
                        }
                        // The writer is set up before the reader for the same source is started,
                        // so it is in place when the reader begins raising item events.
                        m_objWriterManager.GetWriter(p_ExportType, m_SrcPath, p_DestPath, m_NamingConvention, m_ConventionIndex);
                        m_objReaderManager.GetReader(m_SrcPath, m_DestPath);

                    }

                    // Removing before adding keeps exactly one subscription, however many rows the
                    // loop visits.
                    m_objReaderManager.eveScanComplete -= new ReaderManager.ScanComplete(m_objReaderManager_eveScanComplete);
                    m_objReaderManager.eveScanComplete += new ReaderManager.ScanComplete(m_objReaderManager_eveScanComplete);
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
            finally
            {
                m_objWriterManager.m_IWriterObj.Release();
            }

            
        }

        /// <summary>
        /// Marks every column of the export grid as not sortable; SortAfterExport sets them back to
        /// Automatic.
        /// </summary>
        public void ButtonSettings()
        {
            foreach (DataGridViewColumn datacol in m_objMainForm.dataGridView_DisplayExport.Columns)
            {
                m_objMainForm.dataGridView_DisplayExport.Columns[datacol.Name].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Reacts to the reader's end of scan. It finishes the progress only when the run was not
        /// stopped, the export bar is below 100 and the call comes from a non-UI thread. It sets
        /// the completion flags and the percentage before UpdatePer runs on the UI thread.
        /// </summary>
        private void m_objReaderManager_eveScanComplete()
        {
            string METHOD_NAME = "m_objReaderManager_eveScanComplete";
            try
            {
                if (!m_ProcessStopped)
                {
                    if (m_objMainForm.progressBar_ExportReport.Value != 100)
                    {
                        if (m_objMainForm.progressBar_ExportReport.InvokeRequired)
                        {
                            // Setting this flag makes later StopProcess calls do nothing for the
                            // finished scan.
                            m_ScanComplete = true;
                            m_iPercentage = 100;
                            m_objMainForm.progressBar_ExportReport.Invoke(new m_DeleUpdatePer(UpdatePer));
                        }
                    }
                }

            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Reads the items of every folder in m_FolderInfo, in dictionary order. In join mode each
        /// folder is also added to the tree under the merged file's name, and in demo join mode the
        /// loop ends early. Exceptions for a single join folder are dropped and the loop moves on.
        /// </summary>
        public void GetFolderItems()
        {
            Folder ParentFolderObj = null;
            try
            {
                foreach (Folder FolderObj in m_FolderInfo.Values)
                {
                    // Counted before the stop check, so the folder that sees the stop flag is also
                    // counted.
                    m_FolderCompleted++;

                    if (m_ProcessStopped)
                        break;

                    if (m_objWriterManager.m_bJoin == true)
                    {
                        try
                        {
                            // Only folders with items count toward the join. Starting from zero,
                            // folders with 5, 0, 3 and 7 items give counts 1, 1, 2 and 3.
                            if (FolderObj.FolderItemCount >= 1)
                                m_JoinedFolderCount++;

                            if (m_objWriterManager.m_bJoin && m_IsDemoVersion)
                            {
                                // In demo join mode, the third non-empty folder forces progress to
                                // 100 and ends the loop before its items are read. In the example
                                // above, the fourth folder stops the run.
                                if (m_JoinedFolderCount > 2)
                                {
                                    CalculatePercentage(100);
                                    break;
                                }
                            }

                            // Type codes used by addtoTreeView to pick icons: Inbox, Sent and
                            // Outbox give 0, Calendar 1, Notes and Junk 2, Task 3, Contact 4 and
                            // Journal 5. Any other folder type keeps 0.
                            int type = 0;
                            switch (FolderObj.m_FolderType)
                            {
                                case FolderType.Inbox: type = 0; break;
                                case FolderType.Calendar: type = 1; break;
                                case FolderType.Notes: type = 2; break;
                                case FolderType.Task: type = 3; break;
                                case FolderType.Contact: type = 4; break;
                                case FolderType.Journal: type = 5; break;
                                case FolderType.Junk: type = 2; break;
                                case FolderType.Sent: type = 0; break;
                                case FolderType.Outbox: type = 0; break;
                            }
                            // Takes everything after the last backslash of m_DestPath, for example
                            // "merged.pst" from "C:\out\merged.pst". Without a backslash,
                            // Substring(-1) throws and the inner catch skips the folder silently.
                            string m_strMergedPstName = m_DestPath.Substring(m_DestPath.LastIndexOf("\\"));
                            m_strMergedPstName = m_strMergedPstName.TrimStart(new char[] { '\\' });



                            // A folder whose parent is known hangs under the parent's path
                            // prefixed by the merged name. Other folders hang under the merged
                            // name plus the mailbox name cut at its last dot, for example
                            // "merged.pst\box" for mailbox "box.ost".
                            if (m_FolderInfo.ContainsKey(FolderObj.m_parentFolderID))
                            {
                                m_FolderInfo.TryGetValue(FolderObj.m_parentFolderID, out ParentFolderObj);

                                if (ParentFolderObj != null)
                                {
                                    addNodesToTreeView(FolderObj.m_strFolderName, type,
                                       m_strMergedPstName + "\\" + ParentFolderObj.m_folderPath.TrimEnd(new char[] { '\\' }),
                                       m_strMergedPstName + "\\" + FolderObj.m_folderPath.TrimEnd(new char[] { '\\' }), FolderObj.FolderItemCount);
                                }
                            }
                            else
                            {
                                // A mailbox name without a dot makes LastIndexOf return -1, so
                                // Substring throws and the folder is skipped by the inner catch.
                                string rootpath = m_strMergedPstName + "\\" + FolderObj.m_strMailboxName.Substring(0, FolderObj.m_strMailboxName.LastIndexOf('.'));

                                addNodesToTreeView(FolderObj.m_strFolderName, type,
                                   rootpath, m_strMergedPstName + "\\" + FolderObj.m_folderPath.TrimEnd(new char[] { '\\' }), FolderObj.FolderItemCount);
                            }
                            // Set before the items are requested, because the report and
                            // completion handlers read it while this folder's items arrive.
                            m_currentFolderPath = FolderObj.m_folderPath;
                            m_objReaderManager.m_objIReader2.GetFolderItems(m_objReaderManager.m_objGetScanParams.m_objGetParams,
                                                                                 FolderObj.m_objFolderID);

                        }
                        catch (Exception exp)
                        {

                        }

                    }
                    else
                    {
                        // Outside join mode, no tree nodes are added and no demo folder cap
                        // applies. Each folder is read in turn.
                        m_currentFolderPath = FolderObj.m_folderPath;
                        m_objReaderManager.m_objIReader2.GetFolderItems(m_objReaderManager.m_objGetScanParams.m_objGetParams,
                                                                                 FolderObj.m_objFolderID);
                    }

                }

            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Appends a progress row for the current file with four zero counters and the status text.
        /// It touches the grid directly, so callers invoke it through the UI thread.
        /// </summary>
        private void UpdateRow()
        {
            string METHOD_NAME = "UpdateRow";
            try
            {
                    m_objMainForm.dataGridView_ExportDisplyReport.Rows.Add(m_FileNameReport, 0, 0, 0, 0, m_Status);              
                    m_objMainForm.dataGridView_ExportDisplyReport.Refresh();                                
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Marks the status column, index 5, as Completed on row fileCount and also on the row
        /// before it when fileCount is above zero. For fileCount 2, rows 1 and 2 are set. An index
        /// past the grid's rows throws and is logged.
        /// </summary>
        private void UpdateRow1()
        {
            string METHOD_NAME = "UpdateRow";
            try
            {
                if (fileCount != 0)
                {
                    m_objMainForm.dataGridView_ExportDisplyReport.Rows[fileCount - 1].Cells[5].Value=  "Completed";
                }
                m_objMainForm.dataGridView_ExportDisplyReport.Rows[fileCount].Cells[5].Value = "Completed";
                m_objMainForm.dataGridView_ExportDisplyReport.Refresh();

               
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Shows the merged-output group and its links. The report link points at the folder
        /// holding m_DestPath plus "\Report", so "C:\out\m.pst" gives "C:\out\Report". Any
        /// exception is dropped.
        /// </summary>
        private void UpdateMergedPSTDetails()
        {
            try
            {
                m_objMainForm.grpBox_ExportReport.Visible = true;
                m_objMainForm.lbl_MergedPSTPath.Visible = true;
                m_objMainForm.lnklbl_MergedPSTPathvalue.Visible = true;
                m_objMainForm.lnklbl_MergedPSTPathvalue.Text = m_DestPath;
                m_objMainForm.lbl_ReportPath.Visible = true;
                m_objMainForm.lnklbl_ReportPathvalue.Visible = true;
                m_objMainForm.lnklbl_ReportPathvalue.Text = Path.GetDirectoryName(m_DestPath) + "\\Report";
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Attaches every reader handler to m_objReaderManager. Each event is first detached and
        /// then attached, so calling this again never adds a second subscription.
        /// </summary>
        private void RegisterReaderMgrEvents()
        {
            string METHOD_NAME = "RegisterReaderMgrEvents";

            try
            {
                if (m_objReaderManager != null)
                {
                    m_objReaderManager.eveCalFound -= new ReaderManager.CalFound
                        (m_objReaderManager_eveCalFound);
                    m_objReaderManager.eveCalFound += new ReaderManager.CalFound
                        (m_objReaderManager_eveCalFound);

                    m_objReaderManager.eveContFound -= new ReaderManager.ContFound
                        (m_objReaderManager_eveContFound);
                    m_objReaderManager.eveContFound += new ReaderManager.ContFound
                        (m_objReaderManager_eveContFound);

                    m_objReaderManager.eveDistListFound -= new ReaderManager.DistListFound
                        (m_objReaderManager_eveDistListFound);
                    m_objReaderManager.eveDistListFound += new ReaderManager.DistListFound
                        (m_objReaderManager_eveDistListFound);

                    m_objReaderManager.eveFolderFound -= new ReaderManager.FolderFound
                        (m_objReaderManager_eveFolderFound);
                    m_objReaderManager.eveFolderFound += new ReaderManager.FolderFound
                        (m_objReaderManager_eveFolderFound);

                    m_objReaderManager.eveFolderItemsCompletion -= new ReaderManager.FolderItemsCompletion
                        (m_objReaderManager_eveFolderItemsCompletion);
                    m_objReaderManager.eveFolderItemsCompletion += new ReaderManager.FolderItemsCompletion
                        (m_objReaderManager_eveFolderItemsCompletion);

                    m_objReaderManager.eveJrnlFound -= new ReaderManager.JrnlFound
                        (m_objReaderManager_eveJrnlFound);
                    m_objReaderManager.eveJrnlFound += new ReaderManager.JrnlFound
                        (m_objReaderManager_eveJrnlFound);

                    m_objReaderManager.eveMailBoxFound -= new ReaderManager.MailboxFound
                        (m_objReaderManager_eveMailBoxFound);
                    m_objReaderManager.eveMailBoxFound += new ReaderManager.MailboxFound
                        (m_objReaderManager_eveMailBoxFound);

                    m_objReaderManager.eveMailFound -= new ReaderManager.MailFound
                        (m_objReaderManager_eveMailFound);
                    m_objReaderManager.eveMailFound += new ReaderManager.MailFound
                        (m_objReaderManager_eveMailFound);

                    m_objReaderManager.eveNotesFound -= new ReaderManager.NotesFound
                        (m_objReaderManager_eveNotesFound);
                    m_objReaderManager.eveNotesFound += new ReaderManager.NotesFound
                       (m_objReaderManager_eveNotesFound);

                    // The distribution-list pair appears a second time; the remove-then-add
                    // pattern still leaves a single subscription.
                    m_objReaderManager.eveDistListFound -= new ReaderManager.DistListFound
                        (m_objReaderManager_eveDistListFound);
                    m_objReaderManager.eveDistListFound += new ReaderManager.DistListFound
                        (m_objReaderManager_eveDistListFound);


                    //Task
                    m_objReaderManager.eveTskFound -= new ReaderManager.TskFound
                        (m_objReaderManager_eveTskFound);
                    m_objReaderManager.eveTskFound += new ReaderManager.TskFound
                        (m_objReaderManager_eveTskFound);
                }

            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Creates the duplicate report, always as CSV, named after the source without its
        /// extension. Source "a.pst" and destination "D:\x" give "D:\x\Report\Duplicate
        /// Report\a.csv". The header's four columns match the rows eveDuplicateItemCompletion adds.
        /// </summary>
        public void InitializeDuplicateItemsReport(string p_str_Source, string p_str_Destination)
        {
            string METHOD_NAME = "InitializeDuplicateItemsReport";
            System.Collections.Generic.List<string> strarr = new System.Collections.Generic.List<string>();
            try
            {
                p_str_Source = System.IO.Path.GetFileNameWithoutExtension(p_str_Source);

                DuplicateItemsReport = new ReportDetails();
                DuplicateItemsReport.m_format = m_ReportFormat.CSV;
                DuplicateItemsReport.m_reportPath = p_str_Destination + "\\Report\\Duplicate Report\\" + p_str_Source + ".csv";
                DuplicateItemsReport.m_ReportType = ReportType.DUPLICATE;
                DuplicateItemsReport.m_Source = p_str_Source;
                DuplicateItemsReport.m_Destination = p_str_Destination;

                strarr.Add("FolderPath");
                strarr.Add("Subject");
                strarr.Add("Duplicate Item Count");
                strarr.Add("Fail Duplicate Item Count");

                m_obj_reportforDuplicateItems.GenerateReport(DuplicateItemsReport, strarr);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Adds one row to the duplicate report for the current file and creates that report on the
        /// first duplicate. A null subject throws inside the inner try, so that row is dropped
        /// without logging.
        /// </summary>
        public void eveDuplicateItemCompletion(string mailSubject, int successCount, int FailedCount)
        {
            string METHOD_NAME = "eveAttachmentItemCompletion";
            try
            {
                if (DuplicateItemsReport == null)
                {
                    // Named from m_FileNameReport and placed under the form's report destination.
                    // Because MergePSTStart clears the report after each file, the next file's
                    // first duplicate creates a new one.
                    InitializeDuplicateItemsReport(m_FileNameReport, m_objMainForm.m_ReportDestPath);
                    m_bReportCreated = true;
                }

                try
                {
                    System.Collections.Generic.List<string> strarr =
                            new System.Collections.Generic.List<string>();

                    // The row follows the header order: folder path without leading backslashes,
                    // subject, duplicate count and fail count.
                    strarr.Add(m_currentFolderPath.TrimStart(new char[]{'\\'}));
                    strarr.Add(mailSubject.ToString());
                    strarr.Add(successCount.ToString());
                    strarr.Add(FailedCount.ToString());

                    m_obj_reportforDuplicateItems.AddDetails(DuplicateItemsReport, strarr);
                }
                catch (Exception ex)
                {

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Adds one row to the attachment report for the current file and creates the report on
        /// first use. A null subject or attachment path throws in the inner try and drops the row
        /// silently.
        /// </summary>
        private void eveAttachmentItemCompletion(string mailSubject,string attachmentPath, int successCount, int FailedCount)
        {
            string METHOD_NAME = "eveAttachmentItemCompletion";
            try
            {
                if (AttachmentReport == null)
                {
                    InitailizeExportReportDetailsAttachment(m_FileNameReport, m_objMainForm.m_ReportDestPath);
                    m_bReportCreated = true;
                }

                try
                {
                    System.Collections.Generic.List<string> strarr =
                            new System.Collections.Generic.List<string>();


                    // Five values in the order of the attachment header: folder path, subject,
                    // attachment path or action word, success count and failed count.
                    strarr.Add(m_currentFolderPath.TrimStart(new char[] { '\\' }));
                    strarr.Add(mailSubject.ToString());
                    strarr.Add(attachmentPath.ToString());
                    strarr.Add(successCount.ToString());
                    strarr.Add(FailedCount.ToString());

                    m_obj_AttachmentReport.AddDetails(AttachmentReport, strarr);
                }
                catch (Exception ex)
                {

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Runs once for each folder whose items have all been read. It writes that folder's totals
        /// as an export report row, saves the report, clears the per-folder counters and moves
        /// progress forward.
        /// </summary>
        private void m_objReaderManager_eveFolderItemsCompletion
            (TORTEZA.MailExaminerCommon.ClsFolderCompletion p_ClsFolderCompletion)
        {
            string METHOD_NAME = "m_objReaderManager_eveFolderItemsCompletion";
            try
            {
                // The export report is created only when the export flag is set; otherwise
                // ExportReport stays null and is still passed to AddDetails and SaveReport.
                if (ExportReport == null && RalvoVik.Classes.MessageClass.IsExportPST == true)
                {
                    InitailizeExportReportDetails(m_FileNameReport, m_objMainForm.m_ReportDestPath);
                }

                System.Collections.Generic.List<string> strarr =
                        new System.Collections.Generic.List<string>();

                // The eleven values follow the header built by InitailizeExportReportDetails:
                // path, the reader's item count, the writer's counts per item type, failures and
                // attachments.
                strarr.Add(m_currentFolderPath.TrimStart(new char[]{'\\'}));
                strarr.Add(p_ClsFolderCompletion.m_uiFolderItemsCnt.ToString());
                strarr.Add(m_objWriterManager.m_MailCnt.ToString());
                strarr.Add(m_objWriterManager.m_CalCount.ToString());
                strarr.Add(m_objWriterManager.m_ConCount.ToString());
                strarr.Add(m_objWriterManager.m_DistListCnt.ToString());
                strarr.Add(m_objWriterManager.m_JournalCnt.ToString());
                strarr.Add(m_objWriterManager.m_TaskCnt.ToString());
                strarr.Add(m_objWriterManager.m_NoteCnt.ToString());
                strarr.Add(m_objWriterManager.m_FailCnt.ToString());
                strarr.Add(m_objMainForm.AttachmentCount.ToString());

                System.Collections.Generic.List<string> strarrHDR =
                            new System.Collections.Generic.List<string>();

                strarrHDR.Add("Folder Path");
                strarrHDR.Add("Total Item Count");
                strarrHDR.Add("Mails");
                strarrHDR.Add("Calendar");
                strarrHDR.Add("Contacts");
                strarrHDR.Add("Distribution List");
                strarrHDR.Add("Journals");
                strarrHDR.Add("Task");
                strarrHDR.Add("Notes");
                strarrHDR.Add("Failed Count");
                strarrHDR.Add("Attachment Count");

                m_obj_report.AddDetails(ExportReport, strarr);
                // Saving after every folder keeps the report file current, so a later stop leaves
                // all finished folders on disk.
                m_obj_report.SaveReport(ExportReport);

                // The writer's counters are per folder, so they are cleared here to start the next
                // folder's row from zero.
                m_objWriterManager.m_MailCnt = 0;
                m_objWriterManager.m_ConCount = 0;
                m_objWriterManager.m_CalCount = 0;
                m_objWriterManager.m_TaskCnt = 0;
                m_objWriterManager.m_NoteCnt = 0;
                m_objWriterManager.m_JournalCnt = 0;
                m_objWriterManager.m_DistListCnt = 0;
                m_objWriterManager.m_FolderDuplicateCnt = 0;
                m_objWriterManager.m_FailCnt = 0;
                // Resetting m_DemoCount here makes the demo cap apply per folder, not per file.
                m_DemoCount = 0;
                m_objMainForm.AttachmentCount = 0;

                // Share of folders finished, for example 3 of 12 paths gives 25. With no paths,
                // the float division gives infinity instead of throwing.
                m_percentage_Completed = ((float)m_FolderCompleted / (float)f_folderPath.Count) * 100;

                // CalculatePercentage divides by the number of source rows and adds the
                // finished-files offset. With 4 rows, 25 becomes 6.25 plus the offset.
                CalculatePercentage(m_percentage_Completed);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Notes get neither duplicate checks nor attachment filtering. They only pass the demo cap
        /// before reaching the writer.
        /// </summary>
        private void m_objReaderManager_eveNotesFound(NoteItem p_objNote)
        {
            string METHOD_NAME = "m_objReaderManager_eveNotesFound";
            try
            {
                // Every note counts toward the cap, even in full mode, where the count has no
                // effect.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (!(m_DemoCount > m_DemoVersion))
                    {
                        m_objWriterManager.EveNoteFound(p_objNote);
                    }
                }
                else
                {
                    m_objWriterManager.EveNoteFound(p_objNote);
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Adds a node for each mailbox the reader reports, under a common root, and records the
        /// last non-empty mailbox name. Folder lookups by id restart with every mailbox.
        /// </summary>
        private void m_objReaderManager_eveMailBoxFound(object p_obj)
        {
            mailboxCnt++;
            string METHOD_NAME = "m_objReaderManager_eveMailBoxFound";

            try
            {
                // Runs before the thread check, so on a worker thread the map is cleared once
                // there and again when the call is replayed on the UI thread.
                m_FolderInfo.Clear();
                Mailbox mailboxObj = (Mailbox)p_obj;

                // Called from the reader's thread, the handler replays itself synchronously on the
                // tree's thread and returns, so the node work below always runs on the UI thread.
                if (m_objMainForm.tveFolderList.InvokeRequired)
                {
                    m_objMainForm.tveFolderList.Invoke(new ReaderManager.MailboxFound
                        (m_objReaderManager_eveMailBoxFound), new object[] { p_obj });
                    return;
                }

                try
                {

                    Mailbox objMailbox = (Mailbox)p_obj;
                    TagProperties objTag = new TagProperties();
                    objTag.ParentID = objMailbox.m_objMailboxID.m_strMailboxID;
                    objTag.Path = objMailbox.m_strMailboxName;
                    objTag.Name = objMailbox.m_objMailboxID.m_strMailboxID;

                    TreeNode objTreeNode = null;
                    // An empty tree first gets a checked root node with a fixed key; mailbox nodes
                    // are always added under Nodes[0].
                    if (m_objMainForm.tveFolderList.Nodes.Count == 0)
                    {
                        objTreeNode = new TreeNode("Root");
                        objTreeNode.Name = "101";
                        objTreeNode.Checked = true;
                        m_objMainForm.tveFolderList.Nodes.Add(objTreeNode);
                    }
                    TreeNode Root = m_objMainForm.tveFolderList.Nodes[0];
                    objTreeNode = new TreeNode(objMailbox.m_strMailboxName);
                    // The mailbox name is also copied into UserInput's static field.
                    UserInput.m_MailBoxName = objMailbox.m_strMailboxName;
                    objTreeNode.Name = objMailbox.m_objMailboxID.m_strMailboxID;
                    objTreeNode.Tag = objTag;
                    Root.Nodes.Add(objTreeNode);
                    objTreeNode.Checked = true;
                    m_objMainForm.tveFolderList.Nodes[0].Expand();
                    m_objMainForm.tveFolderList.Nodes[0].ExpandAll();
                }
                catch (Exception ex)
                {

                }



                // An empty or null name leaves the previously recorded mailboxName in place.
                if (!string.IsNullOrEmpty(mailboxObj.m_strMailboxName))
                {
                    mailboxName = mailboxObj.m_strMailboxName;
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Adds a top-level node and remembers it as the starting point for addSubFolders.
        /// </summary>
        public void addRootNode(string p_RootNode)
        {
            m_ParentNode = m_objMainForm.tveFolderList.Nodes.Add(p_RootNode);

        }
        /// <summary>
        /// Walks a backslash-separated path under m_ParentNode and creates each missing segment.
        /// For "Inbox\Work", an existing Inbox node is reused and Work is created under it if
        /// absent.
        /// </summary>
        public void addSubFolders(string strfolder, bool IsPrevChecked)
        {

            // Empty segments from leading, trailing or doubled backslashes are skipped below, so
            // "\Inbox\\Work\" behaves like "Inbox\Work".
            string[] token_folder = strfolder.Split(new char[] { '\\' });
            TreeNode parentnode = m_ParentNode;

            try
            {
                foreach (var item in token_folder)
                {
                    if (string.IsNullOrEmpty(item))
                        continue;
                    TreeNode subFoldernode = new TreeNode(item);
                    subFoldernode.Text = item;
                    // Matching is by node text among direct children only. When siblings share a
                    // name, the first one wins.
                    if (NodeExists(parentnode, item))
                    {
                        for (int counter = 0; counter < parentnode.Nodes.Count; counter++)
                        {
                            if (parentnode.Nodes[counter].Text == item)
                            {
                                parentnode = parentnode.Nodes[counter];
                                break;
                            }
                        }

                    }
                    else
                    {
                        // New nodes take their checked state from the caller.
                        TreeNode n = new TreeNode(item);
                        n.Checked = IsPrevChecked;
                        int index =parentnode.Nodes.Add(n);
                        TreeNode s = parentnode.Nodes[index];
                        // In paths with more than one segment, a new node without an image copies
                        // the parent's image key. A single-segment path copies only its own empty
                        // key into the selected key.
                        if (string.IsNullOrEmpty(s.ImageKey))
                        {
                            if (token_folder.Length > 1)
                            {
                                s.ImageKey = parentnode.ImageKey;
                                s.SelectedImageKey = s.ImageKey;
                            }
                            else
                            {
                                s.SelectedImageKey = s.ImageKey;
                            }
                        }
                        parentnode = s;
                    }

                }
            }
            catch (Exception s)
            {
                // A null m_ParentNode makes NodeExists throw; the exception is logged and nothing
                // is added.
                m_objLogFile.Error(s.Message);
                m_objLogFile.Error(s.StackTrace);
            }
        }

        /// <summary>
        /// Linear, case-sensitive scan of a node's direct children by text. Grandchildren are not
        /// searched.
        /// </summary>
        public bool NodeExists(TreeNode parentNode, string key)
        {
            int i = 0;
            foreach (TreeNode node in parentNode.Nodes)
            {
                i++;
                if (node.Text == key)
                {
                    return true;
                }

            }

            return false;

        }
        /// <summary>
        /// Records each folder the reader reports in the id and path maps and adds a matching node
        /// to the folder tree. Views and search folders are dropped before either step.
        /// </summary>
        private void m_objReaderManager_eveFolderFound(object p_obj)
        {
            string METHOD_NAME = "m_objReaderManager_eveFolderFound";
            try
            {
                objFolder = (Folder)p_obj;

                // Normalizes the path: outer backslashes are trimmed and the "IPMRoot\" segment
                // removed, so "\IPMRoot\Inbox\" becomes "Inbox".
                string FolderPath = objFolder.m_folderPath.Trim(new char[] { '\\' });

                if (FolderPath.Contains("IPMRoot\\"))
                {
                    FolderPath = FolderPath.Replace("IPMRoot\\", "").Trim();
                }

                // Any path containing these names returns before the maps and the tree are
                // touched, so such folders are never read or merged.
                if (FolderPath.Contains("IPM_COMMON_VIEWS") ||
                    FolderPath.Contains("IPM_VIEWS") ||
                    FolderPath.Contains("Search Root")) return;



                // The maps are filled on the reader's thread. When the handler replays itself on
                // the UI thread, this check finds the id and skips a second add.
                if (!m_FolderInfo.ContainsKey(objFolder.m_objFolderID.m_strFolderID))
                {
                    m_FolderInfo.Add(objFolder.m_objFolderID.m_strFolderID, objFolder);
                    // f_folderPath and m_FolderList stay in step: a path is added to both only
                    // once, so a second folder with the same normalized path is reachable only
                    // through m_FolderInfo.
                    if (!f_folderPath.Contains(FolderPath))
                    {
                        f_folderPath.Add(FolderPath);
                        m_FolderList.Add(FolderPath, objFolder);
                    }
                }

                // The tree is changed only after the handler replays itself on the UI thread; the
                // replay repeats the filtering above.
                if (m_objMainForm.tveFolderList.InvokeRequired)
                {
                    m_objMainForm.tveFolderList.Invoke(new ReaderManager.FolderFound
                        (m_objReaderManager_eveFolderFound), new object[] { p_obj });
                    return;
                }

                try
                {

                    Folder objFolder = (Folder)p_obj;
                    TagProperties objTag = new TagProperties();
                    objTag.FolderID = objFolder.m_objFolderID;
                    objTag.ParentID = objFolder.m_parentFolderID;
                    objTag.Path = objFolder.m_folderPath;
                    objTag.Name = objFolder.m_strFolderName;


                    TreeNode objTreeNode = null;
                    // With an empty tree the first folder becomes the root. Later folders look up
                    // their parent by node key among all descendants of the first root.
                    if (m_objMainForm.tveFolderList.Nodes.Count == 0)
                    {
                        objTreeNode = new TreeNode(objFolder.m_strMailboxName);
                        objTreeNode.Name = objTag.FolderID.m_strFolderID;
                        objTreeNode.Tag = objTag;
                        objTreeNode.Checked = true;
                        m_objMainForm.tveFolderList.Nodes.Add(objTreeNode);
                    }
                    else
                    {
                        TreeNode[] rootNodeTree = m_objMainForm.tveFolderList.Nodes[0].Nodes.
                            Find(objTag.ParentID.ToString(), true);

                        // Find returns every node keyed with the parent id. With 2 to 10 matches
                        // the last match is used, for example rootNodeTree[2] for three. With one
                        // match or more than ten, the first is used.
                        if (rootNodeTree.Length != 0)
                        {
                            if (rootNodeTree.Length == 2)
                            {
                                TreeNode root = rootNodeTree[1];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                // Every folder node gets the first key of the form's image list.
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else if (rootNodeTree.Length == 3)
                            {
                                TreeNode root = rootNodeTree[2];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else if (rootNodeTree.Length == 4)
                            {
                                TreeNode root = rootNodeTree[3];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else if (rootNodeTree.Length == 5)
                            {
                                TreeNode root = rootNodeTree[4];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else if (rootNodeTree.Length == 6)
                            {
                                TreeNode root = rootNodeTree[5];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else if (rootNodeTree.Length == 7)
                            {
                                TreeNode root = rootNodeTree[6];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else if (rootNodeTree.Length == 8)
                            {
                                TreeNode root = rootNodeTree[7];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else if (rootNodeTree.Length == 9)
                            {
                                TreeNode root = rootNodeTree[8];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else if (rootNodeTree.Length == 10)
                            {
                                TreeNode root = rootNodeTree[9];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                            else
                            {
                                TreeNode root = rootNodeTree[0];
                                objTreeNode = new TreeNode(objTag.Name);
                                objTreeNode.Name = objTag.FolderID.m_strFolderID;
                                objTreeNode.Tag = objTag;
                                objTreeNode.ImageKey = m_objMainForm.imlTreeIconss.Images.Keys[0].ToString();
                                root.Nodes.Add(objTreeNode);
                            }
                        }

                        // When no node has the parent's key, objTreeNode is still null here. The
                        // resulting exception is logged and the folder gets no node.
                        objTreeNode.Checked = true;
                        // The whole tree is expanded after each folder added.
                        m_objMainForm.tveFolderList.Nodes[0].ExpandAll();
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(CLASS_NAME + "-->" + METHOD_NAME, ex);
                }

            }
            catch (Exception objException)
            {

                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        public void createSubNode(TreeNode mainRootnode, Folder p_folderobj)
        {
            try
            {
                string[] separator = new string[] { "\\" };

                //Split the folder path based on the separator array
                string[] token = p_folderobj.m_folderPath.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                TreeNode parenttree = mainRootnode;
                //Loop the folder path
                foreach (string item in token)
                {
                    //Check if the treenode is already present or not
                    if (item.Equals(parenttree.Text))
                        continue;
                    //ADD a new node with the text as the current directory name
                    TreeNode node = new TreeNode(item);
                    node.Tag = item;
                }


            }
            catch (Exception ex)
            {

            }
        }

        private string compressDirectory(string file, int CompressionLevel = 9)
        {
            string title_file = null;
            try
            {
                string filename = file.ToString();
                filename = System.IO.Path.GetFileName(file);
                // The title is the name up to its first dot. A name without a dot makes Substring
                // throw, which the catch prints to the console.
                title_file = filename.Substring(0, filename.IndexOf('.'));
                // The zip is created in m_DestinationDirectory and holds a single entry named
                // after the source file, stamped with the current time.
                using (ZipOutputStream zip = new ZipOutputStream(System.IO.File.Create(m_DestinationDirectory + "\\" + title_file + ".zip")))

                {
                    zip.SetLevel(CompressionLevel);
                    var buffer = new byte[4096];


                    var entry = new ZipEntry(Path.GetFileName(file));
                    entry.DateTime = DateTime.Now;
                    zip.PutNextEntry(entry);

                    using (FileStream streamorg = System.IO.File.OpenRead(file))
                    {
                        int count;

                        // Copies the file in 4096-byte blocks until Read returns zero. The final
                        // zero-length write adds nothing.
                        do
                        {
                            count = streamorg.Read(buffer, 0, buffer.Length);
                            zip.Write(buffer, 0, count);
                        }
                        while (count > 0);
                    }

                    zip.Finish();
                    zip.Close();
                }

            }
            catch (Exception e)
            {
                Console.WriteLine("Exception during processing {0}", e);
            }
            string result = "E:\\myzip\\ " + title_file + ".zip";

            return result;

        }
        /// <summary>
        /// Writes one attachment's bytes as the only entry of a zip and returns the zip's path. The
        /// path is returned even when writing failed.
        /// </summary>
        private string compressAttachment(string file, byte[] buffer, int CompressionLevel = 9)
        {
            string title_file = null;
            try
            {
                // Only the file name is kept, and the title is the part before its first dot.
                // "report.final.pdf" gives "report", and a name without a dot is used whole.
                file = Path.GetFileName(file);
                if(file.Contains("."))
                    title_file = file.Substring(0, file.IndexOf('.'));
                else
                    title_file = file;

                // Outside extract-save-compress mode an existing zip is never overwritten. In that
                // mode the temporary folder is reused and File.Create replaces an earlier zip of
                // the same title.
                if (!m_objMainForm.f_ExtractSaveAndCompressAttachments)
                {
                    string FolderW = m_DestinationDirectory + "\\" + title_file + ".zip";
                    filecnt = 1;
                    // Tries "title.zip", then "title (1).zip", "title (2).zip" and so on. If
                    // "report.zip" and "report (1).zip" exist, the result is "report (2).zip".
                    while (System.IO.File.Exists(FolderW))
                        FolderW = m_DestinationDirectory + "\\" + title_file + " (" + filecnt++ + ").zip";

                    string[] tmp = FolderW.Split('\\');
                    // Directory and title are taken back from the chosen path, so the title
                    // becomes "report (2)" in that example while the directory keeps its value.
                    m_DestinationDirectory = FolderW.Substring(0, FolderW.LastIndexOf('\\'));
                    title_file = tmp[tmp.Length - 1].Substring(0, tmp[tmp.Length - 1].LastIndexOf('.'));
                }

                using (ZipOutputStream zip = new ZipOutputStream(System.IO.File.Create(m_DestinationDirectory + "\\" + title_file + ".zip")))
                {
                    zip.SetLevel(CompressionLevel);

                    // The entry keeps the attachment's own name, extension included, while the zip
                    // is named by the title.
                    var entry = new ZipEntry(Path.GetFileName(file));
                    entry.DateTime = DateTime.Now;
                    zip.PutNextEntry(entry);
                    
                    zip.Write(buffer, 0, buffer.Length);

                    zip.Finish();
                    zip.Close();
                    // The counters grow only after the entry has been written and the stream
                    // finished, so a failed write counts nothing.
                    m_objMainForm.AttachmentCount++;
                    m_objMainForm.CountAttachment++;
                    m_objMainForm.SeperateCount++;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception during processing {0}", e);
            }
            
            return m_DestinationDirectory + "\\" + title_file + ".zip";



        }

        /// <summary>
        /// Handles one mail from the reader. It may strip replied text, then checks for duplicates.
        /// A duplicate only updates the duplicate counters, grid and report. Otherwise filters and
        /// an attachment action run, a report row is written, the mail is converted back to EML and
        /// passed to the writer.
        /// </summary>
        private void m_objReaderManager_eveMailFound(object p_obj)
        {
            string METHOD_NAME = "m_objReaderManager_eveMailFound";

            bool sizeFlag = false;
            bool flag1 = false;
            bool typeFlag = false;
            bool noDuplicateItem = true;
            bool dateFlag=false;
           
            Mail p_objMail = (Mail)p_obj;

            // Replied text is removed before the duplicate check, so the check sees the trimmed
            // mail.
            if (m_objMainForm.m_removeRepliedText)
            {
                m_objWriterManager.removeRepliedText(p_objMail);
            }

            string eml = p_objMail.m_strEMLFilePath;
            

            // The duplicate check runs only when duplicate removal is on and mails are selected;
            // otherwise every mail counts as new.
            if (m_objMainForm.m_removeDuplicateFlag && RalvoVik.Classes.MessageClass.Mail)

            {
                noDuplicateItem = m_objWriterManager.removeDuplicateMailItemsCheck(p_objMail);
            }

            if (noDuplicateItem == true)
            {
                // The size and type filters may already remove, count or save attachments. A true
                // size result stops every attachment action below, while a true type result stops
                // only the remove action.
                if (RalvoVik.Classes.MessageClass.f_FileSize)
                {
                    sizeFlag = FilterFileSize(p_objMail);
                }

                if (RalvoVik.Classes.MessageClass.FileType)
                {
                    typeFlag = FilterFileType(p_objMail);
                }

                // The date filter applies only when a date range exists and some attachment action
                // is chosen. In that case dateFlag, when true, stops every attachment action.
                if (dateRangetd.Rows.Count > 0)
                {
                    if (dateRangetd.Rows.Count > 0)
                    {
                        if (m_objMainForm.f_RemoveAttachments ==true ||
                            m_objMainForm.f_ExtractAndSaveAttachments ==true 

                             || m_objMainForm.f_CompressAttachments ==true ||
                            m_objMainForm.f_ExtractSaveAndCompressAttachments==true)
                        {
                            foreach (DataRow dr in dateRangetd.Rows)
                            {
                                DateTime time = (DateTime)dr.ItemArray[0];
                                DateTime time1 = (DateTime)dr.ItemArray[1];

                                // dateFlag ends false as soon as the sent date falls in some
                                // range. With ranges for January and March, a mail sent on 15
                                // February leaves it true. Only the date part of SentOn is
                                // compared, so a range ending at midnight on 31 January includes
                                // mails sent later that day.
                                if (time <= p_objMail.SentOn.Date && time1 >= p_objMail.SentOn.Date)
                                {
                                    dateFlag = false;
                                    break;
                                }
                                else
                                {
                                    dateFlag = true;
                                    
                                }
                            }
                        }
                    }
                }

                try
                {
                    // The demo count grows only for mails that passed the duplicate check. In demo
                    // mode, mails past the cap get no attachment handling, no report row and are
                    // not written.
                    m_DemoCount++;
                    if (m_IsDemoVersion)
                    {
                        if (!(m_DemoCount > m_DemoVersion))
                        {
                            // Attachment handling for mails runs only when the form enables it;
                            // otherwise the mail goes straight to conversion and the writer.
                            if (m_objMainForm.f_AttachmentMail)
                            {
                                // The subject loses its commas only while the attachment report
                                // row is written, and it is restored before conversion. "a, b" is
                                // reported as "a b". A null subject throws, and the catch leaves
                                // the subject unchanged.
                                string sub = p_objMail.Subject;
                                try
                                {
                                    if(sub.Contains(","))
                                    {
                                        p_objMail.Subject = "";
                                        string[] tmp = sub.Split(',');
                                        for (int i = 0; i < tmp.Length; i++)
                                            p_objMail.Subject = p_objMail.Subject + tmp[i];
                                    }
                                }
                                catch(Exception ex)
                                {}

                                // In the demo branch the actions form one else-if chain, so at
                                // most one of remove, save, compress or zip-and-replace runs for a
                                // mail.
                                if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag && !dateFlag)
                                {
                                    RemoveAttachments(p_objMail);
                                    attachmentPath = "Removed";
                                }
                                else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1 && !dateFlag)
                                {
                                    SaveAttachmentToDisk(p_objMail);
                                    attachmentPath = m_DestinationDirectory;
                                }
                                else if (m_objMainForm.f_CompressAttachments && 
                                    !sizeFlag && !flag1 && !dateFlag)
                                {
                                    CompressAttachmentToDisk(p_objMail);
                                    attachmentPath = m_DestinationDirectory;

                                }
                                else if (m_objMainForm.f_ExtractSaveAndCompressAttachments 
                                    && !sizeFlag && !flag1 && !dateFlag)
                                {
                                    ExtractCompressAndAttach(p_objMail);
                                    attachmentPath = "Zipped";
                                }


                                // The grid receives the file's running attachment and failure
                                // totals, found by AttachmentFolderName.
                                updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                                updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);

                                // The report row uses the per-item counts that each action method
                                // resets at its start. When no action ran, the previous item's
                                // counts are reported.
                                eveAttachmentItemCompletion(p_objMail.Subject, attachmentPath, 
                                    m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                                p_objMail.Subject = sub;
                                // The mail goes to the converter by reference, with its EML path
                                // as both source and target, before the writer receives it.
                                MailManipulator objManipulator = new MailManipulator();
                                objManipulator.m_objMail.m_objMailID = p_objMail.m_objMailID;
                                objManipulator.convertEmailItemToEml(ref p_objMail, p_objMail.m_strEMLFilePath, p_objMail.m_strEMLFilePath);
                                m_objWriterManager.EveMailFound(p_objMail);
                            }
                            else
                            {
                                MailManipulator objManipulator = new MailManipulator();
                                objManipulator.m_objMail.m_objMailID = p_objMail.m_objMailID;
                                objManipulator.convertEmailItemToEml(ref p_objMail, p_objMail.m_strEMLFilePath, p_objMail.m_strEMLFilePath);
                                m_objWriterManager.EveMailFound(p_objMail);
                            }
                        }
                    }
                    else
                    {
                        if (m_objMainForm.f_AttachmentMail)
                        {
                            string sub = p_objMail.Subject;
                            try
                            {
                                if (sub.Contains(","))
                                {
                                    p_objMail.Subject = "";
                                    string[] tmp = sub.Split(',');
                                    for (int i = 0; i < tmp.Length; i++)
                                        p_objMail.Subject = p_objMail.Subject + tmp[i];
                                }
                            }
                            catch (Exception ex)
                            { }

                            // In the full-version branch, remove stands alone and the other
                            // actions form their own chain. If both remove and save are enabled,
                            // both can run on one mail.
                            if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag && !dateFlag)
                            {
                                RemoveAttachments(p_objMail);
                                attachmentPath = "Removed";
                            }
                            if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1 && !dateFlag)
                            {
                                SaveAttachmentToDisk(p_objMail);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_CompressAttachments && !sizeFlag && 
                                !flag1 && !dateFlag)
                            {
                                CompressAttachmentToDisk(p_objMail);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_ExtractSaveAndCompressAttachments
                                && !sizeFlag && !flag1 && !dateFlag)
                            {
                                ExtractCompressAndAttach(p_objMail);
                                attachmentPath = "Zipped";
                            }

                            updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                            updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);

                            eveAttachmentItemCompletion(p_objMail.Subject, attachmentPath,
                                m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                            p_objMail.Subject = sub;

                            MailManipulator objManipulator = new MailManipulator();
                            objManipulator.m_objMail.m_objMailID = p_objMail.m_objMailID;
                            objManipulator.convertEmailItemToEml(ref p_objMail, p_objMail.m_strEMLFilePath, p_objMail.m_strEMLFilePath);
                            m_objWriterManager.EveMailFound(p_objMail);
                        }
                        else
                        {
                            MailManipulator objManipulator = new MailManipulator();
                            objManipulator.m_objMail.m_objMailID = p_objMail.m_objMailID;
                            objManipulator.convertEmailItemToEml(ref p_objMail, p_objMail.m_strEMLFilePath, p_objMail.m_strEMLFilePath);
                            m_objWriterManager.EveMailFound(p_objMail);
                        }
                    }
                }
                catch (Exception objException)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
                }
            }
            else
            {
                // To increment the duplicate count for folder
                m_objWriterManager.m_SeperateDupCount = 0;

                // When the output file was renamed, duplicates are counted against the numbered
                // name.
                if (CheckSameFile)
                {
                    m_objWriterManager.m_MailBoxName = newName;
                }

                // The per-item count was just set to zero, so it is 1 after this increment and
                // every duplicate adds one report row with a count of 1. The grid count keeps
                // growing for the whole file.
                m_objWriterManager.m_FolderDuplicateCnt++;
                m_objWriterManager.m_FolderDuplicateCntGridV++;
                m_objWriterManager.m_SeperateDupCount++;
                //To update count in grid
                updateDuplicateCount(m_objWriterManager.m_FolderDuplicateCntGridV,
                    m_objWriterManager.m_MailBoxName);

                //To Update the Attachement dupliceat summary Details

                eveDuplicateItemCompletion(p_objMail.Subject,
                                            m_objWriterManager.m_SeperateDupCount, 0);
               
            }
        }

        /// <summary>
        /// Converts a per-file percentage from the reader into overall progress using integer
        /// arithmetic. With 4 rows, Rowcount becomes 25, and a reader value of 50 adds 50 / 25 = 2
        /// to the finished-files offset.
        /// </summary>
        private void m_objReaderManager_eveUpdatePercent(int p_iPercentage)
        {
            string METHOD_NAME = "m_objReaderManager_eveUpdatePercent";
            int Rowcount = m_objMainForm.dataGridView_Display.Rows.Count;
            // With 3 rows the divisor is 33, and with more than 100 rows it becomes 0. With no
            // rows this line divides by zero outside the try.
            Rowcount = 100 / Rowcount;
            try
            {
                m_iPercentage = m_completedPercentage + (p_iPercentage / Rowcount);
                if (m_iPercentage != 100)
                {
                    if (m_objMainForm.progressBar_ExportReport.InvokeRequired)
                    {
                        m_objMainForm.progressBar_ExportReport.Invoke(new m_DeleUpdatePer(UpdatePer));
                    }
                }
                // The final update at 100 is invoked without checking the thread, as long as the
                // reader was not stopped.
                if (m_iPercentage == 100 && m_ISResult == false)
                {
                    m_objMainForm.progressBar_ExportReport.Invoke(new m_DeleUpdatePer(UpdatePer));
                }
                // Pumps pending window messages so the form can repaint while the handler runs.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Float version of the scaling that drives the merge/join bar. With 4 rows, an input of 50
        /// gives 12.5 plus the finished-files offset.
        /// </summary>
        private void CalculatePercentage(float p_iPercentage)
        {
            string METHOD_NAME = "m_objReaderManager_eveUpdatePercent";
            float Rowcount = m_objMainForm.dataGridView_Display.Rows.Count;
            try
            {
                // Completion depends on the sum being exactly 100. A total that lands on 99.99
                // never triggers the completion branch in UpdatePer.
                m_iPercentage = m_completedPercentage + (p_iPercentage / Rowcount);
                if (m_iPercentage != 100)
                {
                    if (m_objMainForm.progressBarMeregJoin.InvokeRequired)
                    {
                        m_objMainForm.progressBarMeregJoin.Invoke(new m_DeleUpdatePer(UpdatePer));
                    }
                }
                // At exactly 100, UpdatePer is invoked even from the UI thread, unless the reader
                // was stopped.
                if (m_iPercentage == 100 && m_ISResult == false)
                {
                    m_objMainForm.progressBarMeregJoin.Invoke(new m_DeleUpdatePer(UpdatePer));
                }
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }
        
        /// <summary>
        /// Marshals the main root creation to the form's thread with a synchronous Invoke. Failures
        /// are logged at Debug level only.
        /// </summary>
        public void addMainNode(string p_mainNode)
        {
            try
            {
                m_objMainForm.Invoke(new AddMainNode(this.addMainRootNode1), new object[] { p_mainNode });
            }
            catch (Exception ex)
            {
                m_objLogFile.Debug(" RecieverClass -> addMainNode() : " + ex.Message);
                m_objLogFile.Debug(" Stack Strace :: " + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates the main root node only when the name equals the last mailbox name. The node's
        /// tag is the name, and treeViewUpdate adds it on the UI thread.
        /// </summary>
        public void addMainRootNode1(string p_rootName)
        {
            try
            {
                // When no mailbox has been seen yet, mailboxName is null and Equals throws. The
                // error is logged and no root is made.
                if (mailboxName.Equals(p_rootName))
                {
                    TreeNode RootNode = new TreeNode(p_rootName);
                    RootNode.Tag = p_rootName;
                    m_mainRootNode = RootNode;
                    m_objMainForm.Invoke(new updateTreeView(treeViewUpdate));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Reciever class addMainRootNode()" + ex.Message);
                m_objLogFile.Error("Stacktrace" + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Marshals a child node to the UI thread for every name other than the mailbox name.
        /// Exceptions, such as a null name, are dropped.
        /// </summary>
        public void addMainRootNode(string p_rootName)
        {
            try
            {
              if(!p_rootName.Equals(mailboxName))  
                  m_objMainForm.Invoke(new updateTreeSubNoteView(updateViewSubnode), new object[] { p_rootName });
            
            }
            catch (Exception)
            {
            }

        }
        
        public void updateViewSubnode(string subnode)
        {
            m_objMainForm.tveFolderList.Nodes.Add(m_mainRootNode.Nodes.Add(subnode));
        }
                
        /// <summary>
        /// Adds the main root at the top level, turns on check boxes and expands the whole tree.
        /// </summary>
        public void treeViewUpdate()
        {
            m_objMainForm.tveFolderList.Nodes.Add(m_mainRootNode);
            m_objMainForm.tveFolderList.CheckBoxes = true;
            m_objMainForm.tveFolderList.ExpandAll();

        }

        /// <summary>
        /// For Merge
        /// </summary>
        /// <param name="p_folderName"></param>
        /// <param name="p_defaultitemtype"></param>
        /// <param name="p_parentPath"></param>
        /// <param name="p_childPath"></param>
        /// <param name="p_itemCount"></param>
        public void addNodesToTreeView(string p_folderName, int p_defaultitemtype, string p_parentPath, string p_childPath, int p_itemCount)
        {
            // Adds a folder node under the node whose tag equals the parent path. It first
            // searches the main root's direct children and then hands the subtree of the last
            // child to nodesearch.
            try
            {
                TreeNode PrevNode = new TreeNode();
                // Tags are compared after trimming trailing backslashes, so "m.pst\Inbox\" and
                // "m.pst\Inbox" match. A child with a null tag throws, and the error is logged.
                foreach (TreeNode node in m_mainRootNode.Nodes)
                {
                    if (p_parentPath.TrimEnd(new char[] { '\\' }).Equals(node.Tag.ToString().TrimEnd(new char[] { '\\' })))
                    {
                        m_objMainForm.Invoke(new Mergenode(this.addtoTreeView), new object[] { p_folderName, p_defaultitemtype, node, p_parentPath, p_childPath, p_itemCount });

                        return;
                    }
                    else
                    {
                        PrevNode = node;
                    }
                }

                // Only the last child's subtree is searched deeper. With children tagged "m.pst\A"
                // and "m.pst\B", a parent path below A is not found. With no children, the empty
                // placeholder node makes nodesearch do nothing.
                nodesearch(PrevNode, p_folderName, p_defaultitemtype, p_parentPath, p_childPath, p_itemCount);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - addNodesToTreeView() : " + ex.Message);
                m_objLogFile.Error("StackTrace() : " + ex.StackTrace);
            }
        }
       
        /// <summary>
        /// Depth-first search for nodes tagged with the parent path. Each match receives the new
        /// child through a UI-thread Invoke.
        /// </summary>
        public void nodesearch(TreeNode p_treenode, string p_folderName, int p_defaultitemtype, string p_parentPath, string p_childPath, int p_itemcnt)
        {
            try
            {
                if (p_treenode.Nodes.Count != 0)
                {
                    foreach (TreeNode node in p_treenode.Nodes)
                    {
                        // A match returns from this level only; the callers above keep scanning
                        // their own remaining siblings.
                        if (p_parentPath.TrimEnd(new char[] { '\\' }).Equals(node.Tag.ToString().TrimEnd(new char[] { '\\' })))
                        {
                            m_objMainForm.Invoke(new Mergenode(this.addtoTreeView), new object[] { p_folderName, p_defaultitemtype, node, p_parentPath, p_childPath, p_itemcnt });
                            return;

                        }
                        else
                        {
                            nodesearch(node, p_folderName, p_defaultitemtype, p_parentPath, p_childPath, p_itemcnt);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - nodesearch() : " + ex.Message);
                m_objLogFile.Error(" StackTrace() : " + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Splits a folder path and routes each segment by position: segment 1 goes to
        /// addMainRootNode, segment 2 becomes a node under the main root, and segment 0 and
        /// segments from 3 on go to addNodesToTreeView. The parent path grows segment by segment.
        /// For "a\b\c\d", d is placed under the path ending "\a\b\c".
        /// </summary>
        public void createNewTree(string p_folderPath, int p_itemType, string p_parentName, int p_count)
        {

            try
            {

                string[] separator = new string[] { "\\" };
                string path = "\\";
                string root = "\\";
                //Split the folder path based on the separator array
                string[] token = p_folderPath.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                int tempcount = token.Length - 1;
                // Records that a new root branch was started.
                m_bIsNewRootNode = true;
                //Loop the folder path
                for (int i = 0; i < token.Length; i++)
                {
                    if (i != tempcount)
                        p_count = 0;
                    path = path + "\\" + token[i];
                    if (i == 1)
                        addMainRootNode(token[i]);

                    else if (i == 2)
                    {
                        addRootNodeToTreeView(token[i], p_itemType, path, token[i - 1],p_count);

                    }
                    else

                        //ADD a new node with the text as the current directory name

                        addNodesToTreeView(token[i], p_itemType, root, path, p_count);

                    root = root + "\\" + token[i];


                }


            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - createNewTree() : " + ex.Message);
                m_objLogFile.Error("StackTrace " + ex.StackTrace);
            }

        }
      
        /// <summary>
        /// Creates the node on the calling thread and lets addRootNode fill and attach it on the UI
        /// thread. The folder path becomes the node's tag.
        /// </summary>
        public void addRootNodeToTreeView(string p_folderName, int p_defaultitemtype, string p_folderPath, string p_parent,int p_itemCount)
        {
            try
            {
                m_objMergePSTRootNode = new TreeNode(p_folderName);
                m_objMainForm.Invoke(new MergePSTAddRootNode(addRootNode), new object[] { m_objMergePSTRootNode, p_folderName, p_folderPath, p_itemCount });
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - addRootNode() : " + ex.Message);
                m_objLogFile.Error("StackTrace : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Fills a root-level folder node and adds it under m_mainRootNode, so addMainRootNode1
        /// must have created that root first.
        /// </summary>
        public void addRootNode(TreeNode p_objMergePstRootNode, string p_folderName, string p_parent, int p_folderItemCount)
        {
            try
            {
                // "%2F" is replaced before "%25", so an encoded "%252F" ends as the literal text
                // "%2F" and is not turned into a slash.
                p_parent = p_parent.Replace("%2F", "/");
                p_parent = p_parent.Replace("%25", "%");
                System.Windows.Forms.Application.DoEvents();
                // A positive count is shown in brackets, for example "Inbox[12]". NodeExist then
                // has to match that full text.
                if (p_folderItemCount > 0)
                    p_objMergePstRootNode.Text = p_folderName + "[" + p_folderItemCount.ToString() + "]";
                else
                    p_objMergePstRootNode.Text = p_folderName;
                p_objMergePstRootNode.Tag = p_parent;
                p_objMergePstRootNode.ImageIndex = 13;
                p_objMergePstRootNode.SelectedImageIndex = 13;
                TreeNode tempNode = m_mainRootNode.LastNode;
                m_mainRootNode.Nodes.Add(p_objMergePstRootNode);
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - addRootNode() : " + ex.Message);
            }
        }
       
        /// <summary>
        /// Checks the main root's direct children for an exact text match. A node showing a
        /// bracketed count does not match its bare folder name, and any error returns false.
        /// </summary>
        public bool NodeExist(string p_folderName)
        {
            try
            {
                foreach (TreeNode node in m_mainRootNode.Nodes)
                {
                    if (node.Text.Equals(p_folderName))
                    {
                        return true;
                    }
                }
            }
            catch(Exception)
            {
            }
            return false;
        }
        
        /// <summary>
        /// Builds a folder node with an optional item count, a decoded path tag and an icon chosen
        /// by type code, then adds it under the given parent and expands the tree.
        /// </summary>
        public void addtoTreeView(string p_folderName, int p_folderType, TreeNode P_TreeNode, string p_parentPath, string p_childPath,int p_itemcount)
        {
            try
           
            {
                TreeNode TmpNode = new TreeNode();
                p_folderName = p_folderName.Trim();
                // The count is separated by a tab, for example "Inbox\t[5]", unlike the root
                // nodes, which use no separator.
                if (p_itemcount > 0)
                   TmpNode.Text = p_folderName+"\t["+p_itemcount.ToString()+"]";
                else
                    TmpNode.Text = p_folderName;
                // The tag is the parent path plus the trimmed folder name, with the same "%2F"
                // then "%25" decoding used for root nodes.
                string p_path = p_parentPath + "\\" + p_folderName;
                p_path = p_path.Replace("%2F", "/");
                p_path = p_path.Replace("%25", "%");
                
                TmpNode.Tag = p_path;
                // Type 0 picks an image by well-known mail folder names and falls back to a
                // generic one. Codes 1 to 5 each map to one image. Any other code leaves the
                // node's default image.
                switch (p_folderType)
                {
                    case 0:
                        if (p_folderName == "Inbox")
                        {
                            TmpNode.ImageIndex = 7;
                            TmpNode.SelectedImageIndex = 7;
                        }
                        else if (p_folderName == "Junk E-mail")
                        {
                            TmpNode.ImageIndex = 4;
                            TmpNode.SelectedImageIndex = 4;
                        }
                        else if (p_folderName == "Drafts")
                        {
                            TmpNode.ImageIndex = 9;
                            TmpNode.SelectedImageIndex = 9;
                        }
                        else if (p_folderName == "Deleted Items")
                        {
                            TmpNode.ImageIndex = 11;
                            TmpNode.SelectedImageIndex = 11;
                        }
                        else if (p_folderName == "Outbox")
                        {
                            TmpNode.ImageIndex = 12;
                            TmpNode.SelectedImageIndex = 12;
                        }
                        else if (p_folderName == "Sent Items")
                        {

                            TmpNode.ImageIndex = 5;
                            TmpNode.SelectedImageIndex = 5;
                        }
                        else
                        {
                            TmpNode.ImageIndex = 14;
                            TmpNode.SelectedImageIndex = 14;
                        }
                        break;
                    case 1:
                        TmpNode.ImageIndex = 2;
                        TmpNode.SelectedImageIndex = 2;

                        break;
                    case 2:
                        TmpNode.ImageIndex = 3;
                        TmpNode.SelectedImageIndex = 3;
                        break;
                    case 3:
                        TmpNode.ImageIndex = 6;
                        TmpNode.SelectedImageIndex = 6;

                        break;
                    case 4:
                        TmpNode.ImageIndex = 8;
                        TmpNode.SelectedImageIndex = 8;
                        break;
                    case 5:
                        TmpNode.ImageIndex = 10;
                        TmpNode.SelectedImageIndex = 10;
                        break;
                }
                P_TreeNode.Nodes.Add(TmpNode);
                m_objMainForm.tveFolderList.ExpandAll();

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - addtoTreeView() : " + ex.Message);
                m_objLogFile.Error(" StackTrace : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Applies m_iPercentage to the merge/join progress bar on the UI thread. At exactly 100 it
        /// marks the form's process as completed and logs the end marker with the time of day.
        /// </summary>
        private void UpdatePer()
        {
            string METHOD_NAME = "UpdatePer";
            try
            {
                m_objExportedPSTDetails = m_objMainForm.m_objExportedPSTDetails;
                if (m_iPercentage != 100)
                {
                    // The value is truncated, so 99.9 shows as 99. A value outside the bar's range
                    // throws, and the error is logged.
                    m_objMainForm.progressBarMeregJoin.Value = (int)m_iPercentage;
                }
                if (m_iPercentage == 100)
                {
                    m_objMainForm.progressBarMeregJoin.Value = (int)m_iPercentage;

                    m_objMainForm.processCompleted = true;

                    m_objLogFile.Error("<--- Export Completed --->");
                    m_objLogFile.Error("************************  END TIME : " + DateTime.Now.TimeOfDay.ToString()+"  ************************");

                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Gives every export grid column automatic sorting again, undoing ButtonSettings.
        /// </summary>
        private void SortAfterExport()
        {

            foreach (DataGridViewColumn datacol in m_objMainForm.dataGridView_DisplayExport.Columns)
            {
                m_objMainForm.dataGridView_DisplayExport.Columns[datacol.Name].SortMode = DataGridViewColumnSortMode.Automatic;
            }
        }

        /// <summary>
        /// Removes every attachment of the item and counts each one in the form's total, file and
        /// per-item counters.
        /// </summary>
        public void RemoveAttachments(object obj)
        {
            m_objMainForm.SeperateCount = 0;
            m_objMainForm.SeperateFailCount = 0;
            // The cast runs outside the try blocks, so an item that is not a GenericMessageItem
            // throws to the caller.
            GenericMessageItem item = (GenericMessageItem)obj;
            try
            {
                int attachmentscount = item.Attachments.Count;

                try
                {
                    // Always removes index 0, using the count taken at the start. Three
                    // attachments mean three removals, each counted once.
                    while (attachmentscount > 0)
                    {
                        item.Attachments.RemoveAt(0);
                        m_objMainForm.AttachmentCount++;
                        m_objMainForm.CountAttachment++;
                        m_objMainForm.SeperateCount++;
                        attachmentscount--;
                    }
                }
                catch (Exception exp)
                {

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Writes selected attachments of one item to m_DestinationDirectory and takes them off the
        /// item. Attachments matching no branch stay on the item untouched.
        /// </summary>
        public void SaveAttachmentToDisk(object obj)
        {
            m_objMainForm.SeperateCount = 0;
            m_objMainForm.SeperateFailCount = 0;
            int i = 0;
            Attachment attach;
            GenericMessageItem item = (GenericMessageItem)obj;
            bool isDone=false;
            try
            {

                int attachmentscount = item.Attachments.Count;
                // The loop bound is the count taken before any removals.
                for (i = 0; i < attachmentscount; i++)
                {
                    attach = (Attachment)item.Attachments[i];                    
                    // CanProcess returns 1 when the attachment's extension is in the configured
                    // list.
                    int isavail = CanProcess(attach.FileName,attach.Extension);
                    // With include mode, listed extensions are saved. Unlisted ones are also saved
                    // when the type check is not applied. With exclude mode, only unlisted
                    // extensions are saved.
                    if (isavail == 1 && RalvoVik.Classes.MessageClass.include == true)
                    {
                        if (attach.AsArray != null)
                        {
                            string ext = Path.GetExtension(attach.FileName);
                            // A file name without an extension gets the attachment's Extension
                            // appended, so "scan" with ".pdf" is saved as "scan.pdf".
                            if (ext == "")
                            {
                                attach.FileName = attach.FileName + attach.Extension;
                            }
                            isDone = SaveAttachment(attach.FileName, attach.AsArray);
                            // The attachment is removed right after saving, and i is decremented
                            // so the next attachment, which moves into this index, is not skipped.
                            item.Attachments.RemoveAt(i);

                            if (!isDone)
                            {
                                m_objMainForm.AttachmentCount++;
                                m_objMainForm.CountAttachment++;
                                m_objMainForm.SeperateCount++;
                                m_objMainForm.SeperateFailCount++;
                            }
                            i--;
                        }
                        else
                        {
                            // An attachment without content is counted as failed and stays on the
                            // item. This first branch does not touch the per-item fail count,
                            // unlike the other two.
                            m_objMainForm.AttachmentFailCount++;
                        }
                    }
                    else if (isavail == 0 && RalvoVik.Classes.MessageClass.include == true
                        && RalvoVik.Classes.MessageClass.FileCheckTypeApply == false)// To check the attachment format (should contain).
                    {
                        // Same save-and-remove sequence, for an unlisted extension while include
                        // mode runs without the type check.
                        if (attach.AsArray != null)
                        {
                            string ext = Path.GetExtension(attach.FileName);
                            if (ext == "")
                            {
                                attach.FileName = attach.FileName + attach.Extension;
                            }
                            isDone = SaveAttachment(attach.FileName, attach.AsArray);
                             item.Attachments.RemoveAt(i);
                           
                            if (!isDone)
                            {
                                m_objMainForm.AttachmentCount += 1;
                                m_objMainForm.CountAttachment += 1;
                                m_objMainForm.SeperateCount += 1;
                            }
                            i--;
                        }
                        else
                        {
                            m_objMainForm.AttachmentFailCount += 1;
                            m_objMainForm.SeperateFailCount += 1;
                        }
                    }
                    else if (isavail == 0 && RalvoVik.Classes.MessageClass.exclude == true) // To check the attachment format (should not contain).
                    {
                        // Exclude mode saves every attachment whose extension is not in the list.
                        if (attach.AsArray != null)
                        {
                            string ext = Path.GetExtension(attach.FileName);
                            if (ext == "")
                            {
                                attach.FileName = attach.FileName + attach.Extension;
                            }
                            isDone = SaveAttachment(attach.FileName, attach.AsArray);
                            item.Attachments.RemoveAt(i);                            
                            if (!isDone)
                            {                                
                                m_objMainForm.AttachmentCount += 1;
                                m_objMainForm.CountAttachment += 1;
                                m_objMainForm.SeperateCount += 1;
                            }
                            i--;
                        }
                        else
                        {
                            m_objMainForm.AttachmentFailCount += 1;
                            m_objMainForm.SeperateFailCount += 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Zips each selected attachment into m_DestinationDirectory and takes it off the item. The
        /// selection rules are the same as in SaveAttachmentToDisk, and compressAttachment does the
        /// counting.
        /// </summary>
        public void CompressAttachmentToDisk(object obj)
        {
            m_objMainForm.SeperateCount = 0;
            m_objMainForm.SeperateFailCount = 0;

            int i = 0;
            Attachment attach;
            GenericMessageItem item = (GenericMessageItem)obj;
            try
            {
                if (item.Attachments.Count != 0)
                {
                    int attachmentscount = item.Attachments.Count;
                    for (i = 0; i < attachmentscount; i++)
                    {
                        // Stops once every attachment has been removed, because i is decremented
                        // after each removal and would otherwise index an empty list.
                        if (item.Attachments.Count == 0)
                            break;
                        attach = (Attachment)item.Attachments[i];

                        int isavail = CanProcess(attach.FileName,attach.Extension);
                        if (isavail == 1 && RalvoVik.Classes.MessageClass.include == true)
                        {
                            if (attach.AsArray != null)
                            {
                                string ext = Path.GetExtension(attach.FileName);
                                if (ext == "")
                                {
                                    attach.FileName = attach.FileName + attach.Extension;
                                }
                                string a= attach.DisplayName;
                                // Each attachment gets its own zip, named after the part of its
                                // name before the first dot and numbered when that zip already
                                // exists.
                                string res = compressAttachment(attach.FileName, attach.AsArray);

                                item.Attachments.RemoveAt(i);

                                i--;
                            }
                            else
                            {
                                // An attachment without content counts toward both the file's and
                                // the item's failures and stays on the item.
                                m_objMainForm.AttachmentFailCount += 1;
                                m_objMainForm.SeperateFailCount += 1;
                            }
                        }
                        else if (isavail == 0 && RalvoVik.Classes.MessageClass.include == true
                            && RalvoVik.Classes.MessageClass.FileCheckTypeApply == false)// To check the attachment format (should contain).
                        {
                            if (attach.AsArray != null)
                            {
                                string ext = Path.GetExtension(attach.FileName);
                                if (ext == "")
                                {
                                    attach.FileName = attach.FileName + attach.Extension;
                                }
                                string res = compressAttachment(attach.FileName, attach.AsArray);
                                item.Attachments.RemoveAt(i);

                                i--;
                            }
                            else
                            {
                                m_objMainForm.AttachmentFailCount += 1;
                                m_objMainForm.SeperateFailCount += 1;
                            }
                        }
                        else if (isavail == 0 && RalvoVik.Classes.MessageClass.exclude == true) // To check the attachment format (should not contain).
                        {
                            if (attach.AsArray != null)
                            {
                                string ext = Path.GetExtension(attach.FileName);
                                if (ext == "")
                                {
                                    attach.FileName = attach.FileName + attach.Extension;
                                }
                                string res = compressAttachment(attach.FileName, attach.AsArray);
                                item.Attachments.RemoveAt(i);

                                i--;
                            }
                            else
                            {
                                m_objMainForm.AttachmentFailCount += 1;
                                m_objMainForm.SeperateFailCount += 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns 1 when the attachment's extension is in the comma-separated setting, and 0
        /// otherwise. Entries without a leading dot get one, so "pdf,.doc" gives ".pdf" and ".doc".
        /// </summary>
        public int CanProcess(string filename, string fileExtension)
        {
            int isContain = 0;
            ExtentionList.Clear();
            string extension = string.Empty;
            // Entries are not trimmed, so "pdf, doc" gives ". doc", which never matches ".doc".
            // Comparison is case-sensitive.
            string[] tmp = RalvoVik.Classes.MessageClass.filesExtensionString.Split(new char[] { ',' });
            foreach (string token in tmp)
            {
                if (!token.StartsWith("."))
                    extension = "." + token;
                else
                    extension = token;
                ExtentionList.Add(extension);
            }
            
            // The extension comes from the file name, and the separate extension field is used
            // only when the name has none.
            var resString = Path.GetExtension(filename);

            if (resString == "")
            {
                resString = fileExtension;
            }

            if (ExtentionList.Contains(resString))
            {
                isContain = 1;
            }
            return isContain;
        }

        /// <summary>
        /// Replaces each selected attachment with a zip of itself. The selection rules match the
        /// other attachment methods. The original bytes and name give way to the zip's bytes, name
        /// and size. Attachments stay on the item.
        /// </summary>
        public void ExtractCompressAndAttach(object obj)
        {
            m_objMainForm.SeperateCount = 0;
            m_objMainForm.SeperateFailCount = 0;

            int i = 0;
            Attachment attach;
            GenericMessageItem item = (GenericMessageItem)obj;
            try
            {
                if (item.Attachments.Count != 0)
                {
                    string res;
                    int attachmentscount = item.Attachments.Count;
                    for (i = 0; i < attachmentscount; i++)
                    {
                        attach = (Attachment)item.Attachments[i];

                        int isavail = CanProcess(attach.FileName,attach.Extension);
                        if (isavail == 1 && RalvoVik.Classes.MessageClass.include == true)
                        {
                            if (attach.AsArray != null)
                            {
                                string ext = Path.GetExtension(attach.FileName);
                                if (ext == "")
                                {
                                    attach.FileName = attach.FileName + attach.Extension;
                                }
                                // In this mode compressAttachment writes into the temporary folder
                                // without numbering, so a later attachment with the same title
                                // overwrites the zip. The earlier bytes have already been read
                                // back by then.
                                res = compressAttachment(attach.FileName, attach.AsArray);                              
                                string s = Path.GetDirectoryName(res);

                                // The zip is read back in full, and the attachment's size is set
                                // from the new bytes, so "a.pdf" becomes "a.zip" with the zip's
                                // length.
                                attach.AsArray = File.ReadAllBytes(res);
                                attach.FileSize = attach.AsArray.Length;
                                attach.FileName = Path.GetFileName(res.ToString());
                                attach.AttachmentContactPhoto = false;
                                // The changed attachment is stored back at the same index, so
                                // order and count stay unchanged.
                                item.Attachments[i] = attach;
                            }
                            else
                            {
                                m_objMainForm.AttachmentFailCount += 1;
                                m_objMainForm.SeperateFailCount += 1;
                            }
                        }
                        else if (isavail == 0 && RalvoVik.Classes.MessageClass.include == true
                            && RalvoVik.Classes.MessageClass.FileCheckTypeApply == false)// To check the attachment format (should contain).
                        {
                            if (attach.AsArray != null)
                            {
                                string ext = Path.GetExtension(attach.FileName);
                                if (ext == "")
                                {
                                    attach.FileName = attach.FileName + attach.Extension;
                                }
                                res = compressAttachment(attach.FileName, attach.AsArray);
                                attach.AsArray = File.ReadAllBytes(res);
                                attach.FileSize = attach.AsArray.Length;
                                attach.FileName = Path.GetFileName(res.ToString());
                                attach.AttachmentContactPhoto = false;
                                item.Attachments[i] = attach;
                            }
                            else
                            {
                                m_objMainForm.AttachmentFailCount += 1;
                                m_objMainForm.SeperateFailCount += 1;
                            }
                        }
                        else if (isavail == 0 && RalvoVik.Classes.MessageClass.exclude == true) // To check the attachment format (should not contain).
                        {
                            if (attach.AsArray != null)
                            {
                                string ext = Path.GetExtension(attach.FileName);
                                if (ext == "")
                                {
                                    attach.FileName = attach.FileName + attach.Extension;
                                }
                                res = compressAttachment(attach.FileName, attach.AsArray);
                                attach.AsArray = File.ReadAllBytes(res);
                                attach.FileSize = attach.AsArray.Length;
                                attach.FileName = Path.GetFileName(res.ToString());
                                attach.AttachmentContactPhoto = false;
                                item.Attachments[i] = attach;
                            }
                            else
                            {
                                m_objMainForm.AttachmentFailCount += 1;
                                m_objMainForm.SeperateFailCount += 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Applies the size filter to an item's attachments and returns whether later attachment
        /// actions should be skipped. The limit is compared with FileSize directly, without
        /// converting units.
        /// </summary>
        public bool FilterFileSize(object obj)
        {
            GenericMessageItem item = (GenericMessageItem)obj;
            bool isfilter = false;

            // "Up to" mode with removal takes off every attachment at or below the limit and
            // counts it. The result is true whenever the item has any attachment.
            if (RalvoVik.Classes.MessageClass.f_FileSizeUpto)
            {
                try
                {
                    int attachmentscount = item.Attachments.Count;
                    if (attachmentscount > 0)
                    {
                        // The loop runs over ToArray's result while Remove changes the item's own
                        // collection.
                        foreach (Attachment attachmentObj in item.Attachments.ToArray())
                        {

                            if (m_objMainForm.f_RemoveAttachments)
                            {
                                if (attachmentObj.FileSize > RalvoVik.Classes.MessageClass.AttachmentSizeInMb)
                                {
                                    isfilter = true;
                                }
                                else if (attachmentObj.FileSize <= RalvoVik.Classes.MessageClass.AttachmentSizeInMb)
                                {
                                    item.Attachments.Remove(attachmentObj);

                                    m_objMainForm.AttachmentCount += 1;
                                    m_objMainForm.CountAttachment += 1;
                                    isfilter = true;
                                }
                            }
                            else if (m_objMainForm.f_ExtractSaveAndCompressAttachments)
                            {
                                // In extract-save-compress mode every attachment is counted, and
                                // the last one decides the result. With a limit of 5 and sizes 10
                                // then 1, the flag becomes true and then false, so the method
                                // returns false.
                                if (attachmentObj.FileSize >= RalvoVik.Classes.MessageClass.AttachmentSizeInMb)
                                {
                                    m_objMainForm.AttachmentCount += 1;
                                    m_objMainForm.CountAttachment += 1;
                                    isfilter = true;
                                }
                                else if (attachmentObj.FileSize <= RalvoVik.Classes.MessageClass.AttachmentSizeInMb)
                                {
                                    m_objMainForm.AttachmentCount += 1;
                                    m_objMainForm.CountAttachment += 1;
                                    isfilter = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (RalvoVik.Classes.MessageClass.f_FileSizeMore)
            {
                try
                {
                    int attachmentscount = item.Attachments.Count;
                    if (attachmentscount > 0)
                    {
                        foreach (Attachment attachmentObj in item.Attachments.ToArray())
                        {

                            if (m_objMainForm.f_RemoveAttachments)
                            {
                                // "More than" mode with removal takes off attachments at or above
                                // the limit. The result is true whenever the item has any
                                // attachment.
                                if (attachmentObj.FileSize >= RalvoVik.Classes.MessageClass.AttachmentSizeInMb)
                                {
                                    item.Attachments.Remove(attachmentObj);

                                    m_objMainForm.AttachmentCount++;
                                    m_objMainForm.CountAttachment++;
                                }
                                isfilter = true;
                            }
                            else
                            {
                                // Outside removal mode every attachment is counted, and again the
                                // last one decides: at or above the limit gives false, below gives
                                // true.
                                if (attachmentObj.FileSize >= RalvoVik.Classes.MessageClass.AttachmentSizeInMb)
                                {
                                    m_objMainForm.AttachmentCount += 1;
                                    m_objMainForm.CountAttachment += 1;
                                    isfilter = false;
                                }
                                else if (attachmentObj.FileSize <= RalvoVik.Classes.MessageClass.AttachmentSizeInMb)
                                {
                                    m_objMainForm.AttachmentCount += 1;
                                    m_objMainForm.CountAttachment += 1;
                                    isfilter = true;
                                }
                            }
                        }
                    }


                }
                catch (Exception ex)
                {

                }
            }
            return isfilter;
        }

        /// <summary>
        /// Removes attachments whose creation time falls outside a date range. Each range is
        /// applied on its own, so with ranges for January and March an attachment from January is
        /// removed during the March pass. It returns true only in remove mode for an item with
        /// attachments.
        /// </summary>
        public bool FilterDateType(object obj)
        {
            GenericMessageItem item = (GenericMessageItem)obj;
            bool isfilter = false;

            if (dateRangetd.Rows.Count > 0)
            {
                foreach (DataRow dr in dateRangetd.Rows)
                {
                    DateTime fromDate = (DateTime)dr.ItemArray[0];
                    DateTime toDate = (DateTime)dr.ItemArray[1];


                    foreach (Attachment attachmentObj in item.Attachments.ToArray())
                    {
                        if (m_objMainForm.f_RemoveAttachments)
                        {
                            // The from date is inclusive on both sides: only times strictly before
                            // it or strictly after the to date are removed.
                            if (fromDate > attachmentObj.CreationTime || toDate < attachmentObj.CreationTime)
                            {
                                item.Attachments.Remove(attachmentObj);
                            }
                            isfilter = true;
                        }
                        else
                        {
                            if (fromDate > attachmentObj.CreationTime || toDate < attachmentObj.CreationTime)
                            {
                                item.Attachments.Remove(attachmentObj);
                            }
                        }
                    }

                }
            }
            return isfilter;
        }

        /// <summary>
        /// Applies the extension filter using each attachment's Extension field, not its file name.
        /// It returns whether later remove actions should be skipped.
        /// </summary>
        public bool FilterFileType(object obj)
        {
            // The list is rebuilt below from the current setting, the same way CanProcess builds
            // it.
            ExtentionList.Clear();
            GenericMessageItem item = (GenericMessageItem)obj;
            bool isfilter = false;

            if (RalvoVik.Classes.MessageClass.FileType)
            {
                // Include mode in remove or save mode takes off every listed attachment, saving it
                // first in save mode. The result is true whenever the item has attachments. In
                // compress mode nothing is removed, and the result is true only when some
                // attachment is listed.
                if (RalvoVik.Classes.MessageClass.include == true)
                {
                    try
                    {
                        string extension = string.Empty;
                        int attachmentscount = item.Attachments.Count;

                        string[] tmp = RalvoVik.Classes.MessageClass.filesExtensionString.Split(new char[] { ',' });
                        foreach (string token in tmp)
                        {
                            if (!token.StartsWith("."))
                                extension = "." + token;
                            else
                                extension = token;
                            ExtentionList.Add(extension);
                        }
                        if (attachmentscount > 0)
                        {
                            foreach (Attachment attachmentObj in item.Attachments.ToArray())
                            {
                                if (m_objMainForm.f_RemoveAttachments || 
                                    m_objMainForm.f_ExtractAndSaveAttachments)
                                {
                                    if (ExtentionList.Contains(attachmentObj.Extension))
                                    {
                                        if (m_objMainForm.f_ExtractAndSaveAttachments)
                                            SaveAttachment(attachmentObj.FileName, attachmentObj.AsArray);
                                        item.Attachments.Remove(attachmentObj);
                                        m_objMainForm.AttachmentCount++;
                                        m_objMainForm.CountAttachment++;
                                    }
                                    isfilter = true;
                                }
                                else if (m_objMainForm.f_CompressAttachments)
                                {
                                    // In compress mode this only reports a match; the item's
                                    // attachments stay as they are.
                                    if (ExtentionList.Contains(attachmentObj.Extension))
                                    {
                                        isfilter = true;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                else if (RalvoVik.Classes.MessageClass.exclude == true)
                {
                    try
                    {
                        string extension = string.Empty;
                        int attachmentscount = item.Attachments.Count;
                        string[] tmp = RalvoVik.Classes.MessageClass.filesExtensionString.Split(new char[] { ',' });
                        foreach (string token in tmp)
                        {
                            if (!token.StartsWith("."))
                                extension = "." + token;
                            else
                                extension = token;
                            ExtentionList.Add(extension);
                        }
                        if (attachmentscount > 0)
                        {
                            foreach (Attachment attachmentObj in item.Attachments.ToArray())
                            {
                                if (m_objMainForm.f_RemoveAttachments || m_objMainForm.f_ExtractAndSaveAttachments)
                                {
                                    // Exclude mode takes off every attachment that is not listed,
                                    // saving it first in save mode.
                                    if (!ExtentionList.Contains(attachmentObj.Extension))
                                    {
                                        if (m_objMainForm.f_ExtractAndSaveAttachments)
                                            SaveAttachment(attachmentObj.FileName, attachmentObj.AsArray);
                                        item.Attachments.Remove(attachmentObj);
                                        m_objMainForm.AttachmentCount++;
                                        m_objMainForm.CountAttachment++;
                                    }
                                    isfilter = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            return isfilter;
        }

        /// <summary>
        /// Handles one appointment the same way mails are handled, but without the date filter and
        /// without EML conversion. It has no outer try, so exceptions from the filters or the
        /// writer reach the reader's event call.
        /// </summary>
        private void m_objReaderManager_eveCalFound(AppointmentItem p_objAppointment)
        {
            string METHOD_NAME = "m_objReaderManager_eveCalFound";

            bool sizeFlag = false;
            bool flag1 = false;
            bool typeFlag = false;
            bool noDuplicateItem = true;

            AppointmentItem p_objAppoint = p_objAppointment;


            // The duplicate check runs only when duplicate removal is on and calendar items are
            // selected.
            if (m_objMainForm.m_removeDuplicateFlag && RalvoVik.Classes.MessageClass.Calendar)
            {
                noDuplicateItem = m_objWriterManager.removeDuplicateAppointmentItemsCheck(p_objAppoint);
            }

            if (noDuplicateItem == true)
            {
                if (RalvoVik.Classes.MessageClass.f_FileSize)
                {
                    sizeFlag = FilterFileSize(p_objAppoint);
                }

                if (RalvoVik.Classes.MessageClass.FileType)
                {
                    typeFlag = FilterFileType(p_objAppoint);
                }

                // Counted after the duplicate check, so duplicates do not use up the demo cap.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (!(m_DemoCount > m_DemoVersion))
                    {
                        if (m_objMainForm.f_AttachmentCal)
                        {
                            string sub = p_objAppointment.Subject;
                            try
                            {
                                if (sub.Contains(","))
                                {
                                    p_objAppointment.Subject = "";
                                    string[] tmp = sub.Split(',');
                                    for (int i = 0; i < tmp.Length; i++)
                                        p_objAppointment.Subject = p_objAppointment.Subject + tmp[i];
                                }
                            }
                            catch (Exception ex)
                            { }


                            // Both branches use one else-if chain, so at most one attachment
                            // action runs for an appointment.
                            if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !sizeFlag && !typeFlag)
                            {
                                RemoveAttachments(p_objAppointment);
                                attachmentPath = "Removed";
                            }
                            else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1)
                            {
                                SaveAttachmentToDisk(p_objAppointment);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_CompressAttachments && !sizeFlag && !flag1)
                            {
                                CompressAttachmentToDisk(p_objAppointment);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_ExtractSaveAndCompressAttachments && !sizeFlag && !flag1)
                            {
                                ExtractCompressAndAttach(p_objAppointment);
                                attachmentPath = "Zipped";
                            }

                            updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                            updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);
                            eveAttachmentItemCompletion(p_objAppointment.Subject, attachmentPath,
                                m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                            p_objAppointment.Subject = sub;
                            m_objWriterManager.EveCalFound(p_objAppointment);
                        }
                        else
                        {
                            m_objWriterManager.EveCalFound(p_objAppointment);
                        }
                    }
                }
                else
                {
                    if (m_objMainForm.f_AttachmentCal)
                    {
                        string sub = p_objAppointment.Subject;
                        // Unlike the demo branch, stripping commas here has no try, so a null
                        // subject throws to the caller.
                        if (sub.Contains(","))
                        {
                            p_objAppointment.Subject = "";
                            string[] tmp = sub.Split(',');
                            for (int i = 0; i < tmp.Length; i++)
                                p_objAppointment.Subject = p_objAppointment.Subject + tmp[i];
                        }

                        if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag)
                        {
                            RemoveAttachments(p_objAppointment);
                            attachmentPath = "Removed";
                        }
                        else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1)
                        {
                            SaveAttachmentToDisk(p_objAppointment);
                            attachmentPath = m_DestinationDirectory;
                        }
                        else if (m_objMainForm.f_CompressAttachments && !sizeFlag && !flag1)
                        {
                            CompressAttachmentToDisk(p_objAppointment);
                            attachmentPath = m_DestinationDirectory;
                        }
                        else if (m_objMainForm.f_ExtractSaveAndCompressAttachments && !sizeFlag && !flag1)
                        {
                            ExtractCompressAndAttach(p_objAppointment);
                            attachmentPath = "Zipped";
                        }

                        updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                        updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);
                        eveAttachmentItemCompletion(p_objAppointment.Subject, attachmentPath,
                            m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                        p_objAppointment.Subject = sub;
                        m_objWriterManager.EveCalFound(p_objAppointment);
                    }
                    else
                    {
                        m_objWriterManager.EveCalFound(p_objAppointment);
                    }
                }
            }
            else
            {
                // To increment the duplicate count for folder
                m_objWriterManager.m_SeperateDupCount = 0;

                if (CheckSameFile)
                {
                    m_objWriterManager.m_MailBoxName = newName;
                }

                // The per-item duplicate count goes from 0 to 1, so each duplicate appointment
                // writes one report row with a count of 1.
                m_objWriterManager.m_FolderDuplicateCnt++;
                m_objWriterManager.m_FolderDuplicateCntGridV++;
                m_objWriterManager.m_SeperateDupCount++;

                //To update count in grid
                updateDuplicateCount(m_objWriterManager.m_FolderDuplicateCntGridV,
                    m_objWriterManager.m_MailBoxName);

                //To Update the Attachement dupliceat summary Details

                eveDuplicateItemCompletion(p_objAppointment.Subject,
                                            m_objWriterManager.m_SeperateDupCount, 0);
               
            }
        }

        /// <summary>
        /// Handles one contact the same way as appointments, using the contact duplicate check and
        /// the contact attachment switch. Exceptions outside the subject handling reach the caller.
        /// </summary>
        private void m_objReaderManager_eveContFound(ContactItem p_objContact)
        {
            string METHOD_NAME = "m_objReaderManager_eveContFound";

            ContactItem p_objContacts = p_objContact;

            bool sizeFlag = false;
            bool flag1 = false;
            bool typeFlag = false;
            bool noDuplicateItem = true;

            // The duplicate check runs only when duplicate removal is on and contacts are
            // selected.
            if (m_objMainForm.m_removeDuplicateFlag && RalvoVik.Classes.MessageClass.Contact)
            {
                noDuplicateItem = m_objWriterManager.removeDuplicateContactItemsCheck(p_objContacts);
            }

            if (noDuplicateItem == true)
            {
                if (RalvoVik.Classes.MessageClass.f_FileSize)
                {
                    sizeFlag = FilterFileSize(p_objContacts);
                }

                if (RalvoVik.Classes.MessageClass.FileType)
                {
                    typeFlag = FilterFileType(p_objContacts);
                }



                // Contacts past the demo cap in a folder are neither reported nor written.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (!(m_DemoCount > m_DemoVersion))
                    {
                        if (m_objMainForm.f_AttachmentCon)
                        {
                            string sub = p_objContacts.Subject;
                            try
                            {
                                if (sub.Contains(","))
                                {
                                    p_objContacts.Subject = "";
                                    string[] tmp = sub.Split(',');
                                    for (int i = 0; i < tmp.Length; i++)
                                        p_objContacts.Subject = p_objContacts.Subject + tmp[i];
                                }
                            }
                            catch (Exception ex)
                            { }

                            if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag)
                            {
                                RemoveAttachments(p_objContacts);
                                attachmentPath = "Removed";
                            }
                            else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1)
                            {
                                SaveAttachmentToDisk(p_objContacts);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_CompressAttachments && !sizeFlag && !flag1)
                            {
                                CompressAttachmentToDisk(p_objContacts);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_ExtractSaveAndCompressAttachments && !sizeFlag && !flag1)
                            {
                                ExtractCompressAndAttach(p_objContacts);
                                attachmentPath = "Zipped";
                            }

                            updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                            updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);
                            eveAttachmentItemCompletion(p_objContacts.Subject, attachmentPath,
                                m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                            p_objContacts.Subject = sub;
                            m_objWriterManager.EveContFound(p_objContacts);
                        }
                        else
                        {
                            m_objWriterManager.EveContFound(p_objContacts);
                        }
                    }
                }
                else
                {
                    // The full version follows the same steps without the cap; commas are removed
                    // from the subject only for the report row.
                    if (m_objMainForm.f_AttachmentCon)
                    {
                        string sub = p_objContacts.Subject;
                        try
                        {
                            if (sub.Contains(","))
                            {
                                p_objContacts.Subject = "";
                                string[] tmp = sub.Split(',');
                                for (int i = 0; i < tmp.Length; i++)
                                    p_objContacts.Subject = p_objContacts.Subject + tmp[i];
                            }
                        }
                        catch (Exception ex)
                        { }

                        if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag)
                        {
                            RemoveAttachments(p_objContacts);
                            attachmentPath = "Removed";
                        }
                        else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1)
                        {
                            SaveAttachmentToDisk(p_objContacts);
                            attachmentPath = m_DestinationDirectory;
                        }
                        else if (m_objMainForm.f_CompressAttachments && !sizeFlag && !flag1)
                        {
                            CompressAttachmentToDisk(p_objContacts);
                            attachmentPath = m_DestinationDirectory;
                        }
                        else if (m_objMainForm.f_ExtractSaveAndCompressAttachments && !sizeFlag && !flag1)
                        {
                            ExtractCompressAndAttach(p_objContacts);
                            attachmentPath = "Zipped";
                        }

                        updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                        updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);
                        eveAttachmentItemCompletion(p_objContacts.Subject, attachmentPath,
                            m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                        p_objContacts.Subject = sub;
                        m_objWriterManager.EveContFound(p_objContacts);
                    }
                    else
                    {
                        m_objWriterManager.EveContFound(p_objContacts);
                    }
                }
            }
            else
            {
                // To increment the duplicate count for folder
                m_objWriterManager.m_SeperateDupCount = 0;

                if (CheckSameFile)
                {
                    m_objWriterManager.m_MailBoxName = newName;
                }

                m_objWriterManager.m_FolderDuplicateCnt++;
                m_objWriterManager.m_FolderDuplicateCntGridV++;
                m_objWriterManager.m_SeperateDupCount++;
                //To update count in grid
                updateDuplicateCount(m_objWriterManager.m_FolderDuplicateCntGridV,
                    m_objWriterManager.m_MailBoxName);

                //To Update the Attachement dupliceat summary Details

                eveDuplicateItemCompletion(p_objContacts.Subject,
                                            m_objWriterManager.m_SeperateDupCount, 0);
               
            }
        }

        /// <summary>
        /// Handles one journal entry the same way as contacts, using the journal duplicate check
        /// and the journal attachment switch.
        /// </summary>
        private void m_objReaderManager_eveJrnlFound(JournalItem p_objJournal)
        {
            string METHOD_NAME = "m_objReaderManager_eveJrnlFound";

            JournalItem p_objJournals = p_objJournal;

            bool sizeFlag = false;
            bool flag1 = false;
            bool typeFlag = false;
            bool noDuplicateItem = true;

            // The duplicate check runs only when duplicate removal is on and journals are
            // selected.
            if (m_objMainForm.m_removeDuplicateFlag && RalvoVik.Classes.MessageClass.Journal)
            {
                noDuplicateItem = m_objWriterManager.removeDuplicateJournalsItemsCheck(p_objJournals);
            }

            if (noDuplicateItem == true)
            {
                if (RalvoVik.Classes.MessageClass.f_FileSize)
                {
                    sizeFlag = FilterFileSize(p_objJournals);
                }

                if (RalvoVik.Classes.MessageClass.FileType)
                {
                    typeFlag = FilterFileType(p_objJournals);
                }



                // Journal entries share the per-folder demo count with every other item type.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (!(m_DemoCount > m_DemoVersion))
                    {
                        if (m_objMainForm.f_AttachmentJrnl)
                        {
                            string sub = p_objJournals.Subject;
                            try
                            {
                                if (sub.Contains(","))
                                {
                                    p_objJournals.Subject = "";
                                    string[] tmp = sub.Split(',');
                                    for (int i = 0; i < tmp.Length; i++)
                                        p_objJournals.Subject = p_objJournals.Subject + tmp[i];
                                }
                            }
                            catch (Exception ex)
                            { }

                            if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag)
                            {
                                RemoveAttachments(p_objJournals);
                                attachmentPath = "Removed";
                            }
                            else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1)
                            {
                                SaveAttachmentToDisk(p_objJournals);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_CompressAttachments && !sizeFlag && !flag1)
                            {
                                CompressAttachmentToDisk(p_objJournals);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_ExtractSaveAndCompressAttachments && !sizeFlag && !flag1)
                            {
                                ExtractCompressAndAttach(p_objJournals);
                                attachmentPath = "Zipped";
                            }

                            updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                            updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);
                            eveAttachmentItemCompletion(p_objJournals.Subject, attachmentPath,
                                m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                            p_objJournals.Subject = sub;
                            m_objWriterManager.EveJrnlFound(p_objJournals);
                        }
                        else
                        {
                            m_objWriterManager.EveJrnlFound(p_objJournals);
                        }
                    }
                }
                else
                {
                    if (m_objMainForm.f_AttachmentJrnl)
                    {
                        string sub = p_objJournals.Subject;
                        try
                        {
                            if (sub.Contains(","))
                            {
                                p_objJournals.Subject = "";
                                string[] tmp = sub.Split(',');
                                for (int i = 0; i < tmp.Length; i++)
                                    p_objJournals.Subject = p_objJournals.Subject + tmp[i];
                            }
                        }
                        catch (Exception ex)
                        { }

                        if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag)
                        {
                            RemoveAttachments(p_objJournals);
                            attachmentPath = "Removed";
                        }
                        else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1)
                        {
                            SaveAttachmentToDisk(p_objJournals);
                            attachmentPath = m_DestinationDirectory;
                        }
                        else if (m_objMainForm.f_CompressAttachments && !sizeFlag && !flag1)
                        {
                            CompressAttachmentToDisk(p_objJournals);
                            attachmentPath = m_DestinationDirectory;
                        }
                        else if (m_objMainForm.f_ExtractSaveAndCompressAttachments && !sizeFlag && !flag1)
                        {
                            ExtractCompressAndAttach(p_objJournals);
                            attachmentPath = "Zipped";
                        }

                        updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                        updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);
                        eveAttachmentItemCompletion(p_objJournals.Subject, attachmentPath,
                            m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                        p_objJournals.Subject = sub;
                        m_objWriterManager.EveJrnlFound(p_objJournals);
                    }
                    else
                    {
                        m_objWriterManager.EveJrnlFound(p_objJournals);
                    }
                }
            }
            else
            {
                // To increment the duplicate count for folder
                m_objWriterManager.m_SeperateDupCount = 0;

                if (CheckSameFile)
                {
                    m_objWriterManager.m_MailBoxName = newName;
                }

                m_objWriterManager.m_FolderDuplicateCnt++;
                m_objWriterManager.m_FolderDuplicateCntGridV++;
                m_objWriterManager.m_SeperateDupCount++;
                //To update count in grid
                updateDuplicateCount(m_objWriterManager.m_FolderDuplicateCntGridV,
                    m_objWriterManager.m_MailBoxName);

                //To Update the Attachement dupliceat summary Details

                eveDuplicateItemCompletion(p_objJournals.Subject,
                                            m_objWriterManager.m_SeperateDupCount, 0);
               
            }
        }

        /// <summary>
        /// Writes an attachment's bytes into m_DestinationDirectory under a name that does not yet
        /// exist. Exceptions while choosing the name or writing are dropped.
        /// </summary>
        public bool SaveAttachment(string inputFilePath, byte[] buffer)
        {
            string title_file = null;
            bool isDone = false;
            try
            {
                // Only the file name part is used. The title is the text before the first dot, or
                // the whole name when there is no dot.
                inputFilePath = Path.GetFileName(inputFilePath);
                if(inputFilePath.Contains("."))
                    title_file = inputFilePath.Substring(0, inputFilePath.IndexOf('.'));
                else
                    title_file = inputFilePath;

                string FolderW = m_DestinationDirectory + "\\" + inputFilePath;
                int use_temp = 1;
                // The counter goes between the title and the rest of the name: if "a.b.pdf"
                // exists, the next tries are "a (1).b.pdf", then "a (2).b.pdf".
                while (System.IO.File.Exists(FolderW))
                    FolderW = m_DestinationDirectory + "\\" + title_file + " (" + use_temp++ + ")" + inputFilePath.Substring(title_file.Length);

                // FileMode.Create would replace a file, but the loop above has already picked an
                // unused name.
                using (FileStream FS = new FileStream(FolderW, FileMode.Create, FileAccess.Write))
                {
                    try
                    {
                        FS.Write(buffer, 0, buffer.Length);
                    }
                    catch(Exception ex)
                    {

                    }
                }
            }
            catch (Exception ex)
            {

            }
            return isDone;
        }

        /// <summary>
        /// Handles one task the same way as contacts, using the task duplicate check and the task
        /// attachment switch.
        /// </summary>
        private void m_objReaderManager_eveTskFound(TaskItem p_objTask)
        {
            string METHOD_NAME = "m_objReaderManager_eveTskFound";

            bool sizeFlag = false;
            bool flag1 = false;
            bool typeFlag = false;
            bool noDuplicateItem = true;

            TaskItem p_objTaskFound = p_objTask;

            // The duplicate check runs only when duplicate removal is on and tasks are selected.
            if (m_objMainForm.m_removeDuplicateFlag && RalvoVik.Classes.MessageClass.Task)
            {
                noDuplicateItem = m_objWriterManager.removeDuplicateTaskItemsCheck(p_objTaskFound);
            }

            if (noDuplicateItem == true)
            {
                if (RalvoVik.Classes.MessageClass.f_FileSize)
                {
                    sizeFlag = FilterFileSize(p_objTaskFound);
                }

                if (RalvoVik.Classes.MessageClass.FileType)
                {
                    typeFlag = FilterFileType(p_objTaskFound);
                }

                // Tasks past the demo cap in a folder are neither reported nor written.
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    if (!(m_DemoCount > m_DemoVersion))
                    {
                        if (m_objMainForm.f_AttachmentTask)
                        {
                            string sub = p_objTaskFound.Subject;
                            try
                            {
                                if (sub.Contains(","))
                                {
                                    p_objTaskFound.Subject = "";
                                    string[] tmp = sub.Split(',');
                                    for (int i = 0; i < tmp.Length; i++)
                                        p_objTaskFound.Subject = p_objTaskFound.Subject + tmp[i];
                                }
                            }
                            catch (Exception ex)
                            { }


                            if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag)
                            {
                                RemoveAttachments(p_objTaskFound);
                                attachmentPath = "Removed";
                            }
                            else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1)
                            {
                                SaveAttachmentToDisk(p_objTaskFound);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_CompressAttachments && !sizeFlag && !flag1)
                            {
                                CompressAttachmentToDisk(p_objTaskFound);
                                attachmentPath = m_DestinationDirectory;
                            }
                            else if (m_objMainForm.f_ExtractSaveAndCompressAttachments && !sizeFlag && !flag1)
                            {
                                ExtractCompressAndAttach(p_objTaskFound);
                                attachmentPath = "Zipped";
                            }

                            updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                            updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);
                            eveAttachmentItemCompletion(p_objTaskFound.Subject, attachmentPath,
                                m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                            p_objTaskFound.Subject = sub;
                            m_objWriterManager.EveTaskFound(p_objTaskFound);
                        }
                        else
                        {
                            m_objWriterManager.EveTaskFound(p_objTaskFound);
                        }
                    }
                }
                else
                {
                    if (m_objMainForm.f_AttachmentTask)
                    {
                        string sub = p_objTaskFound.Subject;
                        try
                        {
                            if (sub.Contains(","))
                            {
                                p_objTaskFound.Subject = "";
                                string[] tmp = sub.Split(',');
                                for (int i = 0; i < tmp.Length; i++)
                                    p_objTaskFound.Subject = p_objTaskFound.Subject + tmp[i];
                            }
                        }
                        catch (Exception ex)
                        { }

                        if (m_objMainForm.f_RemoveAttachments && !sizeFlag && !typeFlag)
                        {
                            RemoveAttachments(p_objTaskFound);
                            attachmentPath = "Removed";
                        }
                        else if (m_objMainForm.f_ExtractAndSaveAttachments && !sizeFlag && !flag1)
                        {
                            SaveAttachmentToDisk(p_objTaskFound);
                            attachmentPath = m_DestinationDirectory;
                        }
                        else if (m_objMainForm.f_CompressAttachments && !sizeFlag && !flag1)
                        {
                            CompressAttachmentToDisk(p_objTaskFound);
                            attachmentPath = m_DestinationDirectory;
                        }
                        else if (m_objMainForm.f_ExtractSaveAndCompressAttachments && !sizeFlag && !flag1)
                        {
                            ExtractCompressAndAttach(p_objTaskFound);
                            attachmentPath = "Zipped";
                        }

                        updateAttachmentCount(m_objMainForm.CountAttachment, AttachmentFolderName);
                        updateFailCount(m_objMainForm.AttachmentFailCount, AttachmentFolderName);
                        eveAttachmentItemCompletion(p_objTaskFound.Subject, attachmentPath,
                            m_objMainForm.SeperateCount, m_objMainForm.SeperateFailCount);
                        p_objTaskFound.Subject = sub;
                        m_objWriterManager.EveTaskFound(p_objTaskFound);
                    }
                    else
                    {
                        m_objWriterManager.EveTaskFound(p_objTaskFound);
                    }
                }
            }
            else
            {
                // To increment the duplicate count for folder
                m_objWriterManager.m_SeperateDupCount = 0;

                if (CheckSameFile)
                {
                    m_objWriterManager.m_MailBoxName = newName;
                }

                m_objWriterManager.m_FolderDuplicateCnt++;
                m_objWriterManager.m_FolderDuplicateCntGridV++;
                m_objWriterManager.m_SeperateDupCount++;
                //To update count in grid
                updateDuplicateCount(m_objWriterManager.m_FolderDuplicateCntGridV,
                    m_objWriterManager.m_MailBoxName);

                //To Update the Attachement dupliceat summary Details

                eveDuplicateItemCompletion(p_objTaskFound.Subject,
                                            m_objWriterManager.m_SeperateDupCount, 0);
               
            }

        }

        /// <summary>
        /// Distribution lists get no duplicate or attachment handling; only the demo cap applies.
        /// </summary>
        private void m_objReaderManager_eveDistListFound(DistListItem p_objDistList)
        {
            string METHOD_NAME = "m_objReaderManager_eveDistListFound";
            try
            {
                m_DemoCount++;
                if (m_IsDemoVersion)
                {
                    // Join and non-join modes apply the same cap, so both branches behave alike.
                    if (m_objWriterManager.m_bJoin == true)
                    {
                        if (!(m_DemoCount > m_DemoVersion))
                        {
                            m_objWriterManager.EveDistListItemFound(p_objDistList);
                        }
                    }
                    else
                    {
                        if (!(m_DemoCount > m_DemoVersion))
                        {
                            m_objWriterManager.EveDistListItemFound(p_objDistList);
                        }
                    }
                }
                else
                {
                    m_objWriterManager.EveDistListItemFound(p_objDistList);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Stops a scan that has not completed. It stops the reader, resets the reader's counters,
        /// completes the export bar, tells the user, marks the row, saves the export report,
        /// releases the writer and clears the temporary folders. It returns whether the reader
        /// stopped, and returns false at once when the scan already finished.
        /// </summary>
        public bool StopProcess()
        {
            string METHOD_NAME = "StopProcess";
            bool isStopped = false;
            try
            {                
                    if (!m_ScanComplete)
                    {
                        try
                        {
                            // The reader's answer is stored so that both progress methods skip
                            // their forced final update.
                            isStopped = m_objReaderManager.StopReaderProcess();
                            m_ISResult = isStopped;
                            m_iPercentage = 100;
                            m_iPercentage = 0;
                            m_objReaderManager.ScanCount = 0;
                            m_objReaderManager.m_recordCount = 0;
                            // From a worker thread only the percentage is set to 100; on the UI
                            // thread the export bar is set directly and messages are pumped.
                            if (m_objMainForm.progressBar_ExportReport.InvokeRequired)
                            {
                                m_iPercentage = 100;
                            }
                            else
                            {
                                m_objMainForm.progressBar_ExportReport.Value = 100;
                                System.Windows.Forms.Application.DoEvents();
                            }
                            SysFramework.Tools.SysUtil.ShowAlert(RalvoVik.Classes.MessageClass.strAppName,
                                "", "Process has been stopped.", SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                            
                            // The status cell of the current row changes only when that radio
                            // button is checked. fileCount selects the row.
                            if (m_objMainForm.radioButtonRemoveAttachments.Checked)
                            {
                                m_objMainForm.dataGridView_ExportDisplyReport.Rows[fileCount].Cells[5].Value = "Stopped";
                            }
                            
                            // The export report is saved so the folders finished before the stop
                            // stay on disk.
                            if (ExportReport != null)
                                m_obj_report.SaveReport(ExportReport);
                            
                            m_objWriterManager.m_IWriterObj.Release();
                            try
                            {
                                // Each folder is processed by the form before it is deleted.
                                // Directory.Delete here is not recursive and throws on a non-empty
                                // folder; that exception is dropped.
                                m_objMainForm.ProcessTempPath(RalvoVik.Classes.MessageClass.TempPath);
                                if (Directory.Exists(Application.StartupPath + "\\Report"))
                                {
                                    m_objMainForm.ProcessTempPath(Application.StartupPath + "\\Report");
                                    Directory.Delete(Application.StartupPath + "\\Report");
                                }
                                if (Directory.Exists(Application.StartupPath + "\\Temp"))
                                {
                                    m_objMainForm.ProcessTempPath(Application.StartupPath + "\\Temp");
                                    Directory.Delete(Application.StartupPath + "\\Temp");
                                }
                            }
                            catch (Exception ex)
                            { }

                            // The stop flags are set last, after the cleanup above.
                            m_ProcessStopped = true;
                            m_objMainForm.processCompleted = true;
                        }
                        catch (Exception objException)
                        {
                            m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
                        }

                    }                
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
            return isStopped;
        }

        /// <summary>
        /// Writes an item count into the export report grid, choosing the update method by item
        /// type. It replays itself on the grid's thread when called from another thread.
        /// </summary>
        public void DisplayCount(int p_iCount, ItemInfo p_objItemInfo, string p_MailBoxName)
        {
            string METHOD_NAME = "DisplayCount";
            if (m_objMainForm.dataGridView_ExportDisplyReport.InvokeRequired)
            {
                m_objMainForm.dataGridView_ExportDisplyReport.Invoke(new Action<int, ItemInfo, string>(DisplayCount), p_iCount, p_objItemInfo, p_MailBoxName);
                return;
            }
            try
            {
                // Every type ends in the same item count cell of the row matched by name, so the
                // last call wins whatever the item type.
                switch (p_objItemInfo.Type)
                {
                    case ItemType.Appoint:
                        updateCalCount(p_iCount, p_MailBoxName);
                        break;
                    case ItemType.Contact:
                        updateContCount(p_iCount, p_MailBoxName);
                        break;
                    case ItemType.Journal:
                        updateJrnlCount(p_iCount, p_MailBoxName);
                        break;
                    case ItemType.Mail:
                        updateMailCount(p_iCount, p_MailBoxName);
                        break;
                    case ItemType.Task:
                        updateTaskCount(p_iCount, p_MailBoxName);
                        break;
                    case ItemType.DistList:
                        updateDistListCount(p_iCount, p_MailBoxName);
                        break;
                    // RMail items update the count through the contact method, and unknown types
                    // go through the calendar method. Both write the same cell.
                    case ItemType.RMail:
                        updateContCount(p_iCount, p_MailBoxName);
                        break;
                    default:
                        updateCalCount(p_iCount, p_MailBoxName);
                        break;

                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Adds one row to a report through the export report generator.
        /// </summary>
        public void updateReport(ReportDetails p_reportDetails, List<string> p_reportValues)
        {
            m_obj_report.AddDetails(p_reportDetails, p_reportValues);
        }

        /// <summary>
        /// Writes a mail count as text into the display grid row that has the given name and whose
        /// index equals m_FileCount. A null name cell throws, and the error is logged.
        /// </summary>
        public void updateMailsCount(int p_MailCount, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateMailsCount";
            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_DisplayExport.Rows)
                {
                    if (row.Cells["Column_OSTName"].Value.ToString() == p_strMailBoxName && m_FileCount == row.Index)
                    {
                        row.Cells["Column_Mail"].Value = p_MailCount.ToString();
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Writes a count into the item count cell of the first export report row with a matching
        /// file name. When the output was renamed, newName replaces the passed name.
        /// </summary>
        private void updateCalCount(int p_Count, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateCalCount";
            //To update the OST Name after updating the new name varibale in Scan Thread
            if (CheckSameFile)
            {
                p_strMailBoxName = newName;
            }

            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Writes the attachment total into the attachment column of the first row with a matching
        /// file name. It replays itself on the grid's thread first, so the counter below is
        /// incremented only once per call.
        /// </summary>
        public void updateAttachmentCount(int p_AttachmentCount, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateCalCount";
            if (m_objMainForm.dataGridView_ExportDisplyReport.InvokeRequired)
            {
                m_objMainForm.dataGridView_ExportDisplyReport.Invoke(new Action<int, string>(updateAttachmentCount), p_AttachmentCount, p_strMailBoxName);
                return;
            }
            m_TotalDuplicateCnt++;

            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_duplicate_items"].Value = p_AttachmentCount;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Writes the failure total into the fail count column of the first row with a matching
        /// file name, after moving to the grid's thread.
        /// </summary>
        public void updateFailCount(int p_Failcount, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateFail";
            if (m_objMainForm.dataGridView_ExportDisplyReport.InvokeRequired)
            {
                m_objMainForm.dataGridView_ExportDisplyReport.Invoke(new Action<int, string>(updateFailCount), p_Failcount, p_strMailBoxName);
                return;
            }
            m_TotalDuplicateCnt++;
            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["columnFailCount"].Value = p_Failcount;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Writes the file's running duplicate count into the duplicate column. Item handlers pass
        /// the writer's mailbox name, which is swapped for the numbered name when the output was
        /// renamed.
        /// </summary>
        public void updateDuplicateCount(int p_DuplicateCount, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateCalCount";
            if (m_objMainForm.dataGridView_ExportDisplyReport.InvokeRequired)
            {
                m_objMainForm.dataGridView_ExportDisplyReport.Invoke(new Action<int, string>(updateDuplicateCount), p_DuplicateCount, p_strMailBoxName);
                return;
            }
            m_TotalDuplicateCnt++;
            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["duplicate_items"].Value = p_DuplicateCount;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Same lookup and cell as updateCalCount, used for mail counts.
        /// </summary>
        private void updateMailCount(int p_Count, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateMailCount";
            //To update the OST Name after updating the new name varibale in Scan Thread
            if (CheckSameFile)
            {
                p_strMailBoxName = newName;
            }
            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Also used for RMail counts by DisplayCount.
        /// </summary>
        private void updateContCount(int p_Count, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateContCount";
            //To update the OST Name after updating the new name varibale in Scan Thread
            if (CheckSameFile)
            {
                p_strMailBoxName = newName;
            }
            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        private void updateJrnlCount(int p_Count, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateJrnlCount";
            //To update the OST Name after updating the new name varibale in Scan Thread
            if (CheckSameFile)
            {
                p_strMailBoxName = newName;
            }
            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        private void updateTaskCount(int p_Count, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateTaskCount";
            //To update the OST Name after updating the new name varibale in Scan Thread
            if (CheckSameFile)
            {
                p_strMailBoxName = newName;
            }
            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        private void updateDistListCount(int p_Count, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateDistListCount";
            //To update the OST Name after updating the new name varibale in Scan Thread
            if (CheckSameFile)
            {
                p_strMailBoxName = newName;
            }
            try
            {

                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Unlike the other count updates, this one does not swap in newName for renamed outputs.
        /// </summary>
        private void updateStickyNoteCount(int p_Count, string p_strMailBoxName)
        {
            string METHOD_NAME = "updateStickyNoteCount";
            try
            {
                foreach (DataGridViewRow row in m_objMainForm.dataGridView_ExportDisplyReport.Rows)
                {
                    if (row.Cells["Column_PST_file_name"].Value.ToString() == p_strMailBoxName)
                    {
                        row.Cells["Column_Item_count"].Value = p_Count;
                        break;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, objException);
            }
        }

        /// <summary>
        /// Scans every source listed in column 1 of the display grid, starting from empty path
        /// lists and an empty reader list. Each path is recorded once for MergePSTStart.
        /// </summary>
        public void MergeJoin()
        {
            string METHOD_NAME = "MergeJoin";

            try
            {
                // Merge mode is set on the writer, and join mode follows the form's radio button.
                m_objWriterManager.m_bIsMerge = true;
                m_objWriterManager.m_bJoin = m_objMainForm.radioButtonRemoveAttachments.Checked;


                // Clearing these makes each call start a fresh scan set, so MergePSTStart sees
                // only the sources of the last scan.
                filePath.Clear();
                m_objReaderManager.ReaderList.Clear();
                f_folderPath.Clear();
                m_FolderList.Clear();

                foreach (DataGridViewRow rowSelected in m_objMainForm.dataGridView_Display.Rows)
                {
                    string s = (string)rowSelected.Cells[1].Value;

                    m_SrcPath = s;
                    m_SourceFilename = Path.GetFileName(m_SrcPath);

                    // The destination passed to the reader is the fixed relative path "\Temp".
                    m_DestPath = "\\Temp";
                    // The stop flag is checked before each source, so a source already being read
                    // is finished.
                    if (scanStop)
                    {
                        break;
                    }
                    // The reader is started before the path is recorded, so a path is kept even
                    // when its scan was stopped midway.
                    m_objReaderManager.GetReader(s, m_DestPath);
                    if (!filePath.Contains(s))
                        filePath.Add(s);
                }
            }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// Sets the stop flag without stopping the reader.
        /// </summary>
        public void stopScanSet(bool flag)
        {
            scanStop = flag;
        }

        /// <summary>
        /// Sets the stop flag and, when it is true, stops the reader. The scan lists are cleared
        /// only when the reader reports that it stopped.
        /// </summary>
        public void stopScanFile(bool flag)
        {
            scanStop = flag;
            if (scanStop)
            {
                bool val = m_objReaderManager.StopReaderProcess();
                if (val)
                {
                    try
                    {
                        filePath.Clear();
                        m_objReaderManager.ReaderList.Clear();
                        f_folderPath.Clear();
                        m_FolderList.Clear();
                    }
                    catch (Exception ex)
                    { }
                }
            }
        }

        /// <summary>
        /// Writes one output file per scanned source into a new output folder. For each file it
        /// renames on clashes, sets up the attachment folder, reads every selected folder into the
        /// writer, saves the reports, updates the status and cleans up. Failures inside a folder
        /// are dropped. Any other failure is logged and rethrown.
        /// </summary>
        public void MergePSTStart(System.Collections.ArrayList p_folderList, string mergejoinoption,
        System.Collections.ArrayList p_foldersPath, CheckItemType checkItemType,
        System.Data.DataTable dataTable)
        {
            string METHOD_NAME = "MergePSTStart";
            IReader2 objIReader2 = null;
            // The excluded-items option and profile name from the form are passed to each writer.
            bool excludedeleted = m_objMainForm.withoutlook;
            string outlooknme = m_objMainForm.m_OutlookProfName;
           

            int f_cnt = filePath.Count;
            
            m_ProcessStopped = false;
            m_destinationPath = m_objMainForm.m_DestinationPath;
            // The output folder is a fixed-named subfolder of the chosen destination.
            String FolderW = m_destinationPath + "\\PrinoVex PST Compress";


            // When the folder exists, numbered names are tried: if the folder and its "(1)"
            // variant exist, "(2)" is created. In this branch m_destinationPath keeps the base
            // path, while the other branch points it at the new folder.
            if (Directory.Exists(FolderW))
            {
                int use_temp = 1;
                while (Directory.Exists(FolderW))
                {
                    string sen_string = FolderW.Substring(0, FolderW.LastIndexOf("\\"));
                    FolderW = sen_string + "\\PrinoVex PST Compress(" + use_temp++ + ")";
                }
                Directory.CreateDirectory(FolderW);
                m_objMainForm.m_ReportDestPath = FolderW;
            }
            else
            {
                Directory.CreateDirectory(m_destinationPath + "\\PrinoVex PST Compress");
                m_destinationPath = m_destinationPath + "\\PrinoVex PST Compress";
                FolderW = m_destinationPath;

                m_objMainForm.m_ReportDestPath = FolderW;
            }

            try
            {
                dateRangetd = dataTable;

                // An empty, non-null folder path list ends the call after the output folder has
                // been created. A null list skips this check.
                if (p_foldersPath != null && p_foldersPath.Count == 0)
                {
                    return;
                }

                // Both later branches pick p_folderList, so the net rule is to use p_foldersPath
                // when p_folderList is empty and p_folderList otherwise.
                if (p_folderList.Count == 0 && p_folderList.Count <= p_foldersPath.Count)
                {
                    m_folderLists = p_foldersPath;
                }
                else if (p_folderList.Count - f_cnt > 0 && p_folderList.Count - f_cnt <= p_foldersPath.Count)
                {
                    m_folderLists = p_folderList;
                }
                else
                {
                    m_folderLists = p_folderList;
                }



                // The item type filter is stored in the reader's scan parameters before any folder
                // is read.
                m_objReaderManager.m_objGetScanParams.m_objGetParams.ObjectFilter.ObjChkItemType 
                    = checkItemType;


                // Nothing is written unless MergeJoin has filled the reader list.
                if (m_objReaderManager.ReaderList.Count > 0)
                {
                    foreach (string s in filePath)
                    {
                        if (m_ProcessStopped)
                            break;
                        currentPath = Path.GetFileName(s);
                        // The attachment total restarts for each file.
                        m_objMainForm.CountAttachment = 0;
                        // A path without a reader leaves objIReader2 null, so each folder read for
                        // that file throws and is dropped by the per-folder catch.
                        m_objReaderManager.ReaderList.TryGetValue(s, out objIReader2);
                        string p = Path.GetFileName(s);
                        // A file name without a dot makes Substring throw. The outer catch logs it
                        // and rethrows, ending the whole run.
                        folder_Name = p.Substring(0, p.IndexOf('.'));

                        AttachmentFolderName = p;
                        m_FileNameReport = p;
                        CheckSameFile = false;
                        // The reports are cleared so the handlers create new ones named after this
                        // file on first use.
                        ExportReport = null;
                        AttachmentReport = null;
                        FailedReport = null;

                        int use_temp = 1;
                        string FolderNam =FolderW + "\\" + Path.GetFileName(s);
                        // When "box.ost" already exists in the output folder, the name becomes
                        // "box (1).pst", then "box (2).pst". The numbered name is pushed into the
                        // writer, the report and grid names and the folder, and CheckSameFile is
                        // set.
                        while (System.IO.File.Exists(FolderNam))
                        {
                            string sen_string = FolderNam.Substring(0, FolderNam.LastIndexOf('.'));
                            FolderNam = sen_string + " (" + use_temp++ + ").pst";
                            m_FileNameReport = Path.GetFileName(FolderNam);
                            newName = m_FileNameReport;
                            currentPath = m_FileNameReport;
                            m_objWriterManager.m_MailBoxName = m_FileNameReport;
                            FolderObj.m_strMailboxName = m_FileNameReport;
                            AttachmentFolderName = m_FileNameReport;
                            CheckSameFile = true;
                        }

                        // A new writer is created for every source, targeting the output folder.
                        m_objWriterManager.GetWriter("pst", "sourcepath", FolderW, excludedeleted, outlooknme);

                        // The progress row is added only when this runs off the UI thread.
                        if (m_objMainForm.dataGridView_ExportDisplyReport.InvokeRequired)
                        {
                            m_objMainForm.dataGridView_ExportDisplyReport.Invoke(new m_DelUpdtRow(UpdateRow));
                        }

                        // Compress mode and save mode put attachments in a subfolder of the output
                        // named after the source title. Extract-save-compress mode uses a folder
                        // in the system temporary path, which is deleted after the file.
                        if (m_objMainForm.f_CompressAttachments)
                        {
                            string dt = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                            Directory.CreateDirectory(FolderW + "\\" + folder_Name);
                            m_DestinationDirectory = FolderW + "\\" + folder_Name;
                        }
                        else if (m_objMainForm.f_ExtractAndSaveAttachments)
                        {
                            string dt = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                            Directory.CreateDirectory(FolderW + "\\" + folder_Name);
                            m_DestinationDirectory = FolderW + "\\" + folder_Name;
                        }
                        else if (m_objMainForm.f_ExtractSaveAndCompressAttachments)
                        {
                            string dt = System.IO.Path.GetTempPath();
                            Directory.CreateDirectory(dt + "\\" + folder_Name);
                            m_DestinationDirectory = dt + "\\" + folder_Name;
                            temporaryFolderPath = m_DestinationDirectory;
                        }

                        // Every selected path is checked against the current source; paths of
                        // other sources fail the prefix test below.
                        foreach (string item in m_folderLists)
                        {
                            try                           
                            {
                                // Counted before any skip, so excluded folders still advance the
                                // progress numerator.
                                m_FolderCompleted++;

                                // Junk and deleted folders are skipped only when the form excludes
                                // them, matched by substring anywhere in the path.
                                if (m_objMainForm.m_ExcludeJunksFolder && item.Contains("Junk E-mail"))
                                {
                                    continue;
                                }

                                if (m_objMainForm.m_ExcludeDeletedItems && item.Contains("Deleted Items"))
                                {
                                    continue;
                                }

                                // Paths containing "freebusy data" in any letter case are always
                                // skipped.
                                if (item.ToLower().Contains("freebusy data"))
                                {
                                    continue;
                                }

                                // The path is looked up in the map built by the folder-found
                                // handler; an unknown path leaves FolderObj null.
                                m_FolderList.TryGetValue(item, out FolderObj);

                                // Only folders strictly below the source's own entry are written:
                                // for file "a.ost", "a.ost\Inbox" qualifies but "a.ost" itself and
                                // "b.ost\Inbox" do not.
                                if (FolderObj != null && !item.Equals(p) && item.StartsWith(p + "\\"))
                                {
                                    m_JoinedFolderCount++;

                                    // The current folder is set before the writer creates it and
                                    // the reader sends items, because the report handlers read it.
                                    m_currentFolderPath = item;
                                    // The writer receives the folder before its items, then the
                                    // reader sends this folder's items through the item handlers.
                                    m_objWriterManager.EveFolderFound(FolderObj);
                                    objIReader2.GetFolderItems(m_objReaderManager.m_objGetScanParams.m_objGetParams,
                                                                                        FolderObj.m_objFolderID);
                                }
                            }
                            catch (Exception exp)
                            {

                            }
                        }

                        // All reports of this file are saved once its folders are done.
                        if (ExportReport != null)
                            m_obj_report.SaveReport(ExportReport);

                        if (FailedReport != null)
                            m_obj_report.SaveReport(FailedReport);

                        if (AttachmentReport != null)
                        {
                            m_obj_AttachmentReport.SaveReport(AttachmentReport);
                        }

                        if (DuplicateItemsReport != null)
                        {
                            m_obj_reportforDuplicateItems.SaveReport(DuplicateItemsReport);
                        }

                        // A stopped run marks the current row "Stopped"; otherwise UpdateRow1
                        // marks it "Completed".
                        if (isStopbtnCheck)
                        {
                            if (m_objMainForm.dataGridView_ExportDisplyReport.InvokeRequired)
                            {
                                m_objMainForm.dataGridView_ExportDisplyReport.Invoke(new Action(() => m_objMainForm.dataGridView_ExportDisplyReport.Rows[fileCount].Cells[5].Value = "Stopped"));
                            }
                        }
                        else
                        {
                            if (m_objMainForm.dataGridView_ExportDisplyReport.InvokeRequired)
                            {
                                m_objMainForm.dataGridView_ExportDisplyReport.Invoke(new m_DelUpdtRow1(UpdateRow1));
                            }
                        }

                        // The temporary attachment folder is emptied file by file and then
                        // deleted, because Directory.Delete without the recursive flag needs an
                        // empty folder.
                        if (m_objMainForm.f_ExtractSaveAndCompressAttachments)
                        {
                            if (Directory.Exists(temporaryFolderPath))
                            {
                                foreach (var item in Directory.GetFiles(temporaryFolderPath))
                                {
                                    System.IO.File.Delete(item);
                                }
                                Directory.Delete(temporaryFolderPath);
                            }
                        }                        

                        // The writer's duplicate table, the failure total and the duplicate report
                        // are reset so the next file starts from zero.
                        m_objWriterManager.m_DupItemsDataTable.Clear();
                        m_objMainForm.AttachmentFailCount = 0;
                        DuplicateItemsReport = null;
                        m_objWriterManager.resetToZero();
                        // Moves the grid row pointer to the next file's row.
                        fileCount++;
                    }
                }
            }
            catch (Exception exp)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, exp);
                // Rethrowing after logging passes the failure on to the caller.
                throw;
            }
        }

        public void MergeStart()
        {
        }

        public void JoinStart()
        {
        }

        /// <summary>
        /// Joins every source of the display grid into the writer's merged file. For each source it
        /// adds a progress row, a writer, the merged-file info and tree nodes, then reads the
        /// source and marks the row Completed. It stops after the source during which a stop
        /// happened.
        /// </summary>
        public void JoinPST()
        {

            string METHOD_NAME = "JoinPST";

            m_CountFile = 0;
            try
            {

                // The writer prepares the merged output before any source is read, and each row
                // then writes into its destination path.
                m_objWriterManager.mergePst();
                foreach (DataGridViewRow rowSelected in m_objMainForm.dataGridView_Display.Rows)
                {
                    m_NoOfOSTFile++;
                    // The export and failure reports are cleared for each source.
                    ExportReport = null;
                    FailedReport = null;

                    // Zero-based row of this source, used when the row is marked Completed.
                    f_Index = m_NoOfOSTFile - 1;
                    string s = (string)rowSelected.Cells[1].Value;


                    m_SrcPath = s;
                    m_DestPath = m_objWriterManager.m_strDestPstPath;

                    m_SourceFilename = Path.GetFileName(m_SrcPath);

                    m_CountFile++;

                    if (m_objMainForm.dataGridView_DisplayExport.InvokeRequired)
                    {
                        m_objMainForm.dataGridView_DisplayExport.Invoke(new m_DelUpdtRow(UpdateRow));
                    }
                    m_objWriterManager.GetWriter("pst", m_SrcPath, m_DestPath, m_NamingConvention, m_ConventionIndex);
                    if (m_objMainForm.dataGridView_DisplayExport.InvokeRequired)
                    {
                        m_objMainForm.dataGridView_DisplayExport.Invoke(new UpdateMergedPSTInfo(UpdateMergedPSTDetails));
                    }
                    // The main root is created only when the merged name equals the last mailbox
                    // name; the source node below it depends on that root.
                    addMainNode(m_objWriterManager.m_strDestPstName);
                    string name = rowSelected.Cells[1].Value.ToString();
                    name = Path.GetFileNameWithoutExtension(name);
                    // Each source gets a root-level node tagged with the merged name plus the
                    // source name without its extension.
                    addRootNodeToTreeView(name,
                        0,
                        m_objWriterManager.m_strDestPstName + "\\" + name,
                         m_objWriterManager.m_strDestPstName, 0);

                    m_objReaderManager.GetReader(s, m_DestPath);
                    m_FileCount++;

                    // The stop check comes after the read, so the stopped source is neither marked
                    // Completed nor released here.
                    if (m_ProcessStopped)
                        break;

                    // The offset is set after each source so the next source's progress adds to
                    // it.
                    m_completedPercentage = m_iPercentage;

                    if (FailedReport != null)
                        m_obj_report.SaveReport(FailedReport);

                    m_objMainForm.dataGridView_DisplayExport.Rows[f_Index].Cells[5].Value = "Completed";
                    m_objWriterManager.m_IWriterObj.Release();
                }

                // The form's completion flag is false after a stop and true otherwise.
                if (m_ProcessStopped) //Message to show Process Cancelled
                    m_objMainForm.processCompleted = false;
                else
                    m_objMainForm.processCompleted = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Creates the export report for one source, as PDF when the form's format box is checked
        /// and CSV otherwise. The source name keeps its extension, so "box.pst" gives
        /// "box.pst.csv".
        /// </summary>
        public void InitailizeExportReportDetails(string p_str_Source, string p_str_Destination)
        {
            string METHOD_NAME = "InitailizeReportDetails";
            try
            {
                System.Collections.Generic.List<string> strarr = new System.Collections.Generic.List<string>();
                ExportReport = new ReportDetails();

                // PDF reports go under the parent of the destination and CSV reports under the
                // destination itself. With destination "D:\out\X", the paths are
                // "D:\out\Report\Export Report\..." and "D:\out\X\Report\Export Report PST\...".
                if (m_objMainForm.chkBox_ReportFormat.Checked)
                {
                    ExportReport.m_format = m_ReportFormat.PDF;
                    ExportReport.m_reportPath = Path.GetDirectoryName(p_str_Destination) + "\\Report\\Export Report\\" + p_str_Source + ".pdf";
                }
                else
                {
                    ExportReport.m_format = m_ReportFormat.CSV;
                    ExportReport.m_reportPath = p_str_Destination + "\\Report\\Export Report PST\\" + p_str_Source + ".csv";
                }
                ExportReport.m_Source = p_str_Source;
                ExportReport.m_Destination = p_str_Destination;

                // These eleven headers match, in order, the values written by the folder
                // completion handler.
                strarr.Add("Folder Path");
                strarr.Add("Total Item Count");
                strarr.Add("Mails");
                strarr.Add("Calendar");
                strarr.Add("Contacts");
                strarr.Add("Distribution List");
                strarr.Add("Journals");
                strarr.Add("Task");
                strarr.Add("Notes");
                strarr.Add("Failed Count");
                strarr.Add("Attachment Count");

                m_obj_report.GenerateReport(ExportReport, strarr);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Creates the attachment report for one source. It uses the same format switch and path
        /// rule as the export report, with five header columns matching
        /// eveAttachmentItemCompletion.
        /// </summary>
        public void InitailizeExportReportDetailsAttachment(string p_str_Source, string p_str_Destination)
        {
            string METHOD_NAME = "InitailizeReportDetails";
            try
            {
                System.Collections.Generic.List<string> strarr = new System.Collections.Generic.List<string>();
                AttachmentReport = new ReportDetails();

                // As with the export report, PDF output goes under the destination's parent folder
                // and CSV output under the destination itself.
                if (m_objMainForm.chkBox_ReportFormat.Checked)
                   
                {
                    AttachmentReport.m_format = m_ReportFormat.PDF;
                    AttachmentReport.m_reportPath = Path.GetDirectoryName(p_str_Destination) + "\\Report\\Attachment Export Report\\" + p_str_Source + ".pdf";
                }
                else
                {
                    AttachmentReport.m_format = m_ReportFormat.CSV;

                    AttachmentReport.m_reportPath = p_str_Destination + "\\Report\\Attachment Export Report\\" + p_str_Source + ".csv";
                }
                AttachmentReport.m_Source = p_str_Source;
                AttachmentReport.m_Destination = p_str_Destination;

                strarr.Add("Folder Path");
                strarr.Add("Email Subject");
                strarr.Add("Attachment Path");
                strarr.Add("Success Count");
                strarr.Add("Failed Count");
                
                m_obj_AttachmentReport.GenerateReport(AttachmentReport, strarr);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Creates the failure report for one source, typed as an export failure, with folder path,
        /// type and subject columns. It shares the export report generator.
        /// </summary>
        public void InitailizeFailReportDetails(string p_str_Source, string p_str_Destination)
        {
            string METHOD_NAME = "InitailizeReportDetails";
            try
            {
                System.Collections.Generic.List<string> strarr = new System.Collections.Generic.List<string>();
                FailedReport = new ReportDetails();

                if (m_objMainForm.chkBox_ReportFormat.Checked)
                {
                    FailedReport.m_format = m_ReportFormat.PDF;
                    FailedReport.m_reportPath = Path.GetDirectoryName(p_str_Destination) + "\\Report\\Fail Report\\" + p_str_Source + ".pdf";
                }
                else
                {
                    FailedReport.m_format = m_ReportFormat.CSV;
                    FailedReport.m_reportPath = p_str_Destination + "\\Report\\Fail Report\\" + p_str_Source + ".csv";

                }
                // The report type is set only here and in the duplicate report; the export and
                // attachment reports keep their defaults.
                FailedReport.m_ReportType = ReportType.EXPORTFAILURE;
                FailedReport.m_Source = p_str_Source;
                FailedReport.m_Destination = p_str_Destination;

                strarr.Add("Folder Path");
                strarr.Add("Type");
                strarr.Add("Subject");

                m_obj_report.GenerateReport(FailedReport, strarr);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Runs the writer manager's version check and drops any exception.
        /// </summary>
        public void CheckOutlook()
        {
            try
            {
                m_objWriterManager.CheckOutlookVersion();
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
