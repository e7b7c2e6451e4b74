/*
 * Searches one drive, or every drive, for .pst files on a BackgroundWorker and raises eFileFound
 * with the path of each one it finds. ProcessSearch stores the drive and the subfolder flag in
 * fields, shows the busy image and starts the worker. DoWork reads those fields and hands off to
 * SearchAllDrive or to the recursive SearchDrive; both loops stop early when the form's static
 * IsStop flag is set. The completion handler then resets the form, and either shows an alert or
 * enables the add button, depending on the stop state and the grid's row count. AddRow and
 * AddAllDrivesToComboBox fill a DataTable and a drive list, and they swallow any exception.
 */
using SysFramework.Tools;
using RalvoVik.View;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace RalvoVik.Presenter
{
    class AddFileWithSearchOptionPresenter
    {
        #region Initialization Section..
        /// <summary>
        /// Called with the full path of each matching file.
        /// </summary>
        internal delegate void FileFound(string p_strFilePath);
        private SearchFilesForm searchFilesForm = null;
        public string p_strDriveToSearch;
        bool m_SearchInSubFolders;
        /// <summary>
        /// Raised from inside DoWork, so handlers run on the worker thread rather than the UI
        /// thread.
        /// </summary>
        internal event FileFound eFileFound;

        internal AddFileWithSearchOptionPresenter(SearchFilesForm searchFilesForm)
        {
            this.searchFilesForm = searchFilesForm;
        }

        #region Methods
        internal void ProcessSearch(string p_DriveToSearch, bool p_SearchInSubFolders)
        {
            BackgroundWorker m_objSearchWorker = null;
            // DoWork reads these fields, so they must be set before RunWorkerAsync starts it.
            m_SearchInSubFolders = p_SearchInSubFolders;
            p_strDriveToSearch = p_DriveToSearch;

            searchFilesForm.searchfilepicimg.Visible = true;
            m_objSearchWorker = new BackgroundWorker();
            m_objSearchWorker.WorkerReportsProgress = false;
            m_objSearchWorker.DoWork += new DoWorkEventHandler(F_objSearchWorker_DoWork);
            m_objSearchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(F_objSearchWorker_RunWorkerCompleted);
            m_objSearchWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs after DoWork returns. The four outcomes are: stopped with no rows, which alerts;
        /// stopped with rows, which enables Add; finished with no rows, which reports that none
        /// were found; finished with rows, which enables Add.
        /// </summary>
        private void F_objSearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            searchFilesForm.CheckForDGVZeroItem();
            searchFilesForm.searchfilepicimg.Visible = false;
            searchFilesForm.btnSearchFiles.Text = "Search File(s)";

            if (searchFilesForm.isStop)
            {
                if (searchFilesForm.dataGridviewForSearchFiles.RowCount == 0)
                {                
                    SysUtil.ShowAlert("PrinoVex PST Compress", "Search process has been stopped.");
                }
                else
                {
                    searchFilesForm.Addfilebtn.Enabled = true;
                }
            }
            else
            {
                if (searchFilesForm.dataGridviewForSearchFiles.RowCount == 0)
                {
                     SysUtil.ShowAlert("PrinoVex PST Compress", "No PST File(s) are present on the Drive.Please select another Drive.");
                }
                else
                {
                    searchFilesForm.Addfilebtn.Enabled = true;
                }
            }
        }
        private void F_objSearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The literal "All Drive" searches every drive; an empty path makes DoWork return
            // without searching.
            if (p_strDriveToSearch.Equals("All Drive"))
            {
                SearchAllDrive();
            }

            else if (!string.IsNullOrEmpty(p_strDriveToSearch))
            {
                SearchDrive(p_strDriveToSearch);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Expects the table to have "Select All", "File Name", "File Path" and "File Size(MB)"
        /// columns. If the file can't be read or a column is missing, no row is added.
        /// </summary>
        internal void AddRow(ref DataTable p_objData, string p_strFilePath)
        {
            DataRow m_objRow = null;
            FileInfo m_objFileInfo = null;

            try
            {
                m_objFileInfo = new FileInfo(p_strFilePath);
                m_objRow = p_objData.NewRow();

                m_objRow["Select All"] = false;
                m_objRow["File Name"] = m_objFileInfo.Name;
                m_objRow["File Path"] = p_strFilePath;
                // Integer division truncates. For example, 5,767,168 bytes gives 5632 KB and then
                // "5"; any file under 1 MB shows "0".
                m_objRow["File Size(MB)"] = ((m_objFileInfo.Length / 1024) / 1024).ToString();
                p_objData.Rows.Add(m_objRow);
            }
            catch (Exception)
            {
            }
        }
        

        public void AddAllDrivesToComboBox(ref ComboBox comboBoxAllDriveLst)
        {
            DriveInfo[] allDrives = null;

            try
            {
                allDrives = DriveInfo.GetDrives();
                foreach (DriveInfo d in allDrives)
                {
                    comboBoxAllDriveLst.Items.Add(d.Name);
                }

                // Selects the first drive. If there are no drives this throws, the exception is
                // caught and the box stays empty.
                comboBoxAllDriveLst.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        private void SearchAllDrive()
        {
            DriveInfo[] m_objAllDrives = null;
            try
            {
                m_objAllDrives = DriveInfo.GetDrives();
                foreach (DriveInfo objDrive in m_objAllDrives)
                    SearchDrive(objDrive.Name);
            }
            catch (Exception)
            {
            }
        }

        private void SearchDrive(string p_strDriveToSearch)
        {
            string[] m_objDirs = null;
            string[] m_arrFiles = null;
            string m_strDriveToSearch = p_strDriveToSearch;
             
            try
            {
                FileAttributes m_objAttr = File.GetAttributes(m_strDriveToSearch);

                // The comparison is against the whole attribute value, so only a path whose
                // attributes equal System alone skips the listing.
                if (m_objAttr != FileAttributes.System)
                {
                    m_arrFiles = Directory.GetFiles(m_strDriveToSearch);
                }

                m_objAttr = File.GetAttributes(m_strDriveToSearch);
                if (m_objAttr != FileAttributes.System)
                {
                    m_objDirs = Directory.GetDirectories(m_strDriveToSearch);
                }
                // IsStop is checked before each file, so a stop takes effect within one iteration.
                foreach (string m_strFile in m_arrFiles)
                {
                    if (SearchFilesForm.IsStop)
                    {
                        break;
                    }

                    m_objAttr = File.GetAttributes(m_strFile);
                    if (m_objAttr != FileAttributes.System)
                    {
                        // The extension is lowercased first, so "Mail.PST" and "mail.pst" both
                        // match.
                        if (Path.GetExtension(m_strFile).ToLower().Equals(".pst"))
                        {
                            if (!String.IsNullOrEmpty(m_strFile))
                            {
                                if (eFileFound != null)
                                {
                                    eFileFound(m_strFile);
                                }
                            }
                        }
                    }
                }

                // Recursion is depth-first, so each subfolder is searched completely before its
                // next sibling.
                if (m_SearchInSubFolders && !m_strDriveToSearch.Equals("All Drive"))
                {
                    if ((m_objDirs != null) && (m_objDirs.Length > 0))
                    {
                        foreach (string m_strDir in m_objDirs)
                        {
                            if (SearchFilesForm.IsStop)
                            {
                                break;
                            }

                            m_objAttr = File.GetAttributes(m_strDir);
                            // A subfolder is entered only if it is a directory with neither the
                            // System flag nor the ReparsePoint flag, so junctions and symbolic
                            // links are not followed.
                            if ((m_objAttr & FileAttributes.Directory) == FileAttributes.Directory && (m_objAttr & (FileAttributes.System | FileAttributes.ReparsePoint)) == 0)
                            {
                                SearchDrive(m_strDir);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Walks DriveInfo.GetDrives the same way SearchAllDrive does, calling SearchDrive on each
        /// drive's root.
        /// </summary>
        private void SearchDrive()
        {
            DriveInfo[] allDrives = null;
            try
            {
                allDrives = DriveInfo.GetDrives();
                foreach (DriveInfo d in allDrives)
                {
                    SearchDrive(d.Name);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion
    }
}
