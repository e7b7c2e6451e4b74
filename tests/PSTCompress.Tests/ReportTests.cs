using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BelteNia;
using PrinoVexReport;
using RalvoVik.Classes;
using TORTEZA.MailExaminerCommon;
using Xunit;
using static PSTCompress.Tests.Wizard;

namespace PSTCompress.Tests
{
    /// <summary>Job 8: the export, attachment, fail and duplicate reports of a compress run, as CSV and as PDF, and after Stop.</summary>
    public class ReportTests
    {
        /// <summary>
        /// A static long, so KeepStatics puts it back after each test.
        /// </summary>
        private static readonly FieldInfo MaxPSTSize = typeof(MessageClass).GetField("MaxPSTSize", BindingFlags.Static | BindingFlags.NonPublic);

        // Inbox: a mail with an attachment, a duplicate pair, and a mail that alone is larger than the PST size limit
        // the test sets (the writer refuses it); a subfolder and a calendar folder with a comma in its name.
        private static string Source(Wizard w) => w.Store("a.pst",
            StoreFolder("Inbox", "Inbox", Mail("Figures", attachments: Attachment("figures.txt", 20000)), Mail("Same"), Mail("Same"),
                Mail("Huge", body: new string('x', 30000)),
                StoreFolder("Projects", "Inbox", Mail("Plan", attachments: Attachment("plan.txt", 300)))),
            StoreFolder("Calendar, 2024", "Calendar", new XElement("AppointmentItem", new XElement("Subject", "Review"),
                new XElement("Start", "2024-03-04T10:00:00"), new XElement("End", "2024-03-04T11:00:00"))));

        /// <summary>Scans the source, ticks Skip duplicate items (default criteria) and, if asked, the PDF report format, and compresses
        /// with a PST size limit of 20000 bytes.</summary>
        private static string Run(Wizard w, bool pdf)
        {
            w.AddAndScan(Source(w));
            // Set after the scan and before the run. The 30000-character body of Huge is over
            // 20000, so that mail lands in the Fail Report, while the 20000-byte attachment of
            // Figures is removed.
            MaxPSTSize.SetValue(null, 20000L);
            w.Get<CheckBox>("sysChbSkipDuplicateItems").Checked = true;
            w.Get<CheckBox>("chkBox_ReportFormat").Checked = pdf;
            return Path.Combine(w.Compress(), "Report");
        }

        private static string[] Lines(string path) => File.ReadAllLines(path);

        /// <summary>The text of a PDF, one line per table row, runs of blanks made one.</summary>
        private static string PdfText(string path)
        {
            // pdftotext must be on PATH. -layout keeps a table row on one line, and "-" sends the
            // text to standard output.
            using (Process process = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Output is read to the end before WaitForExit, so a full pipe cannot block the
                // child.
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Collapsing blanks lets the asserts use single spaces whatever the column widths.
                return Regex.Replace(text, "[ \t]+", " ");
            }
        }

        [Fact]
        public void CsvReportsHoldARowPerFolderAttachmentFailureAndDuplicate()
        {
            using (new KeepStatics())
            using (var w = new Wizard())
            {
                string report = Run(w, false);

                // Inbox holds 4 items: Figures, Same twice and Huge. Mails is 2 because one Same
                // is skipped as a duplicate and Huge fails. The calendar path is quoted for its
                // comma.
                Assert.Equal(new[]
                {
                    "Folder Path,Total Item Count,Mails,Calendar,Contacts,Distribution List,Journals,Task,Notes,Failed Count,Attachment Count",
                    @"a.pst\Inbox,4,2,0,0,0,0,0,0,1,1",
                    @"a.pst\Inbox\Projects,1,1,0,0,0,0,0,0,0,1",
                    @"""a.pst\Calendar, 2024"",1,0,1,0,0,0,0,0,0,0",
                }, Lines(Path.Combine(report, "Export Report PST", "a.pst.csv")));

                string[] attachments = Lines(Path.Combine(report, "Attachment Export Report", "a.pst.csv"));
                Assert.Equal("Folder Path,Email Subject,Attachment Path,Success Count,Failed Count", attachments[0]);
                Assert.Contains(@"a.pst\Inbox,Figures,Removed,1,0", attachments);
                Assert.Contains(@"a.pst\Inbox\Projects,Plan,Removed,1,0", attachments);

                Assert.Equal(new[] { "Folder Path,Type,Subject", @"a.pst\Inbox,Mail,Huge" },
                    Lines(Path.Combine(report, "Fail Report", "a.pst.csv")));

                // This file is named after the store without its .pst extension.
                Assert.Equal(new[] { "FolderPath,Subject,Duplicate Item Count,Fail Duplicate Item Count", @"a.pst\Inbox,Same,1,0" },
                    Lines(Path.Combine(report, "Duplicate Report", "a.csv")));

                // A report whose file cannot be made (a folder stands in its place) or whose columns repeat is not reported as begun.
                IReport csv = new ReportGenerator();
                // The Report folder itself is the path, so the file cannot be created.
                Assert.False(csv.GenerateReport(new ReportDetails { m_reportPath = report }, new List<string> { "A" }));
                Assert.False(csv.GenerateReport(new ReportDetails { m_reportPath = Path.Combine(w.Folder, "b.csv") }, new List<string> { "A", "A" }));
            }
        }

        [Fact]
        public void PdfExportReportHoldsEveryFolderAndTheAttachmentReportIsItsOwnPdf()
        {
            using (new KeepStatics())
            using (var w = new Wizard())
            {
                Run(w, true);
                // BatchOSTManager puts the PDF reports under the destination's parent folder (here the folder chosen).
                string report = Path.Combine(w.Folder, "Report");

                string export = PdfText(Path.Combine(report, "Export Report", "a.pst.pdf"));
                Assert.Contains("Source : a.pst", export);
                Assert.Contains("Folder Path", export);
                Assert.Contains(@"a.pst\Inbox 4 2 0 0 0 0 0 0 1 1", export);
                Assert.Contains(@"a.pst\Inbox\Projects 1 1 0 0 0 0 0 0 0 1", export);
                Assert.Contains(@"a.pst\Calendar, 2024 1 0 1 0 0 0 0 0 0 0", export);
                // Attachment rows go only to their own PDF.
                Assert.DoesNotContain("Removed", export);

                string attachments = PdfText(Path.Combine(report, "Attachment Export Report", "a.pst.pdf"));
                Assert.Contains(@"a.pst\Inbox Figures Removed 1 0", attachments);
                Assert.Contains(@"a.pst\Inbox Mail Huge", PdfText(Path.Combine(report, "Fail Report", "a.pst.pdf")));

                // Where wkhtmltopdf cannot be run, the PDF is not reported as saved.
                IReport pdf = new ReportGenerator();
                var details = new ReportDetails { m_reportPath = Path.Combine(w.Folder, "b.pdf"), m_format = m_ReportFormat.PDF };
                Assert.True(pdf.GenerateReport(details, new List<string> { "A" }));
                string path = Environment.GetEnvironmentVariable("PATH");
                // With PATH empty, wkhtmltopdf cannot be found. The finally block restores PATH
                // for later tests.
                Environment.SetEnvironmentVariable("PATH", "");
                try { Assert.False(pdf.SaveReport(details)); }
                finally { Environment.SetEnvironmentVariable("PATH", path); }
            }
        }

        [Fact]
        public void StopKeepsTheRowsOfTheFoldersWrittenSoFar()
        {
            using (new KeepStatics())
            using (var w = new Wizard())
            {
                w.AddAndScan(w.Store("a.pst", Enumerable.Range(1, 4).Select(i => StoreFolder("F" + i, "Inbox",
                    Mail("A" + i, attachments: Attachment("a" + i + ".txt", 3000)), Mail("D" + i), Mail("D" + i))).ToArray()));
                w.Get<CheckBox>("sysChbSkipDuplicateItems").Checked = true;
                // Set here because Compress would wait for the whole run, leaving no chance to
                // press Stop.
                w.Get<TextBox>("txtdestMergeNew").Text = w.Folder;
                // Stop is pressed while the run waits at the end of F1, after the run's own handler of that folder.
                using (var paused = new ManualResetEventSlim())
                using (var resume = new ManualResetEventSlim())
                {
                    // Only the first completion blocks, and only for up to 60 s, so a failed test
                    // cannot hang the run forever.
                    w.Batch.m_objReaderManager.eveFolderItemsCompletion += done => { if (!paused.IsSet) { paused.Set(); resume.Wait(60000); } };
                    w.Click("btnselectNext_Click");
                    w.Click("btnNextafterFilter_Click");
                    Pump(() => paused.IsSet, 60000);
                    w.Click("btnstop_Click");
                    // Resumed after Stop, so the run sees the stop before it starts F2.
                    resume.Set();
                }
                Pump(() => w.Get<Button>("btnstop").Text == "Close", 60000);

                Assert.Contains("Process has been stopped.", w.Messages);
                string report = Path.Combine(w.Folder, "PrinoVex PST Compress", "Report");
                // F1 holds 3 items. Mails is 2 because one D1 is skipped as a duplicate. No row
                // for F2 to F4 may appear.
                Assert.Equal(new[] { @"a.pst\F1,3,2,0,0,0,0,0,0,0,1" }, Lines(Path.Combine(report, "Export Report PST", "a.pst.csv")).Skip(1));
                Assert.Equal(new[] { @"a.pst\F1,A1,Removed,1,0", @"a.pst\F1,D1,Removed,0,0" },
                    Lines(Path.Combine(report, "Attachment Export Report", "a.pst.csv")).Skip(1));
                Assert.Equal(new[] { @"a.pst\F1,D1,1,0" }, Lines(Path.Combine(report, "Duplicate Report", "a.csv")).Skip(1));
            }
        }
    }
}
