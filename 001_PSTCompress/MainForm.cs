/*
 * Main window of a PST processing tool. The constructor checks a license type and an activation
 * code before any control exists, and only an accepted pair reaches LaunchApplication, which
 * builds the controls, menu states, export details object and presenter. Button and menu handlers
 * add or remove PST files in dataGridView_Display and pass each path to MainFormPresenter, then
 * read back its fileAlredyAdded flag to show a notice. The Next button opens a modal ExportForm
 * and, if the user confirms, runs the presenter's export on a separate thread. The form itself,
 * with its many public fields and controls, is passed to ExportedPSTDetails, MainFormPresenter and
 * ExportForm, and the closing handler ends the whole process after the user confirms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TORTEZA.MailExaminerCommon;
using SysFramework.Tools;
using RalvoVik.Presenter;
using RalvoVik.View;
using Aspose.Email.Storage.Pst;
using RalvoVik.Classes;

namespace RalvoVik
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Most handlers join this prefix with their own method name when they log an error.
        /// </summary>
        private string CLASS_NAME = "MainForm";
        /// <summary>
        /// Set by the constructor from the license type, then used for the window title suffix and
        /// passed to the presenter and ExportForm.
        /// </summary>
        private bool m_IsDemoVersion = false;

        /// <summary>
        /// Static logger shared by every MainForm instance and by the static-free helpers here; its
        /// XML configuration is loaded inside LaunchApplication and DisplaySplashScreen.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("MainForm");
        public bool TabStatus = false;
        bool m_folderprocess;
        public bool FlowDone = false;

        /// <summary>
        /// Created only inside LaunchApplication, so it stays null when the license checks close
        /// the form early; every file handler and MainForm_Load call through it.
        /// </summary>
        internal MainFormPresenter m_objMainFormPresenter = null;
        /// <summary>
        /// Created in LaunchApplication with this form as its argument, just before the presenter.
        /// </summary>
        public ExportedPSTDetails m_objExportedPSTDetails = null;
        public Dictionary<string, FileStream> f_objdictionary = new Dictionary<string, FileStream>();
        public static string m_strfoldrPath;
        string m_strNwFolderpath = null;
        public string m_filepath = null;
        public string m_DestinationPath = null;
        public string m_destinationDirPath;
        public string m_ReportDestPath;
        /// <summary>
        /// Built at the end of the constructor around objContFiled, passed by reference, and only
        /// after the license branches have not returned.
        /// </summary>
        private MD5_Properties m_MD5_PropertiesObj = null;
        internal ContactFields objContFiled = new ContactFields();
        public static StreamWriter m_strmwrFile;

        public bool m_bProcessFlag = false;
        public bool m_bProcessFlagStart = false;
        public bool m_filterType = false;
        public bool m_removeDuplicateFlag = false;
        public bool m_removeRepliedText = false;
        public bool m_newpstcreate = false;
        public bool m_ExcludeJunksFolder = false;
        public string m_OutlookProfName = null;
        public bool withoutlook = false;
        public bool m_flagSelectedFolder = false;
        public bool m_ExcludeDeletedItems = false;
        public bool m_bInitialProcessFlag = false;
        public string m_strnwPSTUsername = null;
        public bool m_MergeInOutlookProfile = false;
        public ArrayList m_FolderList = new ArrayList();
        /// <summary>
        /// Date-range table whose startdate and enddate columns are added first in the constructor,
        /// before any license branch, so they exist even when construction stops early.
        /// </summary>
        public DataTable dataTable = new DataTable();
        public List<DateTime> startDatelist = new List<DateTime>();
        public List<DateTime> endDateList = new List<DateTime>();
        public TORTEZA.MailExaminerCommon.CheckItemType checkItemType = null;

        public bool processCompleted = false;

        public bool f_tabSelectAdd = false;
        public bool f_tabSelectMerge = false;
        public bool f_tabSelectFilter = false;
        public bool f_tabSelectMergeJoin = false;

        public bool f_CheckSF = false;
        public bool f_RemoveAttachments = false;
        public bool f_CompressAttachments = false;
        public bool f_ExtractAndSaveAttachments = false;
        public bool f_ExtractSaveAndCompressAttachments = false;

        public RalvoVik.View.RemoveDuplicateOptionForm removeDuplicateform;
        public string mergejoinoption = "Merge";
        private RalvoVik.View.DateRange dateRange = null;
        public bool checkSingleFolder = false;
        public string dest;

        /// <summary>
        /// Keeps the paths from the last confirmed Add File button dialog; the menu variant keeps
        /// its selection in a local instead.
        /// </summary>
        private string[] f_FilePaths;

        public TORTEZA.Reader.Reader2.IReader2 m_objReader = null;

        public bool IsStopCliked = false;
        public static int ProcessCounter;

        public bool f_AttachmentMail = false;
        public bool f_AttachmentCon = false;
        public bool f_AttachmentCal = false;
        public bool f_AttachmentTask = false;
        public bool f_AttachmentJrnl = false;

        public int AttachmentCount = 0;
        public int AttachmentFailCount = 0;
        public int CountAttachment = 0;
        public int SeperateCount = 0;
        public int SeperateFailCount = 0;

        public bool isStopF = false;
        public bool isSameFile = false;

        PersonalStorage m_ObjPersonalStorage = null;

        /// <summary>
        /// Static flag set when a FULL license arrives with code "101"; while it is true the
        /// reactivate menu item stays disabled.
        /// </summary>
        public static bool PreActivatedbtn = false;

        private System.ComponentModel.IContainer components = null;
        private FolderBrowserDialog openFolderBrowser;
        private MenuStrip miniToolStrip;
        private TabControl tabMergeOST;
        private TabPage tpAdd;
        private Panel panel2;
        public Button btnCancel;
        public Button btn_MergePST;
        private Panel panel_GridView;
        private Panel panel_Menu;
        public Button button_RemoveAll;
        public Button button_Remove;
        public Button button_AddFolder;
        public Button button_AddFile;
        public DataGridView dataGridView_Display;
        private TabPage tpMerge;
        private Panel panel_ImageView;
        private Panel panel1;
        private MenuStrip menuStrip1;
        private MenuStrip mnuFile;
        private ToolStripMenuItem fileToolStripMenuItem;
        public ToolStripMenuItem ToolStripMenuItem_AddFile;
        private ToolStripMenuItem ToolStripMenuItem_Exit;
        private ToolStripMenuItem ToolStripMenuItem_AboutUs;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem buyToolStripMenuItem;
        private ToolStripMenuItem supportToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel_MainForm;
        public DataGridView dataGridView_DisplayExport;
        private DataGridViewTextBoxColumn Column_OSTName;
        private DataGridViewTextBoxColumn Column_ItemCount;
        private DataGridViewTextBoxColumn Column_DuplicateItem;
        private DataGridViewTextBoxColumn Column_Status;
        public GroupBox grpBox_ExportReport;
        public LinkLabel lnklbl_MergedPSTPathvalue;
        public Label lbl_MergedPSTPath;
        private Panel panel3;
        public Button btn_stopMerge;
        private Panel panel_ProgressBar;
        public Label label_CurntPer;
        private Label label1;
        public ProgressBar progressBar_ExportReport;
        public TreeView tveFolderList;
        public ImageList imlTreeIcons;
        private ToolTip toolTip1;
        public ToolStripMenuItem mnuOptions;
        private ToolStripMenuItem ToolStripMenuItem_AddFolder;
        private DataGridViewImageColumn Column_Icon;
        private DataGridViewTextBoxColumn Column_FilePath;
        private DataGridViewTextBoxColumn Column_Size;
        public LinkLabel lnklbl_ReportPathvalue;
        public Label lbl_ReportPath;
        public ToolStripMenuItem addFileToolStripMenuItem;
        public ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem prerequisiteToolStripMenuItem;
        public ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private TabPage tbFilter;
        private TabPage tbMergeJoin;
        public Button btnNext;
        private GroupBox OptionGroupBox;
        public RadioButton radioButtonExtractAndSaveAttachmens;
        private GroupBox groupBoxAdvanceOption;
        private Label label2;
        public CheckBox chkBox_ReportFormat;
        private Label lbl_PSTsize;
        public NumericUpDown DomainUpDown_Size;
        public CheckBox chkBox_ExcludeDelItems;
        public CheckBox chkBox_RemoveDuplicates;
        private ComboBox comboBox_SplitSize;
        private Label lbl_SplitSize;
        public CheckBox chkBox_Splitsize;
        public Button btn_Browse;
        public Label lblSavePst;
        public TextBox txtSavePst;
        private Label lbl_MergeContact;
        public RadioButton radioButtonMergecontact;
        public Button btnBack;
        public Button btnselectNext;
        private RadioButton radioButton3;
        private Panel panel4;
        private Button btnchnageExistingFile;
        private Button btnDestNewPSTPath;
        private ComboBox combOutlookProfile;
        private TextBox txbDestExistingpst;
        private TextBox txtdestMergeNew;
        private Label lblMsOutlookProf;
        private Label label4;
        private CheckBox chbJournalFilter;
        private CheckBox chbNotesFilter;
        private CheckBox chbContactsFilter;
        private CheckBox chbTaskFilter;
        private CheckBox ckbCalFilter;
        private CheckBox chbMailFilter;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Panel panel5;
        private Button btnNextafterFilter;
        private Button button4;
        private Button btnRemoveDateRange;
        private Button btnAddDateRange;
        private Panel panel6;
        private SysFramework.Tools.SysDataGridView.SysDataGridView sysDataGridView1;
        private DataGridViewTextBoxColumn StartDate;
        private DataGridViewTextBoxColumn EndDate;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnstop;
        private Panel panel8;
        private Label lblProgressbar;
        public ProgressBar progressBarMeregJoin;
        public ImageList imlTreeIconss;
        private Label lblScanStatus;
        private PictureBox pictureBox1;
        private Panel panel9;
        public DataGridView dataGridView_ExportDisplyReport;
        private Label ExportdestinationPath;
        private GroupBox groupboxMergedPSTInfo;
        public Button btnSearchFileInDrive;
        private GroupBox groupBox3;
        private Label lblWithDefltOutlookProf;
        private Panel panel7;
        private LinkLabel linkLblMSOutlook;
        private Button btn_Home;
        public LinkLabel exportDestLinklbl;
        public RadioButton radioButtonCompressAttachments;
        public RadioButton rdioButtonExtractSaveAndCompressAttachments;
        private Label label_TreeView;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel10;
        private SysFramework.Tools.SysCheckBox.SysCheckBox sysSplitPSTChkb;
        private NumericUpDown numericUpDown1;
        private ComboBox cmbSelectMbGb;
        private Panel panel11;
        private CheckBox chkbxIncludeExcludeOption;
        private RadioButton rbtnInclude;
        private TextBox txtbxIncludeExclude;
        private RadioButton rbtnExclude;
        public RadioButton radioButtonRemoveAttachments;
        private RadioButton rb_UpTo;
        private RadioButton rb_MoreThan;
        private CheckBox chbExcludJunksFldr;
        private CheckBox chbExludeDelItems;
        private SysFramework.Tools.SysCheckBox.SysCheckBox sysChbSkipDuplicateItems;
        private SysFramework.Tools.SysButton.SysButton sysbtnSpecifyCriteria;
        private DataGridViewTextBoxColumn Column_PST_file_name;
        private DataGridViewTextBoxColumn Column_Item_count;
        private DataGridViewTextBoxColumn columnFailCount;
        private DataGridViewTextBoxColumn Column_duplicate_items;
        private DataGridViewTextBoxColumn duplicate_items;
        private DataGridViewTextBoxColumn Column_Statuss;
        private ToolStripMenuItem reActivateToolStripMenuItem;
        private Label label3;
        private Label lbl_chkoutlookmode;
        private CheckBox chk_outlookmode;
        private SysFramework.Tools.SysCheckBox.SysCheckBox syschk_Repliedtext;


        /// <summary>
        /// License gate that runs before any control exists; on an accepted pair it calls
        /// LaunchApplication and then builds the MD5_Properties object, and on any other pair it
        /// calls Close and returns.
        /// </summary>
        public MainForm(string p_LicType, string p_actCode)
        {
            //---------------------------------------------------------
            //Purpose : MainForm() method
            //Returns : object of che MainForm class
            //---------------------------------------------------------
            try
            {
                // The columns are added before the license branches so they exist whatever path
                // construction takes.
                dataTable.Columns.Add("startdate", typeof(DateTime));
                dataTable.Columns.Add("enddate", typeof(DateTime));
                // The type is compared upper-cased, so "demo" and "Demo" both match; a null type
                // throws on ToUpper and the empty catch ends construction with nothing launched.
                if (p_LicType.ToUpper() == "DEMO")
                {
                    m_IsDemoVersion = true;
                    // DEMO accepts code "100" or "101"; any other code closes the form and returns
                    // before MD5_Properties is built.
                    if (p_actCode == "100" || p_actCode == "101")
                    {
                        LaunchApplication();
                    }
                    else
                    {
                        Close();
                        return;
                    }
                }
                else if (p_LicType.ToUpper() == "FULL")
                {
                    m_IsDemoVersion = false;
                    // Example: ("FULL", "101") sets PreActivatedbtn before launching, ("FULL",
                    // "100") launches without it, and ("FULL", "999") closes the form.
                    if (p_actCode == "101")
                    {
                        PreActivatedbtn = true;
                        LaunchApplication();
                    }
                    else if (p_actCode == "100")
                    {
                        LaunchApplication();
                    }
                    else
                    {
                        Close();
                        return;
                    }
                }
                else
                {
                    // An unrecognised license type shows an error alert before closing, unlike a
                    // rejected code, which closes silently.
                    SysUtil.ShowAlert("PrinoVex PST Compress", "Error occurs while license validation.", Choice.OK, IconType.Error);
                    this.Close();
                    return;
                }

                m_MD5_PropertiesObj = new MD5_Properties(ref objContFiled);

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Shows the splash window, loads the log4net XML configuration, then blocks the calling
        /// thread for 5000 ms before closing the splash; a failure is logged as two entries,
        /// message and stack trace.
        /// </summary>
        private void DisplaySplashScreen()
        {
            //---------------------------------------------------------
            //Purpose : DisplaySplashScreen() method
            //Returns : void
            //---------------------------------------------------------
            try
            {
                Splash_Screen ObjSplashScreen = new Splash_Screen();
                log4net.Config.XmlConfigurator.Configure();
                ObjSplashScreen.Show();
                Thread.Sleep(5000);
                ObjSplashScreen.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm->DisplaySplashScreen(): " + ex.Message);
                m_objLogFile.Error("MainForm->DisplaySplashScreen(): " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Finishes startup once the license is accepted. The order matters: control properties can
        /// only be set after InitializeComponent creates the controls, and the export details
        /// object and presenter are created last so they receive the fully built form. Exceptions
        /// are swallowed, so a failure part way leaves later steps undone without notice.
        /// </summary>
        private void LaunchApplication()
        {
            //---------------------------------------------------------
            //Purpose : LaunchApplication() method
            //Returns : void
            //---------------------------------------------------------
            try
            {
                // Roaming application data folder plus a fixed subfolder chain; CreateDirectory
                // also creates any missing parent folders, so one call is enough.
                string LogsDirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CDTPL\PSTCompress\";
                if (!(Directory.Exists(LogsDirectoryPath)))
                {
                    Directory.CreateDirectory(LogsDirectoryPath);
                }

                // The resource manager is assigned before APP_NAME is read and before
                // InitializeComponent builds the controls.
                ResourceFile.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager("RalvoVik.RalvoVik", Assembly.GetExecutingAssembly());
                string sAppTitle = ResourceFile.APP_NAME;

                InitializeComponent();
               
                // Default attachment mode; this must follow InitializeComponent, because the radio
                // button does not exist before it.
                radioButtonRemoveAttachments.Checked = true;

                // The reactivate item is enabled only for a full license whose customer details
                // file sits beside the executable and which was not given code "101". For example,
                // FULL with "100" and the file present enables it, and DEMO never does.
                if (!m_IsDemoVersion && File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\CustomerDetails.pcf") && !PreActivatedbtn)
                {
                    reActivateToolStripMenuItem.Enabled = true;
                }
                else
                {
                    reActivateToolStripMenuItem.Enabled = false;
                }

                log4net.Config.XmlConfigurator.Configure();

                
                // Both branches enable the buy item, so it ends enabled for every license type.
                if (m_IsDemoVersion)
                {
                    buyToolStripMenuItem.Enabled = true;
                }
                else
                {
                    buyToolStripMenuItem.Enabled = true;
                    
                }
                // Both objects receive this form, and the presenter also gets the demo flag.
                m_objExportedPSTDetails = new ExportedPSTDetails(this);
                m_objMainFormPresenter = new MainFormPresenter(this, m_IsDemoVersion);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Runs the prerequisite check only when the IsFirstRun app setting reads TRUE in any
        /// letter case, and afterwards assigns "false" to that setting. If the key is missing,
        /// ToUpper on null throws and the empty catch skips the check silently.
        /// </summary>
        public void CallPrerequisite()
        {
            //-----------------------------------------------------------------------------------
            //Purpose : CallPrerequisite() method
            //Desc    : method used to display prerequisite window
            //Return  : void
            //-----------------------------------------------------------------------------------
            try
            {
                // code to disable/enable prerequisite option for intial run or in help menu option
                string isFirstRun = ConfigurationSettings.AppSettings["IsFirstRun"].ToUpper();
                if (isFirstRun.ToUpper() == "TRUE".ToUpper())
                {
                    checkRequisition(false);
                    ConfigurationSettings.AppSettings["IsFirstRun"] = "false";
                }
                // code to disable/enable prerequisite option for intial run or in help menu option
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Lets the user pick one or more .pst files, with either extension case, resolves each to
        /// a full path and passes it to the presenter's AddFile, which is what fills the grid. The
        /// action buttons are enabled from the grid's row count rather than from the dialog result,
        /// so cancelling while rows already exist still leaves them enabled.
        /// </summary>
        private void button_AddFile_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : get added *.PST files from user and add them to dataGridView formatted 
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            string CURRENT_METHOD_NAME = "button_AddFile_Click";
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "PST Files (*.pst)|*.pst;*.PST";
                openFileDialog.Multiselect = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The selection is stored in the field, not a local, so it remains available
                    // after the handler returns.
                    f_FilePaths = openFileDialog.FileNames;
                    foreach (string file in f_FilePaths)
                    {
                        System.IO.FileInfo info = new System.IO.FileInfo(file);
                        string fileName = info.FullName;
                        m_objMainFormPresenter.AddFile(fileName);
                    }
                }
                if (dataGridView_Display.RowCount > 0)
                {
                    btn_Browse.Enabled = true;
                    button_Remove.Enabled = true;
                    button_RemoveAll.Enabled = true;
                    btn_MergePST.Enabled = true;
                }

                // After the loop the presenter's fileAlredyAdded flag, shown as a
                // skipped-duplicate notice, is read once and then cleared so that a later add with
                // no duplicates shows nothing.
                if (m_objMainFormPresenter.fileAlredyAdded == true)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Files are already exist in the list. Duplicate files will be skipped.", Choice.OK, IconType.Information);
                    m_objMainFormPresenter.fileAlredyAdded = false;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Same flow for a whole folder, handled by the presenter's AddFolder. The dialog result is
        /// ignored, and only a non-empty SelectedPath is passed on; since a fresh dialog is created
        /// each time, cancelling without choosing leaves the path empty and adds nothing.
        /// </summary>
        private void button_AddFolder_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : get added *.PST files from folder specified by user and add them to dataGridView formatted 
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            string CURRENT_METHOD_NAME = "button_AddFolder_Click";
            FolderBrowserDialog folderBrowserDialog = null;
            try
            {
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.ShowNewFolderButton = false;
                folderBrowserDialog.ShowDialog();
                if (!string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                {
                    m_objMainFormPresenter.AddFolder(folderBrowserDialog.SelectedPath);
                }
                if (dataGridView_Display.RowCount > 0)
                {
                    btn_Browse.Enabled = true;
                    button_Remove.Enabled = true;
                    button_RemoveAll.Enabled = true;
                    btn_MergePST.Enabled = true;
                }

                if (m_objMainFormPresenter.fileAlredyAdded == true)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Few added files are already exist in the list. Duplicate files will be skipped.", Choice.OK, IconType.Information);
                    m_objMainFormPresenter.fileAlredyAdded = false;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Removes each selected row by its current index. The Remove, Remove All and Merge buttons
        /// are disabled only once the grid is empty, and btn_Browse keeps its state; both the inner
        /// and the outer catch log under the same prefix.
        /// </summary>
        private void button_Remove_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : remove selected PST files from dataGridView
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            string CURRENT_METHOD_NAME = "button_Remove_Click";
            try
            {
                try
                {
                    foreach (DataGridViewRow row in dataGridView_Display.SelectedRows)
                    {
                        dataGridView_Display.Rows.RemoveAt(row.Index);
                    }
                    if (dataGridView_Display.RowCount == 0)
                    {
                        button_Remove.Enabled = false;
                        button_RemoveAll.Enabled = false;
                        btn_MergePST.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// The confirmation is asked outside the try, and answering No returns with the grid
        /// untouched. Clearing also resets the presenter's duplicate flag, so a notice left over
        /// from an earlier add cannot appear after the list is emptied.
        /// </summary>
        private void button_RemoveAll_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : remove all PST files from dataGridView
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            string CURRENT_METHOD_NAME = "button_RemoveAll_Click";

            if (SysUtil.ShowAlert("PrinoVex PST Compress", "Are you sure that you want to remove all files ?", Choice.YesNo, IconType.Warning) == DialogResult.No)
            { return; }

            try
            {
                dataGridView_Display.Rows.Clear();
                m_objMainFormPresenter.fileAlredyAdded = false;
                button_Remove.Enabled = false;
                button_RemoveAll.Enabled = false;
                btn_MergePST.Enabled = false;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// ExportForm is shown modally, and this form is also stored in
        /// MessageClass.m_TempObjMainForm before the dialog opens. The export starts only when the
        /// dialog's m_BtnConvrt is true after it closes; otherwise the handler simply returns.
        /// </summary>
        private void button_Next_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : open export options form and start the export
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            string CURRENT_METHOD_NAME = "button_Next_Click";
            try
            {
                ExportForm objExportForm = new ExportForm(this, m_IsDemoVersion);
                MessageClass.m_TempObjMainForm = this;
                objExportForm.ShowDialog();


                if (objExportForm.m_BtnConvrt)
                {
                    // The naming convention, destination folder, export type and convention index
                    // are packed into one ThreadParams, because a parameterized thread start
                    // accepts a single object. The thread is created without setting IsBackground,
                    // so it is a foreground thread.
                    ThreadParams objThreadParams = new ThreadParams(objExportForm.m_strNamingConvention, objExportForm.m_strDestFoldPath, objExportForm.m_objExportAs, objExportForm.m_ConventionIndex);
                    Thread objThrExportData = new Thread(Convert);
                    objThrExportData.Start(objThreadParams);

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Worker-thread entry point: it casts the single argument back to ThreadParams, turns the
        /// export type into its string form and calls StartExport on this thread. Exceptions are
        /// caught and logged here, because an unhandled exception on a worker thread would end the
        /// process.
        /// </summary>
        private void Convert(object p_objParams)
        {
            string CURRENT_METHOD_NAME = "Convert";
            try
            {
                var objParams = (ThreadParams)p_objParams;
                string exportAs = objParams.m_ExportAs.ToString();
                string FileNaming = objParams.m_strNamingConvention;
                string dest = objParams.m_strDestFoldPath;
                int conventionIndex = objParams.m_ConventionIndx;


                m_objMainFormPresenter.StartExport(exportAs, FileNaming, dest, conventionIndex);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Menu version of Add File. Its filter lists only *.PST, it does not enable btn_Browse,
        /// and it neither reads nor clears the presenter's duplicate flag, which stays set until a
        /// button handler or Remove All clears it.
        /// </summary>
        private void ToolStripMenuItem_AddFile_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : get added *.PST files from user and add them to dataGridView formatted 
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            string CURRENT_METHOD_NAME = "ToolStripMenuItem_AddFile_Click";
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "PST Files (*.pst)|*.PST";
                openFileDialog.Multiselect = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string[] filePath = openFileDialog.FileNames;
                    foreach (string file in filePath)
                    {
                        System.IO.FileInfo info = new System.IO.FileInfo(file);
                        string fileName = info.FullName;
                        m_objMainFormPresenter.AddFile(fileName);
                    }
                }
                if (dataGridView_Display.RowCount > 0)
                {
                    button_Remove.Enabled = true;
                    button_RemoveAll.Enabled = true;
                    btn_MergePST.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
            }
        }

        /// <summary>
        /// Runs after construction has finished. It sets default control states, writes a start
        /// marker, and picks the title suffix from the demo flag. CheckOutlookDetails is called
        /// outside any try, so it relies on the presenter created in LaunchApplication.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : sets the window title and initial control states
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------

            string CURRENT_METHOD_NAME = "MainForm_Load";
            radioButtonExtractAndSaveAttachmens.Checked = false;
            button_Remove.Enabled = false;
            
            // Written at Error level, so the start marker passes any logging threshold at or below
            // Error.
            m_objLogFile.Error("************************  STRAT TIME : " + DateTime.Now.TimeOfDay.ToString() + "  ************************");


            try
            {
                if (m_IsDemoVersion)
                {
                    this.Text = MessageClass.strAppTitle + " v5.0" + " - Demo Version";
                }
                else
                {
                    this.Text = MessageClass.strAppTitle + " v5.0"  + " - Full Version";
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, ex);
            }

            m_objMainFormPresenter.CheckOutlookDetails();

            try
            {
                // Setting index 0 throws ArgumentOutOfRangeException when the combo box has no
                // items, which is why this step has its own try.
                cmbSelectMbGb.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + CURRENT_METHOD_NAME, exc);
            }
        }

        //---------------------------------------------------------
        //Purpose   : Methods called when a MainForm closing
        //Parameter : object
        //            event args
        //Returns   : void
        //---------------------------------------------------------
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {

                // Answering No sets e.Cancel and returns, so the window stays open and nothing
                // below runs.
                if (SysUtil.ShowAlert("PrinoVex PST Compress", "Are you sure that you want to close the application ?", Choice.YesNo, IconType.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                // Only a process whose name starts with this assembly's name and whose Id equals
                // the current process's Id is killed, which is this process itself. Killing it
                // ends every thread at once, including an export started from the Next button. Any
                // exception, such as reading ProcessName of a process that has already exited, is
                // swallowed and the form then closes normally.
                String name = Assembly.GetExecutingAssembly().GetName().Name;
                Process[] processes = Process.GetProcesses();

                foreach (Process privateProcess in processes)
                {
                    if (privateProcess.ProcessName.StartsWith(name) && privateProcess.Id == Process.GetCurrentProcess().Id)
                    {
                        privateProcess.Kill();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ToolStripMenuItem_AboutUs_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : shows about us window
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            try
            {
                // Passes the application name, the version from MessageClass, a fixed product page
                // address and the current year to the shared about box.
                SysUtil.ShowAboutUs("PrinoVex PST Compress", MessageClass.strAppVersion, "http://www.pstcompress.example/pst-compress.html", DateTime.Now.Year);

            }
            catch (Exception exc)
            {
                m_objLogFile.Error("MainForm class : aboutUsToolStripMenuItem_Click() : " + exc.Message);
                m_objLogFile.Error("Stack Strace :: " + exc.StackTrace);
            }
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : opens the configured help page
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            try
            {
                // Opens the HelpLink app setting through the shell; if that throws, the same value
                // is passed as an argument to IExplore.exe, and a second failure is ignored.
                Process.Start(ConfigurationManager.AppSettings["HelpLink"]);
            }
            catch (Exception)
            {
                try
                {
                    Process.Start("IExplore.exe", ConfigurationManager.AppSettings["HelpLink"]);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads "Buy Link" from the executable's configuration file, opened with
        /// OpenExeConfiguration rather than the AppSettings collection used by the help item.
        /// </summary>
        private void buyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------
            //Purpose   : opens the configured buy page
            //Parameter : object
            //            event args
            //Returns   : void
            //---------------------------------------------------------
            System.Configuration.Configuration exeConfig = null;
            System.Configuration.ConfigurationSection appSettingsSection = null;
            KeyValueConfigurationCollection settings = null;
            try
            {
                exeConfig = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                appSettingsSection = exeConfig.GetSection("appSettings");
                settings = exeConfig.AppSettings.Settings;

                // If the key is missing, the indexer returns null and .Value throws. The fallback
                // repeats the same lookup and throws again, and that exception is swallowed, so
                // nothing opens.
                Process.Start(settings["Buy Link"].Value);
            }
            catch (Exception)
            {
                try
                {
                    Process.Start("IExplore.exe", settings["Buy Link"].Value);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
