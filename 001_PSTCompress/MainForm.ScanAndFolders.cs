/*
 * Event handlers and helpers for the main form, which runs as a tabbed wizard: adding files or
 * folders, choosing a destination and options, scanning in the background, and stopping. The
 * handlers share form fields such as m_bProcessFlagStart, m_folderprocess, FlowDone, m_filterType
 * and the f_tabSelect* flags, and tabControl1_Selecting reads them to decide whether a tab change
 * is cancelled. btnNext_Click stops any running scan, sets the desktop as the default destination
 * and starts a BackgroundWorker that runs the batch manager's MergeJoin; its completion handler
 * clears m_folderprocess and reports any error. btnselectNext_Click then checks the destination
 * and moves on to the filter tab. The work itself is handed to m_objMainFormPresenter and its
 * batch manager, and most handlers swallow exceptions so a failing step simply ends the handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using RalvoVik.Presenter;
using SysFramework;
using SysFramework.Tools;
using SysStartUpHelper;
using RalvoVik.Classes;
using MessageClass = RalvoVik.Classes.MessageClass;
using System.Diagnostics;
using System.Configuration;

namespace RalvoVik
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Swaps which editor fills the first control named "panel2" inside m_MD5_PropertiesObj:
        /// groupBox1 when remove-attachments is chosen, objContFiled when merge-contact is chosen.
        /// Each branch removes the other control before adding its own, so only one docks to Fill
        /// at a time.
        /// </summary>
        private void SetFilterScreen()
        {
            // If no "panel2" is found, panels[0] throws and the catch ends the method with the
            // panel unchanged.
            try
            {
                if (radioButtonRemoveAttachments.Checked)
                {
                    Control[] panels = m_MD5_PropertiesObj.Controls.Find("panel2", true);
                    panels[0].Controls.Remove(objContFiled);
                    m_MD5_PropertiesObj.groupBox1.Dock = DockStyle.Fill;
                    panels[0].Controls.Add(m_MD5_PropertiesObj.groupBox1);
                }
                else if (radioButtonMergecontact.Checked)
                {
                    Control[] panels = m_MD5_PropertiesObj.Controls.Find("panel2", true);
                    panels[0].Controls.Remove(m_MD5_PropertiesObj.groupBox1);
                    objContFiled.Dock = DockStyle.Fill;
                    panels[0].Controls.Add(objContFiled);
                }
            }
            catch (Exception)
            {
            }
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the configured SupportLink value through the shell; if that throws, the
                // catch tries again by passing the same value as an argument to a named browser
                // executable, and a second failure is ignored.
                Process.Start(ConfigurationManager.AppSettings["SupportLink"]);
            }
            catch (Exception)
            {
                try
                {
                    Process.Start("IExplore.exe", ConfigurationManager.AppSettings["SupportLink"]);
                }
                catch (Exception)
                {
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }//btnCancel

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The branches are checked in order and only the first match runs. Branches that set
            // e.Cancel stop the tab change. Branches that assign the same tab leave e.Cancel
            // false, so the change goes ahead. Example: on the merge tab with zero grid rows and
            // m_bProcessFlagStart false, the first branch cancels.
            if ((tabMergeOST.SelectedTab == tpMerge) && (dataGridView_Display.RowCount < 1) && !m_bProcessFlagStart)
            {
                e.Cancel = true;
            }
            else if ((tabMergeOST.SelectedTab == tpMerge) && (dataGridView_Display.RowCount >= 2) && !m_bProcessFlagStart)
            {
                tabMergeOST.SelectedTab = tpMerge;
            }
            else if ((tabMergeOST.SelectedTab == tbFilter) && (txtdestMergeNew.Text == "") && (txbDestExistingpst.Text == "") && combOutlookProfile.Text == "" && !m_bProcessFlagStart)
            {
                e.Cancel = true;
            }
            else if (tabMergeOST.SelectedTab == tbMergeJoin && m_filterType == false && !m_bProcessFlagStart && isSameFile == true)
            {
                tabMergeOST.SelectedTab = tbMergeJoin;
            }
            else if (tabMergeOST.SelectedTab == tbMergeJoin && m_filterType == false && !m_bProcessFlagStart)
            {
                e.Cancel = true;
            }
            else if ((tabMergeOST.SelectedTab == tbMergeJoin) && (!m_bProcessFlag) && (!m_bProcessFlagStart))
            {
                e.Cancel = true;

            }
            else if ((tabMergeOST.SelectedTab == tbFilter) && (f_tabSelectFilter))
            {
                tabMergeOST.SelectedTab = tbFilter;
            }
            else if ((tabMergeOST.SelectedTab == tbMergeJoin) && (f_tabSelectMergeJoin))
            {
                tabMergeOST.SelectedTab = tbMergeJoin;
            }
            else if ((tabMergeOST.SelectedTab == tpAdd) && (f_tabSelectAdd) && m_bProcessFlag)
            {
                tabMergeOST.SelectedTab = tpAdd;
            }
            else if ((tabMergeOST.SelectedTab == tpMerge) && (f_tabSelectMerge))
            {
                tabMergeOST.SelectedTab = tpMerge;
            }
            else if (tabMergeOST.SelectedTab == tbMergeJoin && m_bProcessFlag && m_bProcessFlagStart)
            {
                e.Cancel = true;
            }
            else if (tabMergeOST.SelectedTab == tbMergeJoin && m_bProcessFlag)
            {
                tabMergeOST.SelectedTab = tbMergeJoin;
            }
            else if ((f_tabSelectMerge) && (tabMergeOST.SelectedTab == tbFilter))
            {
                e.Cancel = true;
            }
            else if ((f_tabSelectMerge) && (tabMergeOST.SelectedTab != tbFilter) && (tabMergeOST.SelectedTab == tpAdd) == false)
            {
                tabMergeOST.SelectedTab = tpAdd;
            }
            else if (!FlowDone)
            {
                e.Cancel = true;
            }
            else if (m_bProcessFlagStart)
            {
                e.Cancel = true;
            }
            else if (m_folderprocess)
            {
                e.Cancel = true;
            }
        }

        private void lnklbl_MergedPSTPathvalue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the folder that holds the merged file, not the file itself, because the
                // link text is cut down to its directory.
                Process.Start(Path.GetDirectoryName(lnklbl_MergedPSTPathvalue.Text));
            }
            catch (Exception)
            {
            }
        }

        private void btn_stopMerge_Click(object sender, EventArgs e)
        {
            String processName;
            Process[] MyProcesses;
            try
            {
                // The prompt depends on processCompleted, but both Yes answers go on to save the
                // reports and end the process.
                if (processCompleted)
                {
                    DialogResult objDR = SysUtil.ShowAlert("PrinoVex OST Merge", "Are you sure you want to close the application ?", Choice.YesNo, IconType.Question);
                    if (objDR == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    DialogResult objDR = SysUtil.ShowAlert("PrinoVex OST Merge", "Are you sure that you want to stop the process ?", Choice.YesNo, IconType.Question);
                    if (objDR == DialogResult.No)
                    {
                        return;
                    }
                }
                try
                {
                    // Fills the progress bar and pumps messages so the bar is drawn at 100 before
                    // the process ends.
                    if (progressBar_ExportReport.Value != 100)
                    {
                        progressBar_ExportReport.Value = 100;
                        Application.DoEvents();
                    }
                    if (m_objMainFormPresenter.m_objBatchOSTManager != null)
                    {
                        // Each report is saved only when the manager holds it. A save error is
                        // logged, and the process still ends.
                        if (m_objMainFormPresenter.m_objBatchOSTManager.ExportReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.ExportReport);
                        if (m_objMainFormPresenter.m_objBatchOSTManager.FailedReport != null)
                            m_objMainFormPresenter.m_objBatchOSTManager.m_obj_report.SaveReport(m_objMainFormPresenter.m_objBatchOSTManager.FailedReport);
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("btn_stopMerge_Click()-> :" + ex.Message);
                }

                processName = Assembly.GetExecutingAssembly().GetName().Name;

                MyProcesses = Process.GetProcesses();

                // The Id check means only the current process matches, so this loop ends the
                // application itself without going through Close.
                foreach (Process Proc in MyProcesses)
                {
                    if (Proc.ProcessName.StartsWith(processName) && Proc.Id == Process.GetCurrentProcess().Id)
                    {
                        Proc.Kill();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void prerequisiteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {

                // Deletes the record of an earlier check so a fresh record is written;
                // checkRequisition(true) runs the check whether or not the file exists.
                string PrerequisiteFilePath = Application.StartupPath + "\\Prerequisite.txt";

                if (File.Exists(PrerequisiteFilePath))
                    File.Delete(PrerequisiteFilePath);

                checkRequisition(true);
            }
            catch (Exception exp)
            {

                m_objLogFile.Error("MainForm Class -> checkPrerequisiteToolStripMenuItem_Click() :: " + exp.Message);
                m_objLogFile.Error("Stack Strace :: " + exp.StackTrace);
            }
        }

        //-----------------------------------------------------------------------------------
        //Purpose : checks what the program needs, shows it and records the check in Prerequisite.txt
        //Param   : p_fromMenu - true when asked from the Help menu; the first start skips a recorded check
        //-----------------------------------------------------------------------------------
        internal void checkRequisition(bool p_fromMenu)
        {
            string PrerequisiteFilePath = Application.StartupPath + "\\Prerequisite.txt";
            // At start-up (p_fromMenu false) an existing Prerequisite.txt means a check was
            // already recorded, so nothing is shown.
            if (!p_fromMenu && File.Exists(PrerequisiteFilePath))
                return;

            int outlookVersion = m_objMainFormPresenter.m_objBatchOSTManager.m_objWriterManager.GetOutlookVersion();
            // A version of 1000 from GetOutlookVersion is reported as not installed; any other
            // value is shown as the version number.
            string result = ".NET Framework 4.8 : Installed" + Environment.NewLine
                + "Microsoft Outlook (needed for Outlook mode only) : " + (outlookVersion == 1000 ? "Not installed" : "Outlook " + outlookVersion);
            // Writes the current time followed by the result lines, which is the record the early
            // return above looks for.
            File.WriteAllText(PrerequisiteFilePath, DateTime.Now + Environment.NewLine + result);
            SysUtil.ShowAlert(MessageClass.strAppTitle, "Prerequisite check" + Environment.NewLine + result, Choice.OK, IconType.Information);
        }

        private void comboBox_SplitSize_SelectedValueChanged(object sender, EventArgs e)
        {

            // Minimum and Maximum are set before Value so the new default falls inside the new
            // range. With MB chosen, the upper limit is the supported maximum times 1024; for
            // example, a maximum of 20 gives 50 to 20480 MB. Otherwise it is 1 to 20, starting at
            // 1.
            if (comboBox_SplitSize.SelectedItem.ToString() == "MB")
            {

                DomainUpDown_Size.Minimum = 50;
                DomainUpDown_Size.Maximum = (MessageClass.Max_sizeSupportedByOutlook * 1024L);
                DomainUpDown_Size.Value = new decimal(50);

            }
            else
            {

                DomainUpDown_Size.Minimum = 1;
                DomainUpDown_Size.Maximum = MessageClass.Max_sizeSupportedByOutlook;
                DomainUpDown_Size.Value = 1;

            }
        }


        private void ToolStripMenuItem_AddFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            try
            {

                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.ShowNewFolderButton = false;
                // The dialog result is not checked. A fresh dialog has an empty SelectedPath, so
                // cancelling adds nothing because of the empty-path test below.
                folderBrowserDialog.ShowDialog();
                if (!String.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                {
                    m_objMainFormPresenter.AddFolder(folderBrowserDialog.SelectedPath);
                }
                // The grid buttons are only enabled here when rows exist; an empty grid leaves
                // their state unchanged.
                if (dataGridView_Display.RowCount > 0)
                {
                    btn_Browse.Enabled = true;
                    button_Remove.Enabled = true;
                    button_RemoveAll.Enabled = true;
                    btn_MergePST.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys.ToString lists the key before the modifier, so Alt+M gives "M, Alt" and clicks
            // Remove, and Alt+L gives "L, Alt" and clicks Remove All. The key is still passed to
            // the base class, so it is not marked as handled here.
            switch (keyData.ToString())
            {
                case "M, Alt":
                    button_Remove.PerformClick();
                    break;
                case "L, Alt":
                    button_RemoveAll.PerformClick();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void lnklbl_ReportPathvalue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens whatever path the report link shows through the shell. The handler below
                // does the same for the same label.
                Process.Start(lnklbl_ReportPathvalue.Text);
            }
            catch (Exception)
            {
            }
        }

        private void lnklbl_ReportPathvalue_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(lnklbl_ReportPathvalue.Text);
            }
            catch (Exception)
            {
            }
        }

        private void toolstrip_displayname_Click(object sender, EventArgs e)
        {
            RalvoVik.View.Name namefrm = new RalvoVik.View.Name();
            namefrm.ShowDialog();
            // A null name from the dialog leaves the earlier m_strnwPSTUsername in place.
            if (namefrm.m_strUsername != null)
            {
                m_strnwPSTUsername = namefrm.m_strUsername;
            }

        }

        private void groupBoxAdvanceOption_Enter(object sender, EventArgs e)
        {

        }

        private void lbl_Join_Click(object sender, EventArgs e)
        {

        }
        private void btnselectNext_Click(object sender, EventArgs e)
        {
            // Marks the filter tab as allowed and the merge tab as no longer forced, which
            // tabControl1_Selecting reads when the tab changes below.
            f_tabSelectMerge = false;
            f_tabSelectFilter = true;
            // m_folderprocess is true while the background scan started by btnNext_Click is
            // running.
            if (m_folderprocess)
            {
                SysUtil.ShowAlert("PrinoVex PST Compress", " Folder still loading please do not proceed.");
            }
            else
            {

                if (radioButtonRemoveAttachments.Checked)
                {
                    // The folder-list check applies only when m_flagSelectedFolder is set; with it
                    // clear, an empty m_FolderList is accepted. Only the message wording differs
                    // between the two modes.
                    if (m_flagSelectedFolder && m_FolderList.Count == 0)
                    {
                        SysUtil.ShowAlert("PrinoVex PST Compress", "There is no Folder(s) selected. Please select Folder(s) for Merge.");
                        return;
                    }
                }
                else
                {
                    if (m_flagSelectedFolder && m_FolderList.Count == 0)
                    {
                        SysUtil.ShowAlert("PrinoVex PST Compress", "There is no Folder(s) selected. Please select Folder(s) for Join.");
                        return;
                    }
                }

                m_newpstcreate = true;
                if (!Directory.Exists(txtdestMergeNew.Text))
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, "Please enter valid destination path.");
                }
                else if (txtdestMergeNew.Text == "")
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, "Destination path should not be empty.");
                }


                else
                {
                    // Choosing a new-file destination clears m_OutlookProfName, so the later steps
                    // use the folder path rather than a profile.
                    m_DestinationPath = txtdestMergeNew.Text;
                    sysSplitPSTChkb.Enabled = true;
                    m_OutlookProfName = "";
                    if (chbExludeDelItems.Checked == true)
                    {
                        m_ExcludeDeletedItems = true;
                    }
                    else
                    {
                        m_ExcludeDeletedItems = false;
                    }
                    if (chbExcludJunksFldr.Checked == true)
                    {
                        m_ExcludeJunksFolder = true;
                    }
                    else
                    {
                        m_ExcludeJunksFolder = false;
                    }
                    // Places the example text in grey as a hint in the include/exclude box before
                    // the filter tab is shown.
                    txtbxIncludeExclude.Text = "( For Example txt,doc,pdf )";
                    txtbxIncludeExclude.ForeColor = SystemColors.GrayText;
                    tabMergeOST.SelectedTab = tbFilter;
                }
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (SysUtil.ShowAlert("PrinoVex PST Compress", "This will clear all scanned data. Do you want to go back to Home?", Choice.YesNo, IconType.Question) == DialogResult.Yes)
                {
                    ToolStripMenuItem_AddFile.Enabled = true;
                    ToolStripMenuItem_AddFolder.Enabled = true;
                    if (combOutlookProfile.Items.Count > 0)
                    {
                        combOutlookProfile.Items.Clear();
                    }

                    // Stops the file scan and clears m_folderprocess before the tab changes, so
                    // the Selecting checks do not see a load in progress.
                    stopScan();

                    // m_bProcessFlagStart is false only while the tab switches to the add tab, so
                    // tabControl1_Selecting judges this change under its not-started branches; the
                    // flag is set again right after.
                    m_bProcessFlagStart = false;
                    tabMergeOST.SelectedTab = tpAdd;
                    m_bProcessFlagStart = true;
                    f_tabSelectMerge = false;
                    f_tabSelectFilter = false;
                    RalvoVik.Classes.MessageClass.IsAdvanceScanned = false;
                }
                else
                {

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes false to the batch manager's stopScanSet; btnNext_Click calls this after stopScan
        /// and before the new scan starts.
        /// </summary>
        private void stopScanSet()
        {
            m_objMainFormPresenter.m_objBatchOSTManager.stopScanSet(false);
        }

        private void stopScan()
        {
            try
            {
                // Asks the batch manager to stop the file scan, then clears the loading flag and
                // hides the busy image. An error ends the method before those two steps.
                m_objMainFormPresenter.m_objBatchOSTManager.stopScanFile(true);
                m_folderprocess = false;
                pictureBox1.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Same flag pattern as btnBack_Click, but back to the merge tab. It also clears
            // m_filterType, which makes tabControl1_Selecting refuse the join tab unless
            // isSameFile is set.
            m_bProcessFlagStart = false;
            tabMergeOST.SelectedTab = tpMerge;
            m_bProcessFlagStart = true;
            m_filterType = false;
            f_tabSelectFilter = false;
        }

        private void sysButton1_Click(object sender, EventArgs e)
        {
            // The option form starts from the six item-type filter check boxes. It is shown
            // modally and disposed once it closes, so its event only fires while the dialog is
            // open.
            removeDuplicateform = new RalvoVik.View.RemoveDuplicateOptionForm(chbMailFilter.Checked, ckbCalFilter.Checked, chbContactsFilter.Checked, chbTaskFilter.Checked, chbJournalFilter.Checked, chbNotesFilter.Checked);
            removeDuplicateform.EventcheckChangeSkipCheckbox += new RalvoVik.View.RemoveDuplicateOptionForm.checkChangeSkipCheckbox(RemoveDuplicateform_EventcheckChangeSkipCheckbox);
            removeDuplicateform.ShowDialog();
            removeDuplicateform.Dispose();
        }

        private void RemoveDuplicateform_EventcheckChangeSkipCheckbox(bool val)
        {
            Application.DoEvents();
            try
            {
            }
            catch (Exception)
            {
            }
        }

        private void btnDestNewPSTPath_Click(object sender, EventArgs e)
        {
            try
            {
                openFolderBrowser.ShowNewFolderButton = true;
                DialogResult dr = openFolderBrowser.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    txtdestMergeNew.Text = openFolderBrowser.SelectedPath;
                    m_DestinationPath = txtdestMergeNew.Text;
                    m_destinationDirPath = "";
                    try
                    {
                        // Probes write access by creating a randomly named file with
                        // DeleteOnClose, so it is removed as soon as the using block disposes it.
                        // Any failure is treated as access denied and clears both destination
                        // values.
                        using (File.Create(m_DestinationPath + "\\" + Path.GetRandomFileName(), 1, FileOptions.DeleteOnClose)) { }
                    }
                    catch
                    {
                        SysUtil.ShowAlert(MessageClass.strAppTitle, "Access denied on selected destination.",
                             Choice.OK, IconType.Warning);

                        txtdestMergeNew.Text = "";
                        m_DestinationPath = "";
                    }
                }
                // Merge is enabled only while a destination path remains, including when the
                // dialog was cancelled with an earlier path in place.
                btn_MergePST.Enabled = !string.IsNullOrEmpty(txtdestMergeNew.Text);
            }
            catch (Exception)
            {
            }
        }

        private void sysChbSkipDuplicateItems_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Setting FlowDone and f_tabSelectMerge here is what lets tabControl1_Selecting allow
            // later tab changes.
            FlowDone = true;
            label_TreeView.Visible = true;
            f_tabSelectAdd = false;
            f_tabSelectMerge = true;
            tveFolderList.Enabled = true;
            try
            {
                try
                {
                    // Stops any earlier scan and drops the first tree root so the new scan can
                    // rebuild the folder tree; errors in this step are ignored so the rest still
                    // runs.
                    stopScan();
                    if (tveFolderList.Nodes.Count > 0)
                        tveFolderList.Nodes.RemoveAt(0);
                   
                }
                catch (Exception)
                {
                }
                stopScanSet();
                pictureBox1.Visible = true;

                ToolStripMenuItem_AddFile.Enabled = false;
                ToolStripMenuItem_AddFolder.Enabled = false;

                // The desktop becomes the default for the new-file destination and the report
                // path; m_FolderList is emptied so no folder choice from an earlier run remains.
                string deskPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                txtdestMergeNew.Text = deskPath;
                m_DestinationPath = deskPath;
                m_ReportDestPath = deskPath;
                m_FolderList.Clear();
                Application.DoEvents();
                // With no files in the grid, the menus are enabled again and no scan is started.
                if (dataGridView_Display.RowCount < 1)
                {
                    SysUtil.ShowAlert(MessageClass.strAppTitle, "Please select at least 1 PST file to proceed.", Choice.OK, IconType.Error);
                    pictureBox1.Visible = false;
                    ToolStripMenuItem_AddFile.Enabled = true;
                    ToolStripMenuItem_AddFolder.Enabled = true;
                    return;
                }

                Application.DoEvents();
                // MergeJoin runs on a worker thread so the form stays responsive; the tab switch
                // below happens at once, while the scan is still running.
                var f_objBagW = new BackgroundWorker();
                f_objBagW.DoWork += f_objBagW_DoWork;
                f_objBagW.RunWorkerCompleted += F_objBagW_RunWorkerCompleted;
                f_objBagW.RunWorkerAsync();
                if (radioButtonRemoveAttachments.Checked)
                {
                    m_bProcessFlagStart = true;
                    tabMergeOST.SelectedTab = tpMerge;
                    f_tabSelectMerge = false;
                }
                else if (radioButtonCompressAttachments.Checked)
                {
                    m_bProcessFlagStart = true;
                    tabMergeOST.SelectedTab = tpMerge;
                    f_tabSelectMerge = false;
                }
                else if (radioButtonExtractAndSaveAttachmens.Checked)
                {
                    f_tabSelectAdd = false;
                    f_tabSelectMerge = true;
                    tabMergeOST.SelectedTab = tpMerge;
                    m_bProcessFlagStart = true;
                }
                else if(rdioButtonExtractSaveAndCompressAttachments.Checked)
                {
                    m_bProcessFlagStart = true;
                    tabMergeOST.SelectedTab = tpMerge;
                    f_tabSelectMerge = false;
                }
              
                // Runs again for the extract-and-save choice, so that mode ends with
                // f_tabSelectMerge false, like the other three.
                if (radioButtonExtractAndSaveAttachmens.Checked)
                {
                    m_bProcessFlagStart = true;
                    tabMergeOST.SelectedTab = tpMerge;
                    f_tabSelectMerge = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the form's thread once MergeJoin returns or throws. It always clears the loading
        /// flag and hides the busy image. An exception from DoWork arrives in e.Error, where it is
        /// logged and shown.
        /// </summary>
        private void F_objBagW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_folderprocess = false;
            pictureBox1.Visible = false;
            if (e.Error != null)
            {
                m_objLogFile.Error("F_objBagW_RunWorkerCompleted()-> :" + e.Error.Message);
                SysUtil.ShowAlert(MessageClass.strAppName, "The PST files could not be scanned: " + e.Error.Message, Choice.OK, IconType.Error);
            }
        }

        private void f_objBagW_DoWork(object sender, DoWorkEventArgs e)
        {
            m_folderprocess = true;
            // the scan's events are marshalled to the tree, so it gets its window handle on the form's thread first
            Invoke(new MethodInvoker(delegate { IntPtr treeHandle = tveFolderList.Handle; }));
            // Any exception from MergeJoin leaves DoWork and is passed to
            // F_objBagW_RunWorkerCompleted through e.Error.
            m_objMainFormPresenter.m_objBatchOSTManager.MergeJoin();
        }

        private void rdoMergeSelectedFolders_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdoMergeAllFolders_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing this radio button enables the tree again so folders can be picked by
                // hand.
                if (!((RadioButton)sender).Checked)
                {
                    tveFolderList.Enabled = true;
                    return;
                }
                tveFolderList.Enabled = false;
                // With all folders chosen, the tree is locked, and the root is made checked. If it
                // was already checked, it is unchecked first so it still goes through an
                // unchecked-to-checked change. An empty tree throws here and the catch ends the
                // handler.
                TreeNode tn = tveFolderList.Nodes[0];
                if (tn.Checked)
                {
                    tn.Checked = false;
                    tn.Checked = true;
                }
                else
                {
                    tn.Checked = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void tveFolderList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode rootNode = getRootFolder(e.Node);            
            string str = e.Node.FullPath;
            str = str.Substring(str.IndexOf('\\') + 1);
        }

        /// <summary>
        /// Climbs Parent links until a node with no parent is found and returns it. For example, a
        /// node two levels down returns its grandparent, and a root node returns itself.
        /// </summary>
        private TreeNode getRootFolder(TreeNode p_node)
        {
            TreeNode tn = p_node;
            TreeNode next_tn = p_node;

            while (tn.Parent != null)
            {
                tn = next_tn.Parent;
                next_tn = tn;
            }
            return tn;
        }
    }
}
