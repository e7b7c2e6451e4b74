using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SysFramework.Tools.SysDataGridView;
using TORTEZA.MailExaminerCommon;
using SysFramework.Tools;
using RalvoVik.Classes;
using RalvoVik.Presenter;

namespace RalvoVik.View
{
    /// <summary>
    /// Search dialog. It finds files through AddFileWithSearchOptionPresenter and lists them in a
    /// check-box grid backed by the grid's cache table. On Add it hands that table to subscribers.
    /// </summary>
    public class SearchFilesForm : Form
        {
        //declaring an global object for searching specific file
        private AddFileWithSearchOptionPresenter m_objFileWthSrchPrsnter = null;

        /// <summary>
        /// Raised by Add with the whole cache table, unchecked rows included. Subscribers pick rows
        /// by the "Select All" column.
        /// </summary>
        public event AddDataTableLstOfFiles EventAddDataTableLstOfFiles;

        public bool m_CheckStop = false;

        /// <summary>
        /// The presenter receives this form before its controls exist. The order of the calls below
        /// matters: columns come from the XML before the table is built, and the last width set
        /// wins. So "Select All" ends at 25 px, after 20 in AddCheckBoxColumn and 40 in ReadXML.
        /// </summary>
        public SearchFilesForm()
            {
            //using search file class to define objeects

            m_objFileWthSrchPrsnter = new AddFileWithSearchOptionPresenter(this);

            //creating event handler for collecting data from backend of search file class
            m_objFileWthSrchPrsnter.eFileFound += new AddFileWithSearchOptionPresenter.FileFound(M_objFileWthSrchPrsnter_eFileFound);

            //initialize all components so that we can call events and objects present in the form
            InitializeComponent();

            //adding all drive to combobox
            AddAllDrivesToComboBox(ref cbbfordrive);

            //Method call for Initialize columns of grid
            InitializeGridView();

            //Method call for initialize data table for binding with grid
            InitializeDataTable();

            //Method call for resizing columns of grid
            DataBindingComplete(ref dataGridviewForSearchFiles);
            }


        /// <summary>
        /// whenever any file found onthe search path,this event is raise for storing file in globla datatable form backend 
        /// of seach files
        /// </summary>
        /// <param name="p_strFilePath"></param>
        private void M_objFileWthSrchPrsnter_eFileFound(string p_strFilePath)
            {
            //function name
            string Function = "m_objAddFileForFSPresenter_eFileFound";
            try
                {
                //when thread is invoking this event,using invoke method 
                //to handle thread run this code in main thread only
                if (this.InvokeRequired)
                    {
                    // Invoke waits, so the searching thread blocks until the row is on the grid;
                    // the call re-enters this method on the UI thread. If the form is already
                    // closed, the call throws and the catch drops that file.
                    this.Invoke(new Del_AddDataRowToGrid(M_objFileWthSrchPrsnter_eFileFound), p_strFilePath);
                    }
                else
                    {
                    //initialize table object with the source table data
                    DataTable m_dtSource = null;
                    // Rows go straight into the grid's cache table, which UpdateGrid then shows.
                    m_dtSource = dataGridviewForSearchFiles.m_dtCacheSource;

                    //calling function for adding row in the data source table
                    m_objFileWthSrchPrsnter.AddRow(ref m_dtSource, p_strFilePath);

                    //updating the grid
                    UpdateGrid();
                    }

                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// initializinng table with columns and rows
        /// </summary>
        private void InitializeDataTable()
            {
            // Each column is added only if missing, so a second call keeps existing rows. "Select
            // All" is added first because Add reads it as table column 0.
            try
                {
                //creating a source table if its null
                if (dataGridviewForSearchFiles.m_dtCacheSource == null)
                    dataGridviewForSearchFiles.m_dtCacheSource = new DataTable();

                // checking table to contain column, if check box column already exists in the table
                if (!dataGridviewForSearchFiles.m_dtCacheSource.Columns.Contains("Select All"))
                    {
                    //adding column with checkbox if not exists already
                    dataGridviewForSearchFiles.m_dtCacheSource.Columns.Add("Select All", typeof(bool));
                    }

                // checking table to contain column, if file name column already exists in the table
                if (!dataGridviewForSearchFiles.m_dtCacheSource.Columns.Contains("File Name"))
                    {
                    //adding file name column in the data table
                    dataGridviewForSearchFiles.m_dtCacheSource.Columns.Add("File Name", typeof(string));
                    }

                // checking table to contain column, if file path column already exists in the table
                if (!dataGridviewForSearchFiles.m_dtCacheSource.Columns.Contains("File Path"))
                    {
                    //adding file path column in the data table
                    dataGridviewForSearchFiles.m_dtCacheSource.Columns.Add("File Path", typeof(string));
                    }

                // checking table to contain column, if file size column already exists in the table
                if (!dataGridviewForSearchFiles.m_dtCacheSource.Columns.Contains("File Size(MB)"))
                    {
                    //adding file size column in the data table
                    dataGridviewForSearchFiles.m_dtCacheSource.Columns.Add("File Size(MB)", typeof(string));
                    }

                //after updating table need to upgrade grid
                UpdateGrid();
                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// this will do resizing of the width of columns
        /// </summary>
        /// <param name="p_dataGrid"></param>
        private void DataBindingComplete(ref SysDataGridView p_dataGrid)
            {
            // Called directly from the constructor, not by a grid binding event. Only the "Select
            // All" column is narrowed.
            try
                {
                //loop through columns of grid and update columns width
                foreach (DataGridViewColumn column in p_dataGrid.Columns)
                    {
                    //for checkbox columns decrease the width to 25
                    if ("Select All" == column.Name)
                        column.Width = 25;
                    }

                //after updating width do refresh grid 
                p_dataGrid.Refresh();
                }
            catch (Exception)
                {

                }
            }

        /// <summary>
        /// update grid method
        /// </summary>
        internal void UpdateGrid()
            {
            // Grid changes in this form end here, so the grid shows the current table.
            try
                {
                //upgrading the system grid view after updating table
                dataGridviewForSearchFiles.UpdateSysGridView();

                //after updating sysgrid view refresh it
                dataGridviewForSearchFiles.Refresh();
                }
            catch (Exception)
                {

                }
            }


        /// <summary>
        /// initializing gridview
        /// </summary>
        private void InitializeGridView()
            {
            //Function name
            string Function = "InitializeGridView";

            //creating objects required for reading xml files
            FileProtection oFileProtection = null;
            XmlDocument document = null;
            XmlNodeList l_objNodeList = null;
            //initializing column string
            string m_strColName = null;

            // Without the XML file no columns are added here, so no header check box is created
            // either.
            try
                {
                //check for xml file contain path for search grid
                if (!string.IsNullOrEmpty(UserInput.SearchGridXmlFilePath) && File.Exists(UserInput.SearchGridXmlFilePath))
                    {
                    //creating object
                    oFileProtection = new FileProtection();

                    // Decrypting the Content as we have encrypted it before reading.
                    string l_strDecryptedXmlStr = oFileProtection.DecryptXMLFile(UserInput.SearchGridXmlFilePath);

                    //Reading data from XML files either encryted or unencrypted
                    ReadXML(ref document, ref l_objNodeList, ref m_strColName, l_strDecryptedXmlStr);
                    }
                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// Reading XML for creating rows in the grid
        /// </summary>
        /// <param name="p_Document"></param>
        /// <param name="p_objNodeList"></param>
        /// <param name="p_strColName"></param>
        /// <param name="p_strDecryptedXmlStr"></param>
        private void ReadXML(ref XmlDocument p_Document, ref XmlNodeList p_objNodeList, ref string p_strColName, string p_strDecryptedXmlStr)
            {
            // Column order follows the XML node order, and each node must carry the name
            // attribute. A node without it ends the loop through the catch, which keeps the
            // columns added so far and skips the 40 px width. The same happens when no node is
            // named "Select All".
            try
                {
                //check for the decrypted XML string is not blank,if not blank then do proceed
                if (!string.IsNullOrEmpty(p_strDecryptedXmlStr.ToString()))
                    {
                    //creating new object of XmlDocument and loading decrypted xml string for 
                    //reading xml
                    p_Document = new XmlDocument();
                    // External DTDs and entities named in the XML are not fetched while loading.
                    p_Document.XmlResolver = null;
                    p_Document.LoadXml(p_strDecryptedXmlStr);

                    //getting element by tags from Xml file, even from memory string
                    p_objNodeList = p_Document.GetElementsByTagName(UserInput.SearchXMLTagName);

                    //check for node list is not equal to blank and we have alteast one row to show
                    if (p_objNodeList != null && p_objNodeList.Count > 0)
                        {
                        //for each column in node from xml file,create columns in the grid
                        foreach (XmlNode l_objNode in p_objNodeList)
                            {
                            //check for node is not null
                            if (l_objNode != null)
                                {
                                //getting text box name from node
                                p_strColName = l_objNode.Attributes[UserInput.SearchGridAttributes.Name].Value;

                                //check for the column is checkbox or string,based on that decide column
                                if (p_strColName.Equals("Select All"))
                                    AddCheckBoxColumn(p_strColName, true);
                                else
                                    AddTextBoxColumn(p_strColName, true);
                                }
                            }

                        //setting fixed width of the column,
                        dataGridviewForSearchFiles.Columns["Select All"].Width = 40;
                        }
                    }
                }
            catch (Exception)
                {
                }
            }
        /// <summary>
        /// creating checkbox column in the grid
        /// </summary>
        /// <param name="p_strColumnName"></param>
        private void AddCheckBoxColumn(string p_strColumnName, bool p_bVisible)
            {
            //creating object of checkbox grid
            try
                {

                // Not tied to a table column. Its header text stays empty because a check box is
                // placed over the header.
                DataGridViewCheckBoxColumn l_objDataGridCol = new DataGridViewCheckBoxColumn();
                l_objDataGridCol.ValueType = typeof(Boolean);
                l_objDataGridCol.Name = p_strColumnName;
                l_objDataGridCol.Visible = p_bVisible;
                l_objDataGridCol.Width = 20;
                l_objDataGridCol.HeaderText = string.Empty;
                l_objDataGridCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridviewForSearchFiles.Columns.Add(l_objDataGridCol);
                // Each call adds another header check box.
                AddCheckBoxInHeader();
                }
            catch (Exception)
                {
                //handle error and message raised
                }
            }

        /// <summary>
        /// Set only when a "Select All" column is created, and stays null otherwise.
        /// </summary>
        CheckBox m_CheckboxHeader = null;
        /// <summary>
        /// Set by a cell click just before it unchecks the header, so the handler unchecks only the
        /// header and leaves the rows as they are.
        /// </summary>
        bool m_bIsAllUncheck = false;
        private void AddCheckBoxInHeader()
            {
            //creating object of checkbox grid
            try
                {
                //getting rectangle of the header cell for adding check box
                Rectangle l_objDataGridColRectangle;

                // X and Y are overwritten below, so the box always sits at (8, 3) of the grid,
                // over the header of the column that starts at the left edge.
                l_objDataGridColRectangle = dataGridviewForSearchFiles.GetCellDisplayRectangle(0, -1, true);

                //placing it inside the header cell
                l_objDataGridColRectangle.Y = 3;
                l_objDataGridColRectangle.X = 8;

                //creating object of checkbox
                m_CheckboxHeader = new CheckBox();
                m_CheckboxHeader.Name = "checkboxHeader";
                m_CheckboxHeader.Size = new Size(14, 14);

                //setting location of check box inside head cell
                m_CheckboxHeader.Location = l_objDataGridColRectangle.Location;

                //adding check changed
                m_CheckboxHeader.CheckedChanged += M_CheckboxHeader_CheckedChanged;

                //adding checkbox in the cell header of the grid
                dataGridviewForSearchFiles.Controls.Add(m_CheckboxHeader);
                }
            catch (Exception)
                {
                }
            }

        private void M_CheckboxHeader_CheckedChanged(object sender, EventArgs e)
            {
            try
                {
                //looping through each row and updating data table columns value and grid
                if (!m_bIsAllUncheck)
                    {
                    // The grid row index is used as the table row index, so grid and table rows
                    // must stay in the same order.
                    foreach (DataGridViewRow dr in dataGridviewForSearchFiles.Rows)
                        {
                        if (m_CheckboxHeader.Checked)
                            dataGridviewForSearchFiles.m_dtCacheSource.Rows[dr.Index]["Select All"] = true;
                        else
                            dataGridviewForSearchFiles.m_dtCacheSource.Rows[dr.Index]["Select All"] = false;
                        }
                    }
                else
                    {
                    // Already false here, set by the cell click. Clearing the flag lets the next
                    // header change reach the rows again.
                    m_CheckboxHeader.Checked = false;
                    m_bIsAllUncheck = false;
                    }

                //when there is no row in the grid disable checkbox
                if (dataGridviewForSearchFiles.Rows.Count == 0)
                    m_CheckboxHeader.Checked = false;

                //refreshing the updated grid
                dataGridviewForSearchFiles.Refresh();
                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// add text box column in the grid
        /// </summary>
        /// <param name="p_strColumnName"></param>
        /// <param name="p_blVisible"></param>
        private void AddTextBoxColumn(string p_strColumnName, bool p_blVisible)
            {
            //creating object of text box column
            try
                {
                DataGridViewTextBoxColumn l_objDataGridCol = new DataGridViewTextBoxColumn();
                l_objDataGridCol.Name = p_strColumnName;
                l_objDataGridCol.Visible = p_blVisible;
                // DataPropertyName ties the column to the table column of the same name. The XML
                // names must therefore match "File Name", "File Path" and "File Size(MB)" from
                // InitializeDataTable.
                l_objDataGridCol.DataPropertyName = p_strColumnName;
                l_objDataGridCol.HeaderText = p_strColumnName;
                l_objDataGridCol.Name = p_strColumnName;

                //adding column in the grid
                dataGridviewForSearchFiles.Columns.Add(l_objDataGridCol);
                }
            catch (Exception)
                {
                //handle error and message raised
                }
            }


        /// <summary>
        /// This function add all drive to combobox
        /// </summary>
        /// <param name="comboBoxAllDriveLst"></param>
        public void AddAllDrivesToComboBox(ref ComboBox comboBoxAllDriveLst)
            {
            DriveInfo[] allDrives = null;
            try
                {
                //getting all drives of the system.
                allDrives = System.IO.DriveInfo.GetDrives();
                //Loop for adding all drive to the combobox.
                foreach (System.IO.DriveInfo d in allDrives)
                    {
                    comboBoxAllDriveLst.Items.Add(d.Name);                          //Add drives to the combox.
                    }
                // Appended after the drives, so index 0 is the first drive, and is "All Drive"
                // only when no drive was listed. This text goes to ProcessSearch as is. If listing
                // drives throws, the list stays empty and nothing is selected.
                comboBoxAllDriveLst.Items.Add("All Drive");
                comboBoxAllDriveLst.SelectedIndex = 0;                               // Set first item as default selected item of combobox.
                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// Enable and Disable the variable value on the chnage in checkbox selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkboxSearchInsubfdr_CheckedChanged(object sender, EventArgs e)
            {
            if (chkboxSearchInsubfdr.Checked)
                {
                m_searchInSubFolders = true;
                }
            else
                {
                m_searchInSubFolders = false;
                }
            }
        /// <summary>
        /// Starts true to match the check box, which the designer creates checked.
        /// </summary>
        bool m_searchInSubFolders = true;
        /// <summary>
        /// Taken from the combo box text when a search starts, so typed text is searched as well as
        /// a listed drive.
        /// </summary>
        string m_strDriveToSearch = null;

        /// <summary>
        /// Search btn handler to find pst files.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchFiles_Click(object sender, EventArgs e)
            {
            //check for the button Search Files ,if state is in that condition then stop search thread
            if (btnSearchFiles.Text == "Stop")
                {
                // The button text holds the search state: "Stop" while a search runs, "Search
                // File(s)" otherwise.
                DialogResult r = SysUtil.ShowAlert(MessageClass.strAppName,
                "Are you sure you want to Stop the Search process?",
                Choice.YesNo, IconType.Warning);
                // On Yes both stop flags are set. IsStop is static and shared by every instance of
                // this form; isStop belongs to this one.
                if (r == System.Windows.Forms.DialogResult.Yes)
                    {
                    // Add is enabled only when the stopped search left rows to pick.
                    if (dataGridviewForSearchFiles.RowCount > 0)
                        Addfilebtn.Enabled = true;

                    // Setting Flag To stop the searching of the files.
                    SearchFilesForm.IsStop = true;

                    // Setting class Flag To stop thesearching of the files.
                    isStop = true;

                    //changing state of the button text for stopping press
                    this.btnSearchFiles.Text = "Search File(s)";
                    }
                }
            else
                {
                // making flag to not to stop search thread
                IsStop = false;

                //using flag to know that search is stopped
                isStop = false;

                // getting the drive selected for search
                m_strDriveToSearch = cbbfordrive.Text;

                // Disabling Add btn
                Addfilebtn.Enabled = false;

                //changing state of the button text for stopping press
                this.btnSearchFiles.Text = "Stop";

                // first is to check of the Datagridview is empty
                if (dataGridviewForSearchFiles.RowCount > 0)
                    {

                    // Displaying dislog to confirm the Clear Datagridview
                    if (DialogResult.Yes == SysUtil.ShowAlert("PrinoVex PST Compress",
                        "This action will remove the previous search result. Would you like to continue?",
                        Choice.YesNo, IconType.Warning))
                        {
                        // Disabling Add File from search utility pane
                        Addfilebtn.Enabled = false;

                        // Clearing DetGridview
                        dataGridviewForSearchFiles.ClearSysGridView();

                        // Calling Metod for Search
                        m_objFileWthSrchPrsnter.ProcessSearch(m_strDriveToSearch, m_searchInSubFolders);
                        }
                    else
                        {
                        // no search runs: the previous result stays and can be added
                        Addfilebtn.Enabled = true;
                        this.btnSearchFiles.Text = "Search File(s)";
                        }
                    }
                else
                    {

                    // With an empty grid the search starts without asking for confirmation.
                    if (!string.IsNullOrEmpty(m_strDriveToSearch))
                        {
                        Addfilebtn.Enabled = false;

                        // Calling Metod for Search
                        m_objFileWthSrchPrsnter.ProcessSearch(m_strDriveToSearch, m_searchInSubFolders);
                        }


                    }
                }
            }

        // Creating Flag to Check whether to Stop or not
        public static bool IsStop = false;
        // Creating Flag to Check whether to Stop or not (This is not static, so that it can be called from the class without the help of class name)
        public bool isStop = false;

        /// <summary>
        /// Button for the event close event for the same to close the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelbtn_Click(object sender, EventArgs e)
            {
            // Closes only on Yes. No leaves the window and its rows as they are.
            if (DialogResult.Yes == SysUtil.ShowAlert("PrinoVex PST Compress",
                "Are you sure you want to cancel the Search window?",
                Choice.YesNo, IconType.Warning))
                {
                this.Close();
                }
            }

        /// <summary>
        /// Checking the pre existence of the data on the same window or not.
        /// </summary>
        bool IsGridEmpty = false;
        /// <summary>
        /// Enables Add when the grid has rows but never disables it; an empty grid only sets
        /// IsGridEmpty.
        /// </summary>
        internal void CheckForDGVZeroItem()
            {
            // Using Function name in catch Exception
            string Function = "CheckForDGVZeroItem";
            try
                {
                UpdateGrid();
                // Function call for grid refresh

                // checking row counties
                if (this.dataGridviewForSearchFiles.RowCount == 0)
                    { 
	            // Here the Drid has zero Items
	            IsGridEmpty = true;
                    }
                // condition checking
                else
                    {

                    // Here the Datagrid has some items, so they can be added.
                    this.Addfilebtn.Enabled = true;
                    }
                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// Here you can get the select the values from the list as checked if your single or mult select the row 
        /// where you click on it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridviewForSearchFiles_CellClick(object sender, DataGridViewCellEventArgs e)
            {
            // Header clicks (RowIndex -1) skip the copy, but the unchecked count below still runs.
            // The copy writes the shown value of column 0 into the table row of the same index. A
            // null cell value throws and ends the handling in the catch.
            try
                {
                //click cell event is fired when any cell in the grid is clicked
                if (e.RowIndex >= 0)
                    {
                    //Modify data sorce table with update for checkbox value
                    if ((bool)dataGridviewForSearchFiles.Rows[e.RowIndex].Cells[0].Value == true)
                        dataGridviewForSearchFiles.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = true;
                    else
                        dataGridviewForSearchFiles.m_dtCacheSource.Rows[e.RowIndex]["Select All"] = false;
                    }

                //check for when user has checked all rows then update grid
                int l_iUncheckedCount = 0;
                // Counts unchecked rows only up to the first checked one, so the count equals the
                // row count only when no row is checked. For example, with 3 rows and the second
                // checked, the count stops at 1.
                foreach (DataGridViewRow dr in dataGridviewForSearchFiles.Rows)
                    {
                    if (!((bool)dataGridviewForSearchFiles.m_dtCacheSource.Rows[dr.Index]["Select All"] == true))
                        {
                        l_iUncheckedCount++;
                        }
                    else
                        {
                        break;
                        }
                    }

                //check for all checked to equal to grid rows count to uncheck header
                if (l_iUncheckedCount == dataGridviewForSearchFiles.Rows.Count && m_CheckboxHeader.Checked)
                    {
                    // Tells the header handler to uncheck only the header instead of rewriting
                    // every row to false.
                    m_bIsAllUncheck = true;
                    m_CheckboxHeader.Checked = false;
                    }
                }
            catch (Exception)
                {
                }

            // Outside the try, so the grid is refreshed even when the click handling throws.
            UpdateGrid();
            }

        /// <summary>
        /// this methos will add the data in 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Addfilebtn_Click(object sender, EventArgs e)
            {
            try
                {
                int l_irowIsChecked = 0;

                //looking for rows which is checked,for find checked row
                if (dataGridviewForSearchFiles.m_dtCacheSource.Rows.Count > 0)
                    {
                    foreach (DataRow l_drRow in dataGridviewForSearchFiles.m_dtCacheSource.Rows)
                        {
                        // A row counts only when column 0 holds the boxed value true; false and
                        // DBNull do not.
                        if (l_drRow[0].Equals(true))
                            {
                            l_irowIsChecked++;
                            }
                        }
                    }

                //check for atleast one file checked
                if (l_irowIsChecked < 1)
                    {
                    SysUtil.ShowAlert("PrinoVex PST Compress", "Please Select at least one file for proceed..");
                    return;
                    }

                //if event has been subscribed,notify the views
                if (EventAddDataTableLstOfFiles != null)
                    {
                    // The whole table reaches subscribers before the window closes.
                    EventAddDataTableLstOfFiles(dataGridviewForSearchFiles.m_dtCacheSource);
                    }

                //close the search page
                if (l_irowIsChecked >= 1)
                    {
                    this.Close();
                    }
                }
            catch (Exception)
                {
                }
            }
        public delegate void AddDataTableLstOfFiles(DataTable dataTable);

        /// <summary>
        /// this method check to select checkboxes on ctrl/shift clicking on rows
        /// </summary>
        public void SelectBySftPlusKey()
            {
            // Runs on every key down, key up and mouse click. It acts only when more than one row
            // is selected, and it only ever sets rows to checked; narrowing the selection unchecks
            // nothing.
            try
                {
                //check for the rows selected in the grid
                if (dataGridviewForSearchFiles.SelectedRows.Count > 1)
                    {
                    foreach (DataGridViewRow dataGridViewRow in dataGridviewForSearchFiles.SelectedRows)
                        {
                        // Same index rule as the header check box: the grid row index is used
                        // directly in the table.
                        dataGridviewForSearchFiles.m_dtCacheSource.Rows[dataGridViewRow.Cells[0].RowIndex]["Select All"] = true;
                        }
                    }

                UpdateGrid();
                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// datagrid view key press even action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridviewForSearchFiles_KeyDown(object sender, KeyEventArgs e)
            {
            //function call for select checkbox on action
            SelectBySftPlusKey();
            }
        /// <summary>
        /// datagrid view key up even action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridviewForSearchFiles_KeyUp(object sender, KeyEventArgs e)
            {
            //function call for select checkbox on action
            SelectBySftPlusKey();
            }

        /// <summary>
        /// datagrid view mouse pointer  even action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridviewForSearchFiles_MouseEnter(object sender, EventArgs e)
            {
            }
        /// <summary>
        /// Matches the file-found handler's signature so Invoke can call it back on the UI thread.
        /// </summary>
        private delegate void Del_AddDataRowToGrid(string p_strFilePath);


        private void dataGridviewForSearchFiles_CellContentClick(object sender, DataGridViewCellEventArgs e)
            {

            }

        /// <summary>
        /// datagrid view mouse click  even action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridviewForSearchFiles_MouseClick(object sender, MouseEventArgs e)
            {
            //function call for select checkbox on action
            SelectBySftPlusKey();
            }

        private void dataGridviewForSearchFiles_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {

            }
        /// <summary>
        /// this method is the override method for the controls dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchFilesForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.searchfilepicimg = new System.Windows.Forms.PictureBox();
            this.btnSearchFiles = new System.Windows.Forms.Button();
            this.chkboxSearchInsubfdr = new System.Windows.Forms.CheckBox();
            this.cbbfordrive = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Addfilebtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.dataGridviewForSearchFiles = new SysFramework.Tools.SysDataGridView.SysDataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchfilepicimg)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridviewForSearchFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataGridviewForSearchFiles, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.28261F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 77.71739F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(605, 399);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.searchfilepicimg);
            this.panel1.Controls.Add(this.btnSearchFiles);
            this.panel1.Controls.Add(this.chkboxSearchInsubfdr);
            this.panel1.Controls.Add(this.cbbfordrive);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(599, 61);
            this.panel1.TabIndex = 0;
            // 
            // searchfilepicimg
            // 
            this.searchfilepicimg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.searchfilepicimg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.searchfilepicimg.Image = ((System.Drawing.Image)(resources.GetObject("searchfilepicimg.Image")));
            this.searchfilepicimg.Location = new System.Drawing.Point(381, 4);
            this.searchfilepicimg.Name = "searchfilepicimg";
            this.searchfilepicimg.Size = new System.Drawing.Size(68, 52);
            this.searchfilepicimg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.searchfilepicimg.TabIndex = 19;
            this.searchfilepicimg.TabStop = false;
            this.searchfilepicimg.Visible = false;
            // 
            // btnSearchFiles
            // 
            this.btnSearchFiles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchFiles.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnSearchFiles.Location = new System.Drawing.Point(474, 17);
            this.btnSearchFiles.Name = "btnSearchFiles";
            this.btnSearchFiles.Size = new System.Drawing.Size(116, 32);
            this.btnSearchFiles.TabIndex = 3;
            this.btnSearchFiles.Text = "Search File(s)";
            this.btnSearchFiles.UseVisualStyleBackColor = true;
            this.btnSearchFiles.Click += new System.EventHandler(this.btnSearchFiles_Click);
            // 
            // chkboxSearchInsubfdr
            // 
            this.chkboxSearchInsubfdr.AutoSize = true;
            this.chkboxSearchInsubfdr.Checked = true;
            this.chkboxSearchInsubfdr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkboxSearchInsubfdr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkboxSearchInsubfdr.Location = new System.Drawing.Point(228, 25);
            this.chkboxSearchInsubfdr.Name = "chkboxSearchInsubfdr";
            this.chkboxSearchInsubfdr.Size = new System.Drawing.Size(145, 17);
            this.chkboxSearchInsubfdr.TabIndex = 2;
            this.chkboxSearchInsubfdr.Text = "Search in Subfolders";
            this.chkboxSearchInsubfdr.UseVisualStyleBackColor = true;
            this.chkboxSearchInsubfdr.CheckedChanged += new System.EventHandler(this.chkboxSearchInsubfdr_CheckedChanged);
            // 
            // cbbfordrive
            // 
            this.cbbfordrive.BackColor = System.Drawing.Color.White;
            this.cbbfordrive.FormattingEnabled = true;
            this.cbbfordrive.Location = new System.Drawing.Point(121, 23);
            this.cbbfordrive.Name = "cbbfordrive";
            this.cbbfordrive.Size = new System.Drawing.Size(66, 21);
            this.cbbfordrive.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search Files in :";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Addfilebtn);
            this.panel2.Controls.Add(this.cancelbtn);
            this.panel2.Location = new System.Drawing.Point(3, 306);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(599, 57);
            this.panel2.TabIndex = 1;
            // 
            // Addfilebtn
            // 
            this.Addfilebtn.Enabled = false;
            this.Addfilebtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Addfilebtn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Addfilebtn.Location = new System.Drawing.Point(413, 13);
            this.Addfilebtn.Name = "Addfilebtn";
            this.Addfilebtn.Size = new System.Drawing.Size(75, 23);
            this.Addfilebtn.TabIndex = 1;
            this.Addfilebtn.Text = "Add";
            this.Addfilebtn.UseVisualStyleBackColor = true;
            this.Addfilebtn.Click += new System.EventHandler(this.Addfilebtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelbtn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.cancelbtn.Location = new System.Drawing.Point(512, 13);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.cancelbtn.TabIndex = 0;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // dataGridviewForSearchFiles
            // 
            this.dataGridviewForSearchFiles.AllowSort = true;
            this.dataGridviewForSearchFiles.AllowToolTipText = true;
            this.dataGridviewForSearchFiles.AllowUserToAddRows = false;
            this.dataGridviewForSearchFiles.AllowUserToDeleteRows = false;
            this.dataGridviewForSearchFiles.AllowUserToResizeRows = false;
            this.dataGridviewForSearchFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridviewForSearchFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridviewForSearchFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridviewForSearchFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridviewForSearchFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridviewForSearchFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridviewForSearchFiles.EnableHeadersVisualStyles = false;
            this.dataGridviewForSearchFiles.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.dataGridviewForSearchFiles.Location = new System.Drawing.Point(3, 70);
            this.dataGridviewForSearchFiles.Name = "dataGridviewForSearchFiles";
            this.dataGridviewForSearchFiles.PagingSize = 0;
            this.dataGridviewForSearchFiles.ReadOnly = true;
            this.dataGridviewForSearchFiles.RowHeadersVisible = false;
            this.dataGridviewForSearchFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridviewForSearchFiles.Size = new System.Drawing.Size(599, 230);
            this.dataGridviewForSearchFiles.TabIndex = 2;
            this.dataGridviewForSearchFiles.VirtualMode = true;
            this.dataGridviewForSearchFiles.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridviewForSearchFiles_CellClick);
            this.dataGridviewForSearchFiles.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridviewForSearchFiles_CellContentClick);
            this.dataGridviewForSearchFiles.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridviewForSearchFiles_CellMouseClick);
            this.dataGridviewForSearchFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridviewForSearchFiles_KeyDown);
            this.dataGridviewForSearchFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridviewForSearchFiles_KeyUp);
            this.dataGridviewForSearchFiles.MouseEnter += new System.EventHandler(this.dataGridviewForSearchFiles_MouseEnter);
            // 
            // SearchFilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 362);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchFilesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrinoVex PST Compress";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchfilepicimg)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridviewForSearchFiles)).EndInit();
            this.ResumeLayout(false);

            }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// This is the combobox which contain all the drive to search.
        /// </summary>
        public System.Windows.Forms.ComboBox cbbfordrive;
        private System.Windows.Forms.CheckBox chkboxSearchInsubfdr;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Button btnSearchFiles;
        /// <summary>
        /// This is the button object for the file add.
        /// </summary>
        public System.Windows.Forms.Button Addfilebtn;
        private System.Windows.Forms.Button cancelbtn;
        /// <summary>
        /// The Datagridveir object to smailler structure.
        /// </summary>
        public SysFramework.Tools.SysDataGridView.SysDataGridView dataGridviewForSearchFiles;
        /// <summary>
        /// this is message box image controler and object.
        /// </summary>
        public System.Windows.Forms.PictureBox searchfilepicimg;
        }
    }
