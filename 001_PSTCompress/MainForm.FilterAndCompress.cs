/*
 * Runs the filter-and-compress step of the main form. The filter page's controls are copied into
 * form fields and static MessageClass settings. A BackgroundWorker then runs the batch manager's
 * MergePSTStart with the checked folder list, the item types and the date-range table. Tree checks
 * keep m_FolderList in step with the selected folders, and the date-range dialog fills dataTable.
 * When the worker ends, the completion handler reports the result, empties temporary folders and
 * releases the writer. The Stop button either stops a running job or, after completion, closes the
 * application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using TORTEZA.MailExaminerCommon;
using TORTEZA.ReaderManager;
using TORTEZA.WriterManager;
using SysFramework.Tools;
using RalvoVik.Classes;
using RalvoVik.View;

namespace RalvoVik
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Starts a compress run. It reads the filter page into shared fields and MessageClass
        /// statics, picks the report folder, switches to the Merge/Join tab and starts the
        /// background worker. The early returns leave behind whatever state was already set before
        /// them.
        /// </summary>
        private void btnNextafterFilter_Click(object sender, EventArgs e)
        {
            // Clears any stop request from an earlier run, because btnstop_Click sets this flag
            // and the batch manager reads it while working.
            m_objMainFormPresenter.m_objBatchOSTManager.isStopbtnCheck = false;
            f_tabSelectFilter = false;
            f_tabSelectMergeJoin = true;
            MessageClass.IsExportPST = true;
            btn_Home.Enabled = false;
            checkItemType = new CheckItemType();
            // With the duplicate-removal option on, the current MessageClass criteria are written
            // to the log so the run records which fields were used. Each value is read with
            // ToString, so every one of them must be non-null here.
            if (m_removeDuplicateFlag)
            {
                m_objLogFile.Error("================Filter Applied=============== ");
                m_objLogFile.Error("================Mail============== ");
                m_objLogFile.Error("To :" + MessageClass.Mail_To.ToString());
                m_objLogFile.Error("Subject :" + MessageClass.Mail_Subject.ToString());
                m_objLogFile.Error("Body :" + MessageClass.Mail_body.ToString());
                m_objLogFile.Error("From :" + MessageClass.Mail_From.ToString());
                m_objLogFile.Error("Cc :" + MessageClass.Mail_CC.ToString());
                m_objLogFile.Error("Bcc :" + MessageClass.Mail_BCC.ToString());
                m_objLogFile.Error("Attachment :" + MessageClass.Mail_Attachment.ToString());
                m_objLogFile.Error("Internet Message Id :" + MessageClass.Mail_InternetMsgId.ToString());
                m_objLogFile.Error("Sent Date :" + MessageClass.Mail_SendDateTime.ToString());

                m_objLogFile.Error("================Contact============== ");
                m_objLogFile.Error("Full Name :" + MessageClass.Contact_FullName.ToString());
                m_objLogFile.Error("Mail Address :" + MessageClass.Contact_MailAddress.ToString());
                m_objLogFile.Error("Mobile No :" + MessageClass.Contact_MobileNo.ToString());
                m_objLogFile.Error("Job Title :" + MessageClass.Contact_JobTitles.ToString());
                m_objLogFile.Error("Category :" + MessageClass.Contact_Category.ToString());
                m_objLogFile.Error("Company :" + MessageClass.Contact_Company.ToString());
                m_objLogFile.Error("Birthday :" + MessageClass.Contact_BirthDay.ToString());

                m_objLogFile.Error("================Calendar============== ");
            }


            if (m_IsDemoVersion)
            {
                SysUtil.ShowAlert(MessageClass.strAppTitle, "Demo version compress only first 15 items of each folder of PST Files.", Choice.OK, IconType.Information);
            }

            // Each filter checkbox maps onto its own f_Attachment flag. The item types themselves
            // are all switched on below whatever is checked, so these flags are what carry the
            // user's choice.
            if (chbMailFilter.Checked)
            {
                f_AttachmentMail = true;
            }
            else
            {
                f_AttachmentMail = false;
            }

            if (ckbCalFilter.Checked)
            {
                f_AttachmentCal = true;
            }
            else
            {
                f_AttachmentCal = false;
            }

            if (chbTaskFilter.Checked)
            {
                f_AttachmentTask = true;
            }
            else
            {
                f_AttachmentTask = false;
            }

            if (chbContactsFilter.Checked)
            {
                f_AttachmentCon = true;
            }
            else
            {
                f_AttachmentCon = false;
            }



            if (chbJournalFilter.Checked)
            {
                f_AttachmentJrnl = true;
            }
            else
            {
                f_AttachmentJrnl = false;
            }

            // Every item type is enabled unconditionally. This checkItemType object is the one
            // passed to MergePSTStart in F_objBGWork_DoWork.
            checkItemType.bCkhMail = true;

            checkItemType.bCkhCalendar = true;

            checkItemType.bCkhTask = true;

            checkItemType.bCkhNote = true;

            checkItemType.bCkhContact = true;

            checkItemType.bCkhDistList = true;

            checkItemType.bCkhJournal = true;

            // m_filterType is true as soon as any one of the five filter boxes is checked. When it
            // is false, isSameFile is set further down.
            if (chbMailFilter.Checked || ckbCalFilter.Checked || chbTaskFilter.Checked || chbContactsFilter.Checked || chbJournalFilter.Checked)
            {
                m_filterType = true;
            }
            else
            {
                m_filterType = false;
            }

            m_bProcessFlag = true;

            // The size entered for splitting is turned into bytes. For example, 50 with "MB" gives
            // 50*1024*1024 = 52,428,800, and 2 with "GB" gives 2,147,483,648. The cast to long
            // before multiplying keeps the GB case from overflowing an int.
            if (sysSplitPSTChkb.Checked)
            {
                if (string.IsNullOrEmpty(numericUpDown1.Text))
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Please select Attachment size to continue.", Choice.OK, IconType.Information);
                    return;
                }
                MessageClass.ExtractAttachmentUpTo = true;
                if (cmbSelectMbGb.SelectedItem.ToString() == "MB")
                {
                    MessageClass.AttachmentSizeInMb = ((long)numericUpDown1.Value) * 1024 * 1024;
                }
                else
                {
                    MessageClass.AttachmentSizeInMb = ((long)numericUpDown1.Value) * 1024 * 1024 * 1024;
                }
            }
            // Both branches store the extension text and the include/exclude choice. Only
            // MessageClass.FileType records whether that extension filter is actually active.
            if (chkbxIncludeExcludeOption.Checked)
            {
                MessageClass.FileType = true;
                MessageClass.filesExtensionString = txtbxIncludeExclude.Text;
                if (rbtnInclude.Checked)
                {
                    MessageClass.include = true;
                    MessageClass.exclude = false;
                }
                else
                {
                    MessageClass.include = false;
                    MessageClass.exclude = true;
                }
            }
            else
            {
                MessageClass.FileType = false;
                MessageClass.filesExtensionString = txtbxIncludeExclude.Text;
                if (rbtnInclude.Checked)
                {
                    MessageClass.include = true;
                    MessageClass.exclude = false;
                }
                else
                {
                    MessageClass.include = false;
                    MessageClass.exclude = true;
                }
            }

            if(sysSplitPSTChkb.Checked)
            {
                if (string.IsNullOrEmpty(numericUpDown1.Text))
                {
                     SysUtil.ShowAlert(MessageClass.strAppName, "Please select split pst size to continue.", Choice.OK, IconType.Information);
                     return;
                }
            }

            // The report folder is the folder of the chosen existing PST when one was picked in
            // btnchnageExistingFile_Click. Otherwise it falls back to m_DestinationPath.
            if (string.IsNullOrEmpty(m_destinationDirPath))
            {
                exportDestLinklbl.Text = m_DestinationPath;
                m_ReportDestPath = m_DestinationPath;
            }
            else
            {
                exportDestLinklbl.Text = m_destinationDirPath;
                m_ReportDestPath = m_destinationDirPath;
            }

            // In profile mode the report goes to Desktop\OutlookProfile\<profile name>, which is
            // created if needed. This replaces the folder chosen just above.
            if (m_MergeInOutlookProfile && !string.IsNullOrEmpty(m_OutlookProfName))
            {
                string compressPstReport = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                compressPstReport = compressPstReport + "\\OutlookProfile\\" + m_OutlookProfName;
                if (!Directory.Exists(compressPstReport))
                {
                    Directory.CreateDirectory(compressPstReport);
                }
                exportDestLinklbl.Text = compressPstReport;
                m_ReportDestPath = compressPstReport;
            }
            // The include/exclude box still holds its hint text or nothing. This exit puts back
            // the tab flags, the Home button and m_bProcessFlag that were changed earlier in this
            // method.
            if (chkbxIncludeExcludeOption.Checked)
            {
                if (txtbxIncludeExclude.Text.Equals("( For Example txt,doc,pdf )") || txtbxIncludeExclude.Text.Equals(""))
                {
                    SysUtil.ShowAlert(RalvoVik.Classes.MessageClass.strAppName, "Please enter the file types that you want to Exclude/Include");
                    btn_Home.Enabled = true;
                    f_tabSelectFilter = true;
                    f_tabSelectMergeJoin = false;
                    m_bProcessFlag = false;
                    return;
                }
            }

            if (!m_filterType)
            {
                isSameFile = true;
            }

            //Select the 2nd TABS - Merge/Join
            tabMergeOST.SelectedTab = tbMergeJoin;
            btnstop.Text = "Stop";


            // A new worker is created for each run. DoWork runs off the UI thread, and the
            // completion handler is raised back on the thread that called RunWorkerAsync, so the
            // UI changes made there are valid.
            BackgroundWorker F_objBGWork = new BackgroundWorker();
            F_objBGWork.DoWork += new DoWorkEventHandler(F_objBGWork_DoWork);
            F_objBGWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(F_objBGWork_RunWorkerCompleted);
            F_objBGWork.RunWorkerAsync();

        }



        /// <summary>
        /// Completion handler. It finishes the progress display and turns the Stop button into
        /// Close, which btnstop_Click tests through processCompleted. It then shows the error or
        /// success alert and cleans up temporary data. Every failure here is swallowed, so the form
        /// always stays usable.
        /// </summary>
        private void F_objBGWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // isStopF is set by btnstop_Click. It keeps both the "Completed" label and the
                // success alert from appearing after a user stop.
                if (!isStopF)
                {
                    lblProgressbar.Text = "Completed";
                }

                btn_Home.Enabled = true;
                try
                {
                    if (progressBarMeregJoin.Value != 100)
                    {
                        progressBarMeregJoin.Value = 100;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    btnstop.Text = "Close";
                }
                catch (Exception ec)
                {
                }
                processCompleted = true;

                // Any exception thrown inside MergePSTStart reaches this point through e.Error,
                // because BackgroundWorker catches it on the worker thread.
                if (e.Error != null)
                {
                    m_objLogFile.Error("F_objBGWork_RunWorkerCompleted()-> :" + e.Error.Message);
                    SysUtil.ShowAlert(MessageClass.strAppName, "The PST files could not be compressed: " + e.Error.Message, Choice.OK, IconType.Error);
                }
                else if (processCompleted && !isStopF)
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, "The PST files have been compressed successfully.", Choice.OK, IconType.Information);
                }
                try
                {
                    // ProcessTempPath is handed each folder before its non-recursive
                    // Directory.Delete. That delete throws if the folder is not empty, which jumps
                    // to the catch below and skips the writer release.
                    ProcessTempPath(MessageClass.TempPath);
                    if (Directory.Exists(Application.StartupPath + "\\Report"))
                    {
                        ProcessTempPath(Application.StartupPath + "\\Report");
                        Directory.Delete(Application.StartupPath + "\\Report");
                    }
                    if (Directory.Exists(Application.StartupPath + "\\Temp"))
                    {
                        ProcessTempPath(Application.StartupPath + "\\Temp");
                        Directory.Delete(Application.StartupPath + "\\Temp");
                    }
                    // Release is called on the writer object, which must be non-null whenever the
                    // manager exists. The reference is then cleared so a later run does not reuse
                    // it.
                    if (m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager != null)
                    {
                        m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager.m_IWriterObj.Release();

                        Console.WriteLine(m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager.m_IWriterObj);

                        if (m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager.m_IWriterObj != null)
                        {
                            m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager.m_IWriterObj = null;
                        }
                    }
                }
                catch (Exception er)
                {
                }
                processCompleted = true;
            }
            catch (Exception er)
            {

            }
        }

        /// <summary>
        /// Hands the path to the writer manager's ProcessTempPath. The batch manager's
        /// m_objWriterManager must already be set, because it is dereferenced without a check.
        /// </summary>
        internal void ProcessTempPath(string p_strTempPath)
        {
            m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager.ProcessTempPath(p_strTempPath);
        }

        /// <summary>
        /// Runs on the worker thread and blocks until MergePSTStart returns. It passes the checked
        /// folders, the merge/join option, the manager's folder path, the item-type switches and
        /// the date-range table built by DateRange_EventAddDateRange.
        /// </summary>
        private void F_objBGWork_DoWork(object sender, DoWorkEventArgs e)
        {
            m_bProcessFlagStart = true;
            m_objMainFormPresenter.m_objBatchOSTManager.MergePSTStart(m_FolderList, mergejoinoption, m_objMainFormPresenter.m_objBatchOSTManager.f_folderPath, checkItemType, dataTable);
            return;

        }


        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnAddDateRange_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    showDateRangeFilter();
                }
                catch (Exception er)
                {
                }
            }
            finally { }



        }


        /// <summary>
        /// Opens a fresh DateRange dialog modally and subscribes to its add event. Each range the
        /// user confirms arrives in DateRange_EventAddDateRange while the dialog is open.
        /// </summary>
        public void showDateRangeFilter()
        {
            Application.DoEvents();
            dateRange = new DateRange();
            dateRange.EventAddDateRange += new DateRange.addDateRange(DateRange_EventAddDateRange);
            dateRange.ShowDialog();
            Application.DoEvents();
        }


        /// <summary>
        /// Stores one confirmed range in three places: the visible grid, dataTable (columns
        /// "startdate" and "enddate"), which is what the worker receives, and the two date lists.
        /// </summary>
        private void DateRange_EventAddDateRange(DateTime startDate, DateTime endDate)
        {
            sysDataGridView1.Rows.Add(startDate, endDate);
            DataRow row = dataTable.NewRow();
            row["startdate"] = startDate;
            row["enddate"] = endDate;
            // Adding the Rows  
            dataTable.Rows.Add(row);
            startDatelist.Add(startDate);
            endDateList.Add(endDate);
            if (dateRange != null)
            {
                dateRange = null;
            }
        }



        /// <summary>
        /// Keeps m_FolderList in step with the checked tree nodes. The node's FullPath has
        /// everything up to and including the first backslash removed, so "Root\Inbox\Sub" becomes
        /// "Inbox\Sub".
        /// </summary>
        private void tveFolderList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode rootNode = getRootFolder(e.Node);
                if (e.Node.Checked)
                {
                    try
                    {
                        string fullPath = e.Node.FullPath;
                        // For a path with no backslash, IndexOf gives -1, and adding 1 makes the
                        // substring start at 0, so the whole text stays. That is how a top node
                        // named "Root" reaches the exclusion test. The Contains test stops the
                        // same path from being added twice.
                        fullPath = fullPath.Substring(fullPath.IndexOf('\\') + 1);
                        if (!m_FolderList.Contains(fullPath) && !fullPath.Equals("Root"))
                            m_FolderList.Add(fullPath);
                    }
                    catch (Exception ex)
                    {

                    }
                    // Setting a child's Checked property raises AfterCheck again for that child.
                    // The check or uncheck therefore cascades through the whole subtree, and each
                    // descendant adds or removes its own path.
                    checkTreeViewNode(e.Node, e.Node.Checked);
                }
                else
                {
                    try
                    {

                        string fullPath = e.Node.FullPath;
                        fullPath = fullPath.Substring(fullPath.IndexOf('\\') + 1);
                        m_FolderList.Remove(fullPath);
                    }
                    catch (Exception ex)
                    {
                    }
                    checkTreeViewNode(e.Node, e.Node.Checked);
                }
            }
            catch (Exception er)
            {
                m_objLogFile.Error("tveFolderList_AfterCheck :" + er.Message);
                m_objLogFile.Error("tveFolderList_AfterCheck : " + er.StackTrace);
            }
        }

        /// <summary>
        /// Copies the parent's state onto its direct children only. Deeper levels follow through
        /// the AfterCheck events that each change raises.
        /// </summary>
        private void checkTreeViewNode(System.Windows.Forms.TreeNode node, Boolean isChecked)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode childNode in node.Nodes)
                {
                    // Only children whose state differs are changed, so children already in the
                    // right state raise no extra AfterCheck.
                    if (childNode.Checked != isChecked)
                        childNode.Checked = isChecked;
                }
            }
            catch (Exception er)
            {

                m_objLogFile.Error("checkTreeViewNode :" + er.Message);
                m_objLogFile.Error("checkTreeViewNode : " + er.StackTrace);

            }
        }

        private void tveFolderList_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// An emptied size box is refilled with the lowest allowed value for the current unit: 50
        /// for MB, or 1 for GB. This matches the minimums set in
        /// CmbSelectMbGb_SelectedValueChanged.
        /// </summary>
        private void NumericUpDown1_Validated(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(numericUpDown1.Text))
                {
                    if (cmbSelectMbGb.SelectedItem.ToString() == "MB")
                        numericUpDown1.Text = "50";
                    else
                        numericUpDown1.Text = "1";
                }

            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("MainForm Class -> numericUpDown1_Validated() : " + ex.Message);
                m_objLogFile.Error(" MainForm Class ->  : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Changing the unit resets the size range and value. The MB maximum is the GB limit times
        /// 1024, so a limit of N GB allows at most N*1024 MB. Both units therefore cap at the same
        /// size.
        /// </summary>
        private void CmbSelectMbGb_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbSelectMbGb.SelectedItem.ToString() == "MB")
            {
                numericUpDown1.Minimum = 50;
                numericUpDown1.Maximum = MessageClass.Max_sizeSupportedByOutlook * 1024;
                numericUpDown1.Value = 50;
            }
            else
            {
                numericUpDown1.Minimum = 1;
                numericUpDown1.Maximum = MessageClass.Max_sizeSupportedByOutlook;
                numericUpDown1.Value = 1;
            }
        }

        private void sysChbExcludeDeleted_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void sysChbExcludeChunksFolder_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each selected grid row is removed, and every dataTable row with the same start and end
        /// dates is deleted. If the same range was added twice, one selected row removes all of its
        /// table copies. Iterating over Select() walks a separate array, so deleting rows does not
        /// disturb the loop.
        /// </summary>
        private void btnRemoveDateRange_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow delRow in sysDataGridView1.SelectedRows)
                {
                    sysDataGridView1.Rows.RemoveAt(delRow.Index);
                    DateTime deletedStartDate = (DateTime)delRow.Cells[0].Value;
                    DateTime deletedEndDate = (DateTime)delRow.Cells[1].Value;
                    foreach (DataRow row in dataTable.Select())
                    {
                        if (row["startdate"].Equals(deletedStartDate) && row["enddate"].Equals(deletedEndDate))
                        {
                            row.Delete();
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Takes the first file from the dialog as the existing target PST and keeps its folder for
        /// the report path. It then opens and immediately disposes the file with
        /// PersonalStorage.FromFile, purely to check that the file can be read.
        /// </summary>
        private void btnchnageExistingFile_Click(object sender, EventArgs e)
        {
            btnselectNext.Enabled = true;
            OpenFileDialog openfileDialogspecificfile = new OpenFileDialog();
            openfileDialogspecificfile.Filter = "PST Files (*.pst)|*.PST";



            if (openfileDialogspecificfile.ShowDialog() == DialogResult.OK)
            {

                String[] files = openfileDialogspecificfile.FileNames;
                txbDestExistingpst.Text = files[0];
                m_DestinationPath = txbDestExistingpst.Text;
                FileInfo fn = new FileInfo(txbDestExistingpst.Text);
                m_destinationDirPath = fn.DirectoryName;

            }
            // This check also runs when the dialog is cancelled, and then it tests whatever
            // m_DestinationPath already held.
            try
            {
                m_ObjPersonalStorage = PersonalStorage.FromFile(m_DestinationPath);
                m_ObjPersonalStorage.Dispose();
            }
            catch (Exception ex)
            {
                // The library's failure is told apart by matching text in the exception message.
                // Every failure clears the text box, but m_DestinationPath stays unchanged.
                if (ex.Message.Contains("The process cannot access the file"))
                {
                    txbDestExistingpst.Text = "";
                    SysUtil.ShowAlert("PrinoVex PST Compress", "The selected file is in use by another process. Please close the file and try again.", Choice.OK, IconType.Error);
                }
                else if (ex.Message.Contains("The file is not in PST format"))
                {
                    txbDestExistingpst.Text = "";
                    SysUtil.ShowAlert("PrinoVex PST Compress", "The selected PST file is corrupted. Please select valid PST file.", Choice.OK, IconType.Error);
                }
                else if (ex.Message.Contains("Header CRC is not valid !"))
                {
                    txbDestExistingpst.Text = "";
                    SysUtil.ShowAlert("PrinoVex PST Compress", "Header CRC is not valid . Please select valid PST file.", Choice.OK, IconType.Error);
                }
                else
                {
                    txbDestExistingpst.Text = "";
                    SysUtil.ShowAlert("PrinoVex PST Compress", "Please select PST file.", Choice.OK, IconType.Error);
                }
            }

        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked as well, so that case is ignored.
        /// Merging into a new PST needs at least two source rows. The new file's location defaults
        /// to the Desktop.
        /// </summary>
        private void rdobtnMergePst_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            if (dataGridView_Display.RowCount < 2)
            {
                SysUtil.ShowAlert(MessageClass.strAppTitle, "Please Go back and add more than 1 file(s) to use the option.", Choice.OK, IconType.Information);
            }
            else
            {
                btnselectNext.Enabled = true;
                txtdestMergeNew.Visible = true;
                String path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                txtdestMergeNew.Text = path;
                dest = path;
                btnDestNewPSTPath.Visible = true;
                txbDestExistingpst.Visible = false;
                txbDestExistingpst.Text = "";
                btnchnageExistingFile.Visible = false;
                combOutlookProfile.Visible = false;
                lblWithDefltOutlookProf.Visible = false;
                linkLblMSOutlook.Enabled = true;
                m_MergeInOutlookProfile = false;
            }

        }

        /// <summary>
        /// Shows the controls for choosing an existing PST and turns off profile mode. The path
        /// itself is set later in btnchnageExistingFile_Click.
        /// </summary>
        private void rdobtnMergeExistingPst_CheckedChanged(object sender, EventArgs e)
        {
            combOutlookProfile.Visible = false;
            txtdestMergeNew.Visible = false;
            txtdestMergeNew.Text = "";
            btnDestNewPSTPath.Visible = false;
            txbDestExistingpst.Visible = true;
            btnchnageExistingFile.Visible = true;
            lblWithDefltOutlookProf.Visible = false;
            lblMsOutlookProf.Enabled = true;
            m_MergeInOutlookProfile = false;
        }

        /// <summary>
        /// Profile mode. m_MergeInOutlookProfile is what btnNextafterFilter_Click tests to send the
        /// report to the profile folder on the Desktop.
        /// </summary>
        private void rdobtnMergeOF_CheckedChanged(object sender, EventArgs e)
        {
            btnselectNext.Enabled = true;
            withoutlook = true;
            txtdestMergeNew.Visible = false;
            txtdestMergeNew.Text = "";
            btnDestNewPSTPath.Visible = false;
            txbDestExistingpst.Visible = false;
            txbDestExistingpst.Text = "";
            btnchnageExistingFile.Visible = false;
            combOutlookProfile.Visible = true;
            lblWithDefltOutlookProf.Visible = true;
            linkLblMSOutlook.Enabled = true;
            m_MergeInOutlookProfile = true;

        }

        /// <summary>
        /// The button has two roles. Once processCompleted is true it acts as Close and ends the
        /// application. During a run it stops the job, saves the reports collected so far and marks
        /// the rows as stopped. The stop flag is set before either confirmation, including when the
        /// user answers No.
        /// </summary>
        private void btnstop_Click(object sender, EventArgs e)
        {
            m_objMainFormPresenter.m_objBatchOSTManager.isStopbtnCheck = true;
            try
            {
                if (processCompleted)
                {
                    if (SysUtil.ShowAlert(MessageClass.strAppName, "Are you sure you want to close the application ?", Choice.YesNo, IconType.Question) == DialogResult.No)
                    {

                        return;
                    }


                    //Kill all running process.
                    string processName = Assembly.GetExecutingAssembly().GetName().Name;

                    // Kills every running process whose name begins with the executing assembly's
                    // name. When the executable carries that name, this includes the application
                    // itself.
                    foreach (Process mailForensicApp in Process.GetProcesses())
                    {
                        if (mailForensicApp.ProcessName.StartsWith(processName))
                        {
                            mailForensicApp.Kill();
                        }
                    }
                }
                else
                {
                    if (SysUtil.ShowAlert(MessageClass.strAppName, "Are you sure that you want to stop the process ?", Choice.YesNo, IconType.Question) == DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        // isStopF keeps the completion handler from showing success, and
                        // StopProcess asks the batch manager to end the run. ProcessCounter goes
                        // up once per row here, so only the row whose position brings it to
                        // Count-1 is marked inside this loop.
                        isStopF = true;
                        m_objMainFormPresenter.m_objBatchOSTManager.StopProcess();

                        IsStopCliked = true;

                        foreach (DataGridViewRow Row in dataGridView_ExportDisplyReport.Rows)
                        {
                            if (dataGridView_ExportDisplyReport.Rows.Count - 1 == ProcessCounter)
                            {
                                Row.Cells["Column_Statuss"].Value = "Stopped";
                                System.Windows.Forms.Application.DoEvents();
                            }
                            ProcessCounter++;
                        }
                    }
                }



                try
                {

                    if (progressBar_ExportReport.Value != 100)
                    {
                        progressBar_ExportReport.Value = 100;
                        System.Windows.Forms.Application.DoEvents();
                    }

                    lblProgressbar.Text = "Stopped";

                    // Each report object that exists is saved through m_obj_report, so partial
                    // results survive a stop. The writer is then released and the destination path
                    // cleared, so the next run needs a new target.
                    if (m_objMainFormPresenter.m_objBatchOSTManager != null)
                    {

                        if (m_objMainFormPresenter.m_objBatchOSTManager.ExportReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.ExportReport);

                        if (m_objMainFormPresenter.m_objBatchOSTManager.FailedReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.FailedReport);

                        if (m_objMainFormPresenter.m_objBatchOSTManager.LongPathReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.LongPathReport);

                        if (m_objMainFormPresenter.m_objBatchOSTManager.AttachmentReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.AttachmentReport);

                        if (m_objMainFormPresenter.m_objBatchOSTManager.DuplicateItemsReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.DuplicateItemsReport);

                        if (m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager != null)
                        {
                            m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager.m_IWriterObj.Release();
                        }

                        m_DestinationPath = "";
                        txbDestExistingpst.Text = "";
                        txbDestExistingpst.Text = "";
                    }
                }
                catch (System.Exception ex)
                {
                    m_objLogFile.Error("btnstop_Click()-> :" + ex.Message);
                }


                // Marks every report row as "Stopped". DoEvents after each row lets the grid
                // repaint while this handler is still running.
                foreach (DataGridViewRow Row in dataGridView_ExportDisplyReport.Rows)
                {

                    Row.Cells["Column_Statuss"].Value = "Stopped";
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception ff)
            {
                m_objLogFile.Error("btnstop_Click()-> :" + ff.Message);
            }


        }

        private void comboBox_SplitSize_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The size box and unit list can only be used while splitting is on.
        /// btnNextafterFilter_Click reads them only in that case.
        /// </summary>
        private void sysSplitPSTChkb_CheckedChanged(object sender, EventArgs e)
        {
            if (sysSplitPSTChkb.Checked)
            {
                numericUpDown1.Enabled = true;
                cmbSelectMbGb.Enabled = true;
            }
            else
            {
                numericUpDown1.Enabled = false;
                cmbSelectMbGb.Enabled = false;

            }
        }

        private void cmbSelectMbGb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the report folder shown in the link through the shell. Any failure to open it is
        /// ignored.
        /// </summary>
        private void exportDestLinklbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(exportDestLinklbl.Text);
            }
            catch (Exception ec)
            {

            }
        }

        /// <summary>
        /// Shows the drive-search dialog modally, and its event adds the chosen files. Afterwards
        /// the remove buttons follow the row count, and the merge button is disabled when the list
        /// is empty but is not re-enabled here.
        /// </summary>
        private void btnSearchFileInDrive_Click(object sender, EventArgs e)
        {
            try
            {
                SearchFilesForm searchFilesFileForm = new SearchFilesForm();
                searchFilesFileForm.EventAddDataTableLstOfFiles += new SearchFilesForm.AddDataTableLstOfFiles(SearchFilesForm_EventAddDataTableLstOfFiles);
                searchFilesFileForm.ShowDialog();

            }
            catch (Exception er)
            {

            }
            if(dataGridView_Display.RowCount == 0)
            {
                button_Remove.Enabled = false;
                button_RemoveAll.Enabled = false;
                btn_MergePST.Enabled = false;
            }
            else
            {
                button_Remove.Enabled = true;
                button_RemoveAll.Enabled = true;
            }
        }



        /// <summary>
        /// Adds each row whose first column is true and whose third column holds a path. The
        /// presenter sets fileAlredyAdded when it skips a duplicate, and the flag is cleared after
        /// the alert so the next batch starts fresh.
        /// </summary>
        private void SearchFilesForm_EventAddDataTableLstOfFiles(DataTable dataTable)
        {
            DataTable dt = dataTable;
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[0].Equals(true) && !string.IsNullOrEmpty(dr[2].ToString()))
                    {
                        m_objMainFormPresenter.AddFile(dr[2].ToString());
                    }
                }

                if (m_objMainFormPresenter.fileAlredyAdded)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Files are already exist in the list. Duplicate files will be skipped.", Choice.OK, IconType.Information);
                    m_objMainFormPresenter.fileAlredyAdded = false;
                }
            }
            catch (Exception er)
            {

            }
        }

        private void chkboxUseOutlookMode_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a help page about data file size limits in the default browser. Any failure to
        /// launch it is ignored.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://support.example/outlook/how-to-increase-data-file-size-limit.html");
            }
            catch (Exception er)
            {

            }
        }
    }
}
