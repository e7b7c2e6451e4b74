/*
 * Tests how source PST files are added to the main list and removed from it, through the
 * presenter's AddFile, AddFolder and AddCSVFile, the search window and the Remove buttons. Each
 * test writes small stores under the wizard's folder with Pst, then calls the presenter directly
 * or raises the forms' private handlers by reflection. Results are read back from the main grid's
 * path column, from the presenter's fileAlredyAdded flag and from w.Messages. Yes/No prompts get
 * whatever w.Reply holds when they appear. Searches run in the background, so the tests pump until
 * the busy picture hides.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalvoVik;
using RalvoVik.Presenter;
using RalvoVik.View;
using Xunit;

namespace PSTCompress.Tests
{
    /// <summary>Jobs 2 and 3: adding source PST files (file, folder, search) and removing them from the list.</summary>
    public class AddFilesTests
    {
        /// <summary>
        /// Public and non-public instance members, so reflection can reach private handlers and
        /// fields such as btnSearchFiles and chkboxSearchInsubfdr.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Reads the second cell of each main grid row as text, which the tests compare with full
        /// paths; each listed row must hold a value there, or ToString throws.
        /// </summary>
        private static string[] Listed(Wizard w) =>
            w.Form.dataGridView_Display.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();

        /// <summary>Writes a stand-in store at folder\name (with a 3000-byte attachment, so its size is over 1 KB).</summary>
        private static string Pst(Wizard w, string folder, string name)
        {
            // The store is written under a fresh random name and then moved to folder\name, so the
            // wanted name is set by this call; File.Move throws if that path already exists, so
            // each test uses a name only once per folder.
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.Move(w.Store(Guid.NewGuid().ToString("N") + ".pst", Wizard.StoreFolder("Inbox", "Inbox", Wizard.Mail("m", attachments: Wizard.Attachment("a.txt", 3000)))), path);
            return path;
        }

        /// <summary>
        /// Calls a handler by name with the target as sender and EventArgs.Empty, as a click would;
        /// GetMethod returns null for a name that does not exist, so the call then ends in a
        /// NullReferenceException.
        /// </summary>
        private static void Raise(object target, string handler) =>
            target.GetType().GetMethod(handler, Any).Invoke(target, new object[] { target, EventArgs.Empty });

        [Fact]
        public void AddFileAndAddFolder_ListEveryPstBelowTheFolder_SkipDuplicates()
        {
            using (var w = new Wizard())
            {
                var presenter = (MainFormPresenter)w.Presenter;
                string a = Pst(w, w.Folder, "a.pst");
                string b = Pst(w, Path.Combine(w.Folder, "sub"), "b.pst");
                string c = Pst(w, Path.Combine(w.Folder, "sub", "deeper"), "c.pst");
                // A non-PST file beside b.pst checks that only *.pst files are picked up.
                File.WriteAllText(Path.Combine(w.Folder, "sub", "note.txt"), "not a pst");
                string none = Path.Combine(w.Folder, "none");
                Directory.CreateDirectory(none);
                File.WriteAllText(Path.Combine(none, "note.txt"), "not a pst");

                // Add File: icon, full path, size in KB; the same file again is skipped
                presenter.AddFile(a);
                // The second call with the same path must leave one row and set fileAlredyAdded.
                presenter.AddFile(a);
                Assert.Equal(new[] { a }, Listed(w));
                Assert.True(presenter.fileAlredyAdded);
                DataGridViewRow row = w.Form.dataGridView_Display.Rows[0];
                Assert.IsAssignableFrom<Image>(row.Cells[0].Value);
                // The size column holds whole KB, found by integer division: for example a file of
                // 5000 bytes gives 5000 / 1024 = 4. The 3000-byte attachment keeps each store
                // above 1024 bytes, so the value is at least 1.
                Assert.Equal(new FileInfo(a).Length / 1024, Convert.ToInt64(row.Cells[2].Value));
                Assert.True(Convert.ToInt64(row.Cells[2].Value) > 0);
                // Reset, so that the next check of the flag reflects only the next call.
                presenter.fileAlredyAdded = false;

                // Add Folder: every *.pst in the folder and its subfolders, the listed one skipped
                presenter.AddFolder(w.Folder);
                // AddFolder goes down through sub and sub\deeper; a is already listed and sets the
                // flag again. Both sides are sorted because the order in which the files are found
                // is not fixed.
                Assert.Equal(new[] { a, b, c }.OrderBy(p => p), Listed(w).OrderBy(p => p));
                Assert.True(presenter.fileAlredyAdded);
                presenter.fileAlredyAdded = false;

                // a folder without a PST
                presenter.AddFolder(none);
                Assert.Contains("The Current folder does not content any PST file (s)", w.Messages);
                // The empty folder adds nothing, so the three rows stay.
                Assert.Equal(3, w.Form.dataGridView_Display.RowCount);

                // a CSV list of paths: the listed one skipped, the new one listed as Add File lists it
                string d = Pst(w, Path.Combine(w.Folder, "csv"), "d.pst");
                // One path per line: a is already listed and must be skipped, d is new.
                File.WriteAllLines(Path.Combine(w.Folder, "list.csv"), new[] { a, d });
                presenter.AddCSVFile(Path.Combine(w.Folder, "list.csv"));
                Assert.Equal(new[] { a, b, c, d }.OrderBy(p => p), Listed(w).OrderBy(p => p));
            }
        }

        [Fact]
        public void SearchFiles_FindsPstWithAndWithoutSubfolders_TickedRowsGoToTheList()
        {
            using (var w = new Wizard())
            using (var search = new SearchFilesForm())
            {
                string a = Pst(w, w.Folder, "a.pst");
                string b = Pst(w, Path.Combine(w.Folder, "sub"), "b.pst");
                // c is expected in the results below, so the search must go into this folder as
                // well.
                string c = Pst(w, Path.Combine(w.Folder, "sub", ".deeper"), "c.pst");   // a hidden folder
                File.WriteAllText(Path.Combine(w.Folder, "sub", "note.txt"), "not a pst");
                string empty = Path.Combine(w.Folder, "empty");
                Directory.CreateDirectory(empty);
                // joined to the main list as btnSearchFileInDrive_Click joins it
                search.EventAddDataTableLstOfFiles += (SearchFilesForm.AddDataTableLstOfFiles)Delegate.CreateDelegate(
                    typeof(SearchFilesForm.AddDataTableLstOfFiles), w.Form, typeof(MainForm).GetMethod("SearchFilesForm_EventAddDataTableLstOfFiles", Any));
                search.Show();
                var button = (Button)typeof(SearchFilesForm).GetField("btnSearchFiles", Any).GetValue(search);
                var grid = search.dataGridviewForSearchFiles;
                // Reads the "File Path" column of the grid's cached DataTable, sorted, so the
                // check does not depend on the order of the search.
                Func<string[]> found = () => grid.m_dtCacheSource.Rows.Cast<DataRow>().Select(r => r["File Path"].ToString()).OrderBy(p => p).ToArray();
                // Each search sets the folder, clicks, expects the button to read Stop while the
                // search runs, then pumps until the busy picture hides and expects the button
                // label back.
                Action<string> searchIn = folder =>
                {
                    search.cbbfordrive.Text = folder;
                    Raise(search, "btnSearchFiles_Click");
                    Assert.Equal("Stop", button.Text);
                    Wizard.Pump(() => !search.searchfilepicimg.Visible, 20000);
                    Assert.Equal("Search File(s)", button.Text);
                };

                // The drive list holds every drive name in DriveInfo order, followed by "All
                // Drive".
                Assert.Equal(DriveInfo.GetDrives().Select(d => d.Name).Concat(new[] { "All Drive" }), search.cbbfordrive.Items.Cast<string>());
                Assert.Equal(new[] { "Select All", "File Name", "File Path", "File Size(MB)" }, grid.Columns.Cast<DataGridViewColumn>().Select(col => col.Name));

                // with subfolders (ticked by default)
                searchIn(w.Folder);
                Assert.Equal(new[] { a, b, c }.OrderBy(p => p), found());
                Assert.Equal(3, grid.RowCount);
                Assert.True(search.Addfilebtn.Enabled);

                // keeping the previous result: no search runs, the button is not left on "Stop"
                w.Reply = DialogResult.No;
                Raise(search, "btnSearchFiles_Click");
                Assert.Contains("This action will remove the previous search result. Would you like to continue?", w.Messages);
                Assert.Equal("Search File(s)", button.Text);
                Assert.True(search.Addfilebtn.Enabled);
                // Yes for the rest of the test, so the later searches may clear the grid.
                w.Reply = DialogResult.Yes;

                // nothing found (the previous result is cleared: answered Yes)
                searchIn(empty);
                Assert.Equal(0, grid.RowCount);
                Assert.Contains("No PST File(s) are present on the Drive.Please select another Drive.", w.Messages);

                // without subfolders
                ((CheckBox)typeof(SearchFilesForm).GetField("chkboxSearchInsubfdr", Any).GetValue(search)).Checked = false;
                searchIn(w.Folder);
                Assert.Equal(new[] { a }, found());

                // nothing ticked, then a click on the row's check box ticks it and Add puts it in the main list (and closes the window)
                Raise(search, "Addfilebtn_Click");
                Assert.Contains("Please Select at least one file for proceed..", w.Messages);
                // OnCellClick is protected, so it is invoked by reflection. Column 0, row 0 is the
                // check box, and the click must tick it both in the cached table and in the
                // visible cell.
                typeof(DataGridView).GetMethod("OnCellClick", Any).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                Assert.Equal(true, grid.m_dtCacheSource.Rows[0]["Select All"]);
                Assert.Equal(true, grid.Rows[0].Cells[0].Value);
                Raise(search, "Addfilebtn_Click");
                Assert.Equal(new[] { a }, Listed(w));

                // the same file found and added again is skipped with the message
                w.Form.GetType().GetMethod("SearchFilesForm_EventAddDataTableLstOfFiles", Any).Invoke(w.Form, new object[] { grid.m_dtCacheSource });
                Assert.Contains("Files are already exist in the list. Duplicate files will be skipped.", w.Messages);
                Assert.Equal(new[] { a }, Listed(w));
            }
        }

        [Fact]
        public void SearchStop_EndsTheSearch()
        {
            using (var w = new Wizard())
            using (var search = new SearchFilesForm())
            {
                // Twenty stores in separate folders give the search enough work that Stop can
                // arrive while it is still running.
                for (int i = 0; i < 20; i++)
                    Pst(w, Path.Combine(w.Folder, "d" + i), "p" + i + ".pst");
                search.Show();
                var button = (Button)typeof(SearchFilesForm).GetField("btnSearchFiles", Any).GetValue(search);
                try
                {
                    search.cbbfordrive.Text = w.Folder;
                    Raise(search, "btnSearchFiles_Click");
                    // the search thread waits on the window to show its first find; Stop comes first
                    Raise(search, "btnSearchFiles_Click");
                    Assert.Contains("Are you sure you want to Stop the Search process?", w.Messages);
                    Assert.Equal("Search File(s)", button.Text);
                    Wizard.Pump(() => !search.searchfilepicimg.Visible, 20000);
                    Assert.False(search.searchfilepicimg.Visible);
                    // The search may have found one file before it stopped, but no more.
                    Assert.True(search.dataGridviewForSearchFiles.RowCount <= 1);
                }
                finally
                {
                    // IsStop is static; it is reset so that searches in later tests are not
                    // stopped at once.
                    SearchFilesForm.IsStop = false;
                }
            }
        }

        [Fact]
        public void RemoveAndRemoveAll()
        {
            using (var w = new Wizard())
            {
                var presenter = (MainFormPresenter)w.Presenter;
                string[] files = { Pst(w, w.Folder, "a.pst"), Pst(w, w.Folder, "b.pst"), Pst(w, w.Folder, "c.pst") };
                foreach (string file in files)
                    presenter.AddFile(file);
                DataGridView list = w.Form.dataGridView_Display;

                // Remove: the selected rows
                list.ClearSelection();
                list.Rows[0].Selected = true;
                list.Rows[2].Selected = true;
                w.Click("button_Remove_Click");
                // Removing rows 0 and 2 leaves only the middle file.
                Assert.Equal(new[] { files[1] }, Listed(w));

                // Remove All asks first; No keeps the list
                presenter.AddFile(files[2]);
                w.Reply = DialogResult.No;
                w.Click("button_RemoveAll_Click");
                Assert.Contains("Are you sure that you want to remove all files ?", w.Messages);
                Assert.Equal(2, list.RowCount);
                w.Reply = DialogResult.Yes;
                w.Click("button_RemoveAll_Click");
                Assert.Equal(0, list.RowCount);
                // Both remove buttons are disabled once the list is empty.
                Assert.False(w.Get<Button>("button_Remove").Enabled);
                Assert.False(w.Get<Button>("button_RemoveAll").Enabled);

                // Next stays enabled on an empty list and says why it cannot go on
                Assert.True(w.Get<Button>("btnNext").Enabled);
                w.Click("btnNext_Click");
                Assert.Contains("Please select at least 1 PST file to proceed.", w.Messages);
            }
        }
    }
}
