using System.IO;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

namespace PSTCompress.Tests
{
    public class SmokeTests
    {
        private readonly ITestOutputHelper output;
        public SmokeTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Smoke()
        {
            using (var w = new Wizard())
            {
                output.WriteLine("title: " + w.Form.Text);
                string src = w.Store("a.pst", Wizard.StoreFolder("Inbox", "Inbox", Wizard.Mail("m1", attachments: Wizard.Attachment("x.txt", 5000)), Wizard.Mail("m2")));
                w.AddAndScan(src);
                output.WriteLine("tree nodes: " + w.Form.tveFolderList.Nodes.Count + " " + string.Join(",", w.Form.tveFolderList.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text + n.Nodes.Count)));
                var b = w.Batch;
                output.WriteLine("f_folderPath: " + string.Join("|", b.f_folderPath.ToArray()));
                output.WriteLine("m_FolderList: " + string.Join("|", b.m_FolderList.Keys));
                output.WriteLine("readers: " + b.m_objReaderManager.ReaderList.Count);
                output.WriteLine("form folderlist: " + string.Join("|", w.Get<System.Collections.ArrayList>("m_FolderList").ToArray()));
                string outDir = w.Compress();
                foreach (var m in w.Messages) output.WriteLine("msg: " + m);
                foreach (var f in Directory.GetFileSystemEntries(w.Folder, "*", SearchOption.AllDirectories)) output.WriteLine(f + " " + (File.Exists(f) ? new FileInfo(f).Length : 0));
                foreach (var f in Directory.GetFiles(w.Folder, "*.pst", SearchOption.AllDirectories)) output.WriteLine(File.ReadAllText(f));
                Assert.True(false);
            }
        }
    }
}
