/*
 * Keeps the main form's grid of PST files and passes export work on to a BatchOSTManager. Files
 * reach the grid three ways: one path, every .pst file under a folder tree, or a text file with
 * one path per line. Each new row holds an icon, the full path in column 1 and the size in whole
 * kilobytes. A path is skipped when it exactly matches the text in column 1 of an existing row.
 * Only the two-argument constructor sets the view and manager, and every grid and export method
 * relies on both.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using RalvoVik.Classes;
using SysFramework.Tools;
using RalvoVik.View;
using RalvoVik.Model;
using Aspose.Email.Storage.Pst;

namespace RalvoVik.Presenter
{
    public class MainFormPresenter
    {
        public static ILog m_objLogFile = LogManager.GetLogger("MainForm");
        String CLASS_NAME;
        #region Data Members
        internal BatchOSTManager m_objBatchOSTManager;
        private MainForm m_objMainFormView;
        internal ExportedPSTDetails m_objExportedPSTDetails;

        /// <summary>
        /// These hold the last arguments given to StartExport.
        /// </summary>
        String m_ExportType; String m_NamingConvntn; String m_DestPath;

        int m_CIndex = 0;
        Boolean m_IsDemoVersion = false;
        /// <summary>
        /// Set to true by AddFile and AddFolder whenever a duplicate path is skipped. Nothing in
        /// this class sets it back to false.
        /// </summary>
        public Boolean fileAlredyAdded = false;
        # endregion

        public PersonalStorage m_ObjPersonalStorage = null;

        #region Methods
        /// <summary>
        /// Builds the BatchOSTManager with the same view and demo flag. StartExport,
        /// Mpresenter_StopProcess and CheckOutlookDetails all use that manager.
        /// </summary>
        public MainFormPresenter(MainForm p_objMainForm, Boolean p_IsDemoVersion)
        {
            CLASS_NAME = "MainFormPresenter";
            m_objMainFormView = p_objMainForm;
            m_IsDemoVersion = p_IsDemoVersion;
            m_objBatchOSTManager = new BatchOSTManager(m_objMainFormView, m_IsDemoVersion);
        }
        public MainFormPresenter(AddFileForm p_objAddFile)
        {
            CLASS_NAME = "MainFormPresenter";
        }

        public MainFormPresenter()
        {
            CLASS_NAME = "MainFormPresenter";
        }
        /// <summary>
        /// This function is used to add file in link.
        /// </summary>
        /// <param name="p_strFilePath"> it is File Location.</param>
        public void AddFile(String p_strFilePath)
        {
            String strProcName = "AddFile";
            // Counts rows whose path matches p_strFilePath; it stays 0 when the path is new.
            int i = 0;
            try
            {

                #region add file to list
                if (!String.IsNullOrEmpty(p_strFilePath))
                {

                    System.IO.FileInfo _objFileInfo = new System.IO.FileInfo(p_strFilePath);
                    // Reading Length throws if the file does not exist. The outer catch then logs
                    // the error and no row is added.
                    long fileSize = _objFileInfo.Length;

                    if (m_objMainFormView.dataGridView_Display.RowCount > 0)
                    {
                      

                        // Stops at the first match, since one match is enough to reject the file.
                        foreach (DataGridViewRow row in m_objMainFormView.dataGridView_Display.Rows)
                        {
                            try
                            {
                                // A row whose column 1 value is null makes ToString throw. The
                                // empty catch skips that row and carries on comparing.
                                if (row.Cells[1].Value.ToString() == p_strFilePath)
                                {
                                    i++;
                                    break;
                                }
                            }
                            catch (Exception) { }
                        }
                      

                        if (i == 0)
                        {
                            // The size column is the byte count divided by 1024 with integer
                            // division. For example, 1,500,000 bytes is stored as 1464.
                            m_objMainFormView.dataGridView_Display.Rows.Add(RalvoVik.Properties.Resources.Outlook_16,p_strFilePath,fileSize/1024);
                        }
                        else
                        {
                            fileAlredyAdded = true;
                        }
                    }
                    else
                    {
                        m_objMainFormView.dataGridView_Display.Rows.Add(RalvoVik.Properties.Resources.Outlook_16,p_strFilePath,fileSize/1024);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strProcName, ex);
            }

        }

        /// <summary>
        /// This function is used to add PST files in link which are there in selected folder.
        /// </summary>
        /// <param name="p_strFolderPath"> it is Folder location.</param>
        public void AddFolder(String p_strFolderPath)
        {
            String strProcName = "AddFolder";
            // Reset for each file in the loop, so a match on one file does not block the next.
            int i = 0;
            try
            {

                // The list holds .pst files from the folder and all of its subfolders. An empty
                // result, including one caused by an unreadable folder, shows the warning and
                // returns without changing the grid.
                List<FileInfo> _objFiles = IterateFolder(p_strFolderPath);
                if (_objFiles.Count == 0)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "The Current folder does not content any PST file (s)", Choice.Ok, IconType.Warning);
                    return;
                }
               
                foreach (FileInfo _objFileInfo in _objFiles)
                {
                    long fileSize;

                    i = 0;
                    fileSize = _objFileInfo.Length;

                    if (m_objMainFormView.dataGridView_Display.RowCount > 0)
                    {
                        // This scan has no break, so every row is compared. Any count above zero
                        // means the path is rejected.
                        foreach (DataGridViewRow row in m_objMainFormView.dataGridView_Display.Rows)
                        {
                            try
                            {
                                if (row.Cells[1].Value.ToString() == _objFileInfo.FullName)
                                {
                                    i++;
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error(CLASS_NAME + " ->" + strProcName, ex);
                            }
                        }

                        if (i == 0)
                        {
                            m_objMainFormView.dataGridView_Display.Rows.Add(RalvoVik.Properties.Resources.Outlook_16, _objFileInfo.FullName,fileSize/1024);
                        }
                        else
                        {
                            fileAlredyAdded = true;
                        }
                    }
                    else
                    {
                        m_objMainFormView.dataGridView_Display.Rows.Add(RalvoVik.Properties.Resources.Outlook_16, _objFileInfo.FullName,fileSize/1024);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strProcName, ex);
            }

        }

        /// <summary>
        /// This function is used to iterate folder and subfolder and selecting PST files in it.
        /// </summary>
        ///  <param name="p_FolderPath"> it is Folder location.</param>
        private List<FileInfo> IterateFolder(String p_FolderPath)
        {
            // Each recursive call builds its own list. The caller appends that list to its own, so
            // files from deeper folders come after the files of their parent folder.
            List<FileInfo> _objFilePathList = new List<FileInfo>();
            DirectoryInfo _objDirIn = null;
            try
            {
                try
                {
                    _objDirIn = new DirectoryInfo(p_FolderPath);
                    // With a three-letter extension pattern, .NET also matches longer extensions
                    // that begin with "pst". If this fails, for example because the folder is
                    // missing, it is skipped quietly, and GetDirectories below is still attempted.
                    _objFilePathList.AddRange(_objDirIn.GetFiles("*.pst"));
                }
                catch (Exception)
                {
                    
                }

                // If the DirectoryInfo could not be created, this line or GetDirectories throws.
                // The outer catch then logs it and returns whatever has been collected so far. A
                // failure in one subfolder only loses that subtree, because each recursive call
                // catches its own errors.
                foreach (DirectoryInfo subdir in _objDirIn.GetDirectories())
                {
                    _objFilePathList.AddRange(IterateFolder(subdir.FullName));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" RecieverClass - IterateFolder() : " + ex.Message);
            }
            finally
            {
                if (_objDirIn != null)
                    _objDirIn = null;
            }
            return _objFilePathList;
        }

        /// <summary>
        /// This function is used to add csv files in link which details are there in selected CSV file.
        /// </summary>
        /// <param name="f_FilePath"> it is File Location used to read csv.</param>
        public void AddCSVFile(String f_FilePath)
        {
            String strProcName = "AddCSVFile";
            // Opening the file and reading the first line happen outside the try. An unreadable or
            // missing file therefore throws to the caller instead of being logged.
            StreamReader ReadCSV = new StreamReader(f_FilePath);
            string line = ReadCSV.ReadLine();
            try
            {
                while (line != null)
                {
                    // Each whole line is treated as a file path; the text is not split on commas.
                    // Lines that do not name an existing file are skipped without notice.
                    if (File.Exists(line))
                    {
                        int i = 0;
                        System.IO.FileInfo _objFileInfo = new System.IO.FileInfo(line);
                        long fileSizeLong = _objFileInfo.Length;

                        if (m_objMainFormView.dataGridView_Display.RowCount > 0)
                        {
                            foreach (DataGridViewRow row in m_objMainFormView.dataGridView_Display.Rows)
                            {
                                try
                                {
                                    if (row.Cells[1].Value.ToString() == line)
                                    {
                                        i++;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.Error(CLASS_NAME + " ->" + strProcName, ex);
                                }
                            }
                            // Unlike AddFile and AddFolder, a duplicate here does not set
                            // fileAlredyAdded.
                            if (i == 0)
                            {
                                m_objMainFormView.dataGridView_Display.Rows.Add(RalvoVik.Properties.Resources.Outlook_16, line, fileSizeLong/1024);
                            }
                        }
                        else
                        {
                            m_objMainFormView.dataGridView_Display.Rows.Add(RalvoVik.Properties.Resources.Outlook_16, line, fileSizeLong/1024);
                        }
                        
                    }
                    line = ReadCSV.ReadLine();
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.Error("ReadCSVFile :" + Ex.Message);
            }
            finally

            {

                // Runs on both success and failure, so the reader is closed once the loop ends or
                // any exception is caught.
                ReadCSV.Close();

            }
        }

        /// <summary>
        /// This function is used to Export operation.
        /// </summary>
        /// <param name="p_ExportType"> it is export type.</param>
        /// <param name="p_NamingConvntn"> it is naming convention which are select by end user.</param>
        /// <param name="p_DestPath"> it is Destination Path.</param>
        /// <param name="p_ConventionIndex">it is convention index</param>
        public void StartExport(String p_ExportType, String p_NamingConvntn, String p_DestPath, Int32 p_ConventionIndex)
        {
            // The arguments are stored before the export starts, so the fields keep the last
            // request even if Export throws.
            m_ExportType = p_ExportType;
            m_NamingConvntn = p_NamingConvntn;
            m_DestPath = p_DestPath;
            m_CIndex = p_ConventionIndex;
            try
            {
                // Any exception from the manager's export is logged here and not passed on to the
                // caller.
                m_objBatchOSTManager.Export(p_ExportType, p_NamingConvntn, p_DestPath, m_CIndex);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->StartExport", ex);
            }

        }

        
      
        /// <summary>
        /// This call has no try/catch, so exceptions from StopProcess reach the caller.
        /// </summary>
        public void Mpresenter_StopProcess()
        {
            m_objBatchOSTManager.StopProcess();
        }
        public void CheckOutlookDetails()
        {
            try
            {
                // Errors from the Outlook check are logged and swallowed, so the caller cannot
                // tell whether it succeeded.
                m_objBatchOSTManager.CheckOutlook();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->CheckOutlookDetails", ex);
            }
        }
        # endregion
    }
}
