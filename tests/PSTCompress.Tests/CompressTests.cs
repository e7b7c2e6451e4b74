using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RalvoVik.Classes;
using Xunit;
using static PSTCompress.Tests.Wizard;

namespace PSTCompress.Tests
{
    /// <summary>Jobs 1, 4, 5 and 7: start, scan, choose folders, compress with each attachment action.</summary>
    public class CompressTests
    {
        /// <summary>
        /// The 20000-byte attachment gives the size and zip checks a known length. The nested
        /// Projects folder and the distribution list check that subfolders and non-mail items come
        /// through.
        /// </summary>
        private static string Source(Wizard w, string name = "a.pst") => w.Store(name,
            StoreFolder("Inbox", "Inbox", Mail("Figures", attachments: Attachment("figures.txt", 20000)), Mail("Later"),
                StoreFolder("Projects", "Inbox", Mail("Plan, draft"))),
            StoreFolder("Contacts", "Contact", new XElement("DistListItem", new XElement("DLName", "Team"),
                new XElement("Member", new XAttribute("Name", "Bob"), new XAttribute("EmailID", "bob@example.com")))));

        /// <summary>
        /// Single throws on a missing or repeated subject, so subjects in a store must be unique.
        /// </summary>
        private static XElement OutputMail(string store, string subject) =>
            Read(store).Descendants("Mail").Single(m => (string)m.Element("Subject") == subject);

        /// <summary>
        /// The attachment action is set before the scan; returns the folder Compress wrote to.
        /// </summary>
        private static string Run(Wizard w, string action)
        {
            string src = Source(w);
            w.Get<RadioButton>(action).Checked = true;
            w.AddAndScan(src);
            return w.Compress();
        }

        [Fact]
        public void StartShowsTheDemoOnTheAddTabWithRemoveSelected()
        {
            using (var w = new Wizard())
            {
                Assert.Equal("PrinoVex PST Compress v5.0 - Demo Version", w.Form.Text);
                Assert.Same(w.Get<TabPage>("tpAdd"), w.Get<TabControl>("tabMergeOST").SelectedTab);
                Assert.True(w.Form.radioButtonRemoveAttachments.Checked);
                // The flag and the default radio button agree at start.
                Assert.True(w.Form.f_RemoveAttachments);
            }
        }

        [Fact]
        public void NextScansTheListIntoATickedTreeAndAnEmptyListIsRefused()
        {
            using (var w = new Wizard())
            {
                w.Click("btnNext_Click");
                Assert.Contains("Please select at least 1 PST file to proceed.", w.Messages);
                Assert.True(w.Get<ToolStripMenuItem>("ToolStripMenuItem_AddFile").Enabled);
                Assert.False(w.Get<PictureBox>("pictureBox1").Visible);

                w.AddAndScan(Source(w));
                TreeNode root = w.Form.tveFolderList.Nodes[0];
                TreeNode file = root.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("a.pst", file.Text);
                Assert.Equal(new[] { "Inbox", "Contacts" }, file.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Projects", file.Nodes[0].Nodes[0].Text);
                // Scanned subfolders come up ticked, so by default everything is compressed.
                Assert.True(file.Nodes[0].Nodes[0].Checked);
                Assert.Same(w.Get<TabPage>("tpMerge"), w.Get<TabControl>("tabMergeOST").SelectedTab);

                // Back answered No: the scan and the tab stay as they are
                w.Reply = DialogResult.No;
                w.Click("btnBack_Click");
                Assert.Same(w.Get<TabPage>("tpMerge"), w.Get<TabControl>("tabMergeOST").SelectedTab);
                Assert.False(w.Get<ToolStripMenuItem>("ToolStripMenuItem_AddFile").Enabled);
                // scanStop is read by reflection from w.Batch, whether public or not. Answering No
                // must leave it false, so a declined Back does not cancel the scan.
                Assert.False((bool)typeof(RalvoVik.Model.BatchOSTManager).GetField("scanStop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(w.Batch));
                w.Reply = DialogResult.Yes;
                w.Click("btnBack_Click");
                // Yes asks first, then clears the scan and returns to the Add tab.
                Assert.Contains("This will clear all scanned data. Do you want to go back to Home?", w.Messages);
                Assert.Same(w.Get<TabPage>("tpAdd"), w.Get<TabControl>("tabMergeOST").SelectedTab);
            }
        }

        [Fact]
        public void RemoveWritesTheItemsAndListsWithoutAttachments()
        {
            using (var w = new Wizard())
            {
                string output = Run(w, "radioButtonRemoveAttachments");
                string store = Path.Combine(output, "a.pst");
                Assert.Empty(OutputMail(store, "Figures").Elements("Attachment"));
                Assert.NotNull(OutputMail(store, "Plan, draft"));
                Assert.Equal("Team", (string)Read(store).Descendants("DistListItem").Single().Element("DLName"));
                // The output is smaller only because the 20000-byte attachment is gone; every item
                // and the list are kept.
                Assert.True(new FileInfo(store).Length < new FileInfo(Path.Combine(w.Folder, "a.pst")).Length);
                Assert.Contains("The PST files have been compressed successfully.", w.Messages);
                DataGridViewRow row = w.Form.dataGridView_ExportDisplyReport.Rows[0];
                Assert.Equal("a.pst", row.Cells[0].Value);
                // Cell 5 holds the status; the stop test expects Stopped there.
                Assert.Equal("Completed", row.Cells[5].Value);
                Assert.Equal(100, w.Form.progressBarMeregJoin.Value);
            }
            using (var w = new Wizard())
            {
                // a file stands where the output folder would go: the run fails and says so
                File.WriteAllText(Path.Combine(w.Folder, "PrinoVex PST Compress"), "");
                Run(w, "radioButtonRemoveAttachments");
                Assert.DoesNotContain("The PST files have been compressed successfully.", w.Messages);
                // The message is this prefix followed by the error, so only the prefix is matched.
                Assert.Contains(w.Messages, m => m.StartsWith("The PST files could not be compressed: "));
            }
        }

        [Fact]
        public void CompressSavesEachAttachmentZippedBesideTheStore()
        {
            using (var w = new Wizard())
            {
                string output = Run(w, "radioButtonCompressAttachments");
                Assert.Empty(OutputMail(Path.Combine(output, "a.pst"), "Figures").Elements("Attachment"));
                // The zip sits in a folder named after the store without its extension, so a.pst
                // gives a. The zip is named after the attachment without its extension and keeps
                // the full name inside. ZipArchiveEntry.Length is the uncompressed size, 20000.
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(output, "a", "figures.zip")))
                    Assert.Equal(20000, zip.GetEntry("figures.txt").Length);
            }
            using (var w = new Wizard())
            {
                // attachments whose names share the part before the dot each keep their own zip
                w.Get<RadioButton>("radioButtonCompressAttachments").Checked = true;
                w.AddAndScan(w.Store("a.pst", StoreFolder("Inbox", "Inbox", Mail("Two", attachments: new[] { Attachment("report.txt", 100), Attachment("report.csv", 200) }))));
                string dir = Path.Combine(w.Compress(), "a");
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(dir, "report.zip")))
                    Assert.Equal(100, zip.GetEntry("report.txt").Length);
                // Both zips would be named report.zip. The later attachment in mail order gets "
                // (1)" before the extension, and each zip holds only its own entry.
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(dir, "report (1).zip")))
                    Assert.Equal(200, zip.GetEntry("report.csv").Length);
            }
        }

        [Fact]
        public void ExtractAndSaveWritesTheAttachmentFilesBesideTheStore()
        {
            using (var w = new Wizard())
            {
                string output = Run(w, "radioButtonExtractAndSaveAttachmens");
                Assert.Empty(OutputMail(Path.Combine(output, "a.pst"), "Figures").Elements("Attachment"));
                Assert.Equal(20000, new FileInfo(Path.Combine(output, "a", "figures.txt")).Length);
            }
            using (var w = new Wizard())
            {
                // two mails' attachments of the same name are both kept
                w.Get<RadioButton>("radioButtonExtractAndSaveAttachmens").Checked = true;
                w.AddAndScan(w.Store("a.pst", StoreFolder("Inbox", "Inbox", Mail("One", attachments: Attachment("notes.txt", 100)), Mail("Two", attachments: Attachment("notes.txt", 200)))));
                string dir = Path.Combine(w.Compress(), "a");
                Assert.Equal(100, new FileInfo(Path.Combine(dir, "notes.txt")).Length);
                // The second notes.txt in mail order becomes notes (1).txt, with the counter
                // before the extension.
                Assert.Equal(200, new FileInfo(Path.Combine(dir, "notes (1).txt")).Length);
            }
        }

        [Fact]
        public void ExtractSaveAndCompressReplacesTheAttachmentByItsZip()
        {
            using (var w = new Wizard())
            {
                string output = Run(w, "rdioButtonExtractSaveAndCompressAttachments");
                XElement attachment = OutputMail(Path.Combine(output, "a.pst"), "Figures").Elements("Attachment").Single();
                Assert.Equal("figures.zip", (string)attachment.Attribute("FileName"));
                // The attachment's value is the zip's bytes in Base64, opened in memory.
                using (var zip = new ZipArchive(new MemoryStream(System.Convert.FromBase64String(attachment.Value))))
                    Assert.Equal(20000, zip.GetEntry("figures.txt").Length);
                // In this mode nothing is saved beside the store.
                Assert.False(Directory.Exists(Path.Combine(output, "a")));
                // the folder's row counts every attachment handled in it, not only the last item's
                Assert.Contains("a.pst\\Inbox,2,2,0,0,0,0,0,0,0,1", File.ReadAllLines(Path.Combine(output, "Report", "Export Report PST", "a.pst.csv")));
            }
        }

        [Fact]
        public void AnUntickedFolderAndAnotherFilesFoldersAreLeftOut()
        {
            using (var w = new Wizard())
            {
                string data = w.Store("data.pst", StoreFolder("Inbox", "Inbox", Mail("Data mail")));
                // a.pst is added first, so it is the first node under the root below.
                w.AddAndScan(Source(w), data);
                w.Form.tveFolderList.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Checked = false;   // a.pst › Inbox › Projects
                string output = w.Compress();
                Assert.Empty(Read(Path.Combine(output, "a.pst")).Descendants("Mail").Where(m => (string)m.Element("Subject") == "Plan, draft"));
                // Projects' mail is gone, Inbox's two stay in source order, and data.pst is
                // untouched by a.pst's tick.
                Assert.Equal(new[] { "Figures", "Later" }, Read(Path.Combine(output, "a.pst")).Descendants("Mail").Select(m => (string)m.Element("Subject")));
                Assert.Equal(new[] { "Data mail" }, Read(Path.Combine(output, "data.pst")).Descendants("Mail").Select(m => (string)m.Element("Subject")));
            }
        }

        [Fact]
        public void TheDemoKeepsFifteenItemsOfEachFolderAndASecondRunWritesBesideTheFirst()
        {
            using (var w = new Wizard())
            {
                // Twenty mails against the demo limit of 15, so five must be dropped.
                string src = w.Store("big.pst", StoreFolder("Inbox", "Inbox", Enumerable.Range(1, 20).Select(i => Mail("Mail " + i)).ToArray()));
                w.AddAndScan(src);
                string output = w.Compress();
                Assert.Contains("Demo version compress only first 15 items of each folder of PST Files.", w.Messages);
                Assert.Equal(15, Read(Path.Combine(output, "big.pst")).Descendants("Mail").Count());

                // Home re-enables adding so a second run can start on the same form.
                w.Click("btn_Home_Click");
                Assert.Same(w.Get<TabPage>("tpAdd"), w.Get<TabControl>("tabMergeOST").SelectedTab);
                Assert.True(w.Get<ToolStripMenuItem>("ToolStripMenuItem_AddFile").Enabled);
                Assert.True(w.Get<ToolStripMenuItem>("ToolStripMenuItem_AddFolder").Enabled);
                w.AddAndScan(src);
                w.Compress();
                // The first run's folder already exists, so the second run writes to one with
                // "(1)" appended without a space, and the first output is left in place.
                Assert.Equal(15, Read(Path.Combine(w.Folder, "PrinoVex PST Compress(1)", "big.pst")).Descendants("Mail").Count());
            }
        }
    
        [Fact]
        public void StopAsksThenStopsTheRunAndMarksItStopped()
        {
            using (var w = new Wizard())
            {
                // Thirty folders of 15 mails in each of two stores makes 900 items, each folder
                // within the demo's 15-item limit. The run is therefore still on a.pst when Stop
                // lands, and b.pst is never written.
                XElement[] folders = Enumerable.Range(1, 30).Select(f => StoreFolder("F" + f, "Inbox", Enumerable.Range(1, 15).Select(i => Mail("Mail " + i)).ToArray())).ToArray();
                w.AddAndScan(w.Store("a.pst", folders), w.Store("b.pst", folders));
                w.Get<TextBox>("txtdestMergeNew").Text = w.Folder;
                w.Click("btnselectNext_Click");
                w.Click("btnNextafterFilter_Click");
                // Stop is clicked only once the first report row exists, so the run has really
                // started.
                Pump(() => w.Form.dataGridView_ExportDisplyReport.Rows.Count > 0);
                w.Click("btnstop_Click");
                // The stop button reads Close once the run has ended, stopped or not.
                Pump(() => w.Get<Button>("btnstop").Text == "Close");
                Assert.Contains("Are you sure that you want to stop the process ?", w.Messages);
                Assert.Contains("Process has been stopped.", w.Messages);
                Assert.Equal("Stopped", w.Form.dataGridView_ExportDisplyReport.Rows[0].Cells[5].Value);
                Assert.False(File.Exists(Path.Combine(w.Folder, "PrinoVex PST Compress", "b.pst")));
            }
        }
    }
}
