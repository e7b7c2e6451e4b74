using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Xunit.Abstractions;
using static PSTCompress.Tests.Wizard;

namespace PSTCompress.Tests
{
    public class ReportTests
    {
        private readonly ITestOutputHelper output;
        public ReportTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Explore()
        {
            using (var w = new Wizard())
            {
                string src = w.Store("a.pst",
                    StoreFolder("Top of Personal Folders", "Inbox", Mail("Rootmail"),
                        StoreFolder("Inbox", "Inbox", Mail("Figures", attachments: Attachment("figures.txt", 20000)), Mail("Same"), Mail("Same"),
                            StoreFolder("Projects", "Inbox", Mail("Plan"))),
                        StoreFolder("Calendar", "Calendar", new XElement("AppointmentItem", new XElement("Subject", "Review"), new XElement("Start", "2024-03-04T10:00:00"), new XElement("End", "2024-03-04T11:00:00")))));
                w.AddAndScan(src);
                w.Form.sysChbSkipDuplicateItems.Checked = true;
                string outDir = w.Compress();
                foreach (var m in w.Messages) output.WriteLine("msg: " + m);
                foreach (var f in Directory.GetFileSystemEntries(w.Folder, "*", SearchOption.AllDirectories)) output.WriteLine(f + " " + (File.Exists(f) ? new FileInfo(f).Length : 0));
                foreach (var f in Directory.GetFiles(w.Folder, "*.csv", SearchOption.AllDirectories)) output.WriteLine(f + ":\n" + File.ReadAllText(f));
                foreach (var f in Directory.GetFiles(w.Folder, "*.pst", SearchOption.AllDirectories)) output.WriteLine(File.ReadAllText(f));
                Assert.True(false);
            }
        }
    }
}
