using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using RalvoVik;
using RalvoVik.Classes;
using RalvoVik.View;
using Xunit;
using static PSTCompress.Tests.Wizard;

namespace PSTCompress.Tests
{
    /// <summary>Job 6: the filter tab's options, each through a compress run on stand-in stores.</summary>
    public class FilterTests
    {
        /// <summary>
        /// Builds an item of any kind with only a subject and attachments, for folders other than
        /// mail.
        /// </summary>
        private static XElement Item(string kind, string subject, params XElement[] attachments) =>
            new XElement(kind, new XElement("Subject", subject), attachments);

        /// <summary>
        /// This matches any element with that Subject, so it works for non-mail items too. Single
        /// requires the subject to be unique in the store, and names come back in stored order.
        /// </summary>
        private static string[] Attachments(string outputDir, string subject) =>
            Read(Path.Combine(outputDir, "a.pst")).Descendants().Where(e => (string)e.Element("Subject") == subject)
                .Single().Elements("Attachment").Select(a => (string)a.Attribute("FileName")).ToArray();

        /// <summary>Next on the folder tab (destination: the wizard's folder), so the filter tab shows.</summary>
        private static void ToFilterTab(Wizard w)
        {
            // The destination is w.Folder, which is where Run looks for the output.
            w.Get<TextBox>("txtdestMergeNew").Text = w.Folder;
            w.Click("btnselectNext_Click");
            Assert.Same(w.Get<TabPage>("tbFilter"), w.Get<TabControl>("tabMergeOST").SelectedTab);
        }

        /// <summary>Next on the filter tab; waits for the run and returns the output folder.</summary>
        private static string Run(Wizard w)
        {
            w.Click("btnNextafterFilter_Click");
            // The stop button reading Close marks the run's end.
            Pump(() => w.Get<Button>("btnstop").Text == "Close", 60000);
            // The fixed folder name holds only for the first run in w.Folder; a second run there
            // writes to a "(1)" folder.
            return Path.Combine(w.Folder, "PrinoVex PST Compress");
        }

        /// <summary>What Add's DateRange dialog does on OK (showDateRangeFilter without ShowDialog).</summary>
        private static void AddDateRange(Wizard w, DateTime start, DateTime end)
        {
            var dialog = new DateRange();
            // The handler is bound by name at runtime, so renaming it fails here only when the
            // test runs.
            dialog.EventAddDateRange += (DateRange.addDateRange)Delegate.CreateDelegate(typeof(DateRange.addDateRange), w.Form, "DateRange_EventAddDateRange");
            dialog.dateTimePickerStart.Value = start;
            dialog.dateTimePickerEnd.Value = end;
            Assert.True(dialog.AddDateRange());
        }

        [Fact]
        public void UntickedItemTypesKeepTheirAttachments()
        {
            using (new KeepStatics())
            using (var w = new Wizard())
            {
                string src = w.Store("a.pst",
                    StoreFolder("Inbox", "Inbox", Mail("mail", attachments: Attachment("m.txt", 500))),
                    StoreFolder("Calendar", "Calendar", Item("AppointmentItem", "appointment", Attachment("c.txt", 500))),
                    StoreFolder("Tasks", "Task", Item("TaskItem", "task", Attachment("t.txt", 500))),
                    StoreFolder("Contacts", "Contact", Item("ContactItem", "contact", Attachment("p.txt", 500))),
                    StoreFolder("Journal", "Journal", Item("JournalItem", "journal", Attachment("j.txt", 500))));
                w.AddAndScan(src);
                ToFilterTab(w);
                // Under the default Remove action, mail, task and journal items lose their
                // attachments while unticked calendar and contact items keep theirs.
                w.Get<CheckBox>("ckbCalFilter").Checked = false;
                w.Get<CheckBox>("chbContactsFilter").Checked = false;
                string output = Run(w);

                Assert.Empty(Attachments(output, "mail"));
                Assert.Empty(Attachments(output, "task"));
                Assert.Empty(Attachments(output, "journal"));
                Assert.Equal(new[] { "c.txt" }, Attachments(output, "appointment"));
                Assert.Equal(new[] { "p.txt" }, Attachments(output, "contact"));
            }
        }

        [Fact]
        public void MailsSentOutsideEveryDateRangeKeepTheirAttachments()
        {
            using (new KeepStatics())
            using (var w = new Wizard())
            {
                // march lies inside the first range and last day at 18:00 on that range's end day.
                // april lies between the ranges and may inside the second. Once the second range
                // is removed, only the first two are taken: the end day counts in full, and a
                // removed range no longer applies.
                string src = w.Store("a.pst", StoreFolder("Inbox", "Inbox",
                    Mail("march", "2024-03-15T10:00:00", attachments: Attachment("a.txt", 500)),
                    Mail("last day", "2024-03-31T18:00:00", attachments: Attachment("b.txt", 500)),
                    Mail("april", "2024-04-10T10:00:00", attachments: Attachment("c.txt", 500)),
                    Mail("may", "2024-05-10T10:00:00", attachments: Attachment("d.txt", 500))));
                w.AddAndScan(src);
                ToFilterTab(w);

                AddDateRange(w, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
                AddDateRange(w, new DateTime(2024, 5, 1), new DateTime(2024, 5, 31));
                var grid = w.Get<DataGridView>("sysDataGridView1");
                Assert.Equal(2, grid.Rows.Count);
                // Rows keep the order they were added in.
                Assert.Equal(new DateTime(2024, 5, 1), grid.Rows[1].Cells[0].Value);
                Assert.Equal(new DateTime(2024, 5, 31), grid.Rows[1].Cells[1].Value);

                grid.ClearSelection();
                // Only the second row is selected, so Remove takes just that range.
                grid.Rows[1].Selected = true;
                w.Click("btnRemoveDateRange_Click");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(new DateTime(2024, 3, 1), grid.Rows[0].Cells[0].Value);
                // The form's dataTable shrinks with the grid, so the run filters on what the grid
                // shows.
                Assert.Equal(1, w.Form.dataTable.Rows.Count);

                string output = Run(w);
                Assert.Empty(Attachments(output, "march"));
                Assert.Empty(Attachments(output, "last day"));
                Assert.Equal(new[] { "c.txt" }, Attachments(output, "april"));
                Assert.Equal(new[] { "d.txt" }, Attachments(output, "may"));
            }
        }

        /// <summary>Size filter "more than" with the given limit (the box then unticked and ticked again if asked); returns the output folder.</summary>
        private static string RunWithSizeLimit(Wizard w, string unit, int value, bool tickAgain, params XElement[] attachments)
        {
            string src = w.Store("a.pst", StoreFolder("Inbox", "Inbox", Mail("sized", attachments: attachments)));
            w.AddAndScan(src);
            ToFilterTab(w);
            // The box is ticked before the unit, value and mode are set. tickAgain then checks
            // that unticking and reticking keeps "more than".
            w.Get<CheckBox>("sysSplitPSTChkb").Checked = true;
            w.Get<ComboBox>("cmbSelectMbGb").SelectedItem = unit;
            w.Get<NumericUpDown>("numericUpDown1").Value = value;
            w.Get<RadioButton>("rb_MoreThan").Checked = true;
            if (tickAgain)
            {
                w.Get<CheckBox>("sysSplitPSTChkb").Checked = false;
                w.Get<CheckBox>("sysSplitPSTChkb").Checked = true;
            }
            return Run(w);
        }

        [Fact]
        public void SizeLimitTakesOnlyAttachmentsAboveItInMegabytesAndGigabytes()
        {
            using (new KeepStatics())
            {
                using (var w = new Wizard())
                {
                    // ticked, then unticked: no size filter, so the attachment is zipped
                    w.Get<RadioButton>("rdioButtonExtractSaveAndCompressAttachments").Checked = true;
                    w.AddAndScan(w.Store("a.pst", StoreFolder("Inbox", "Inbox", Mail("sized", attachments: Attachment("scan.pdf", 500)))));
                    ToFilterTab(w);
                    w.Get<CheckBox>("sysSplitPSTChkb").Checked = true;
                    w.Get<CheckBox>("sysSplitPSTChkb").Checked = false;
                    Assert.Equal(new[] { "scan.zip" }, Attachments(Run(w), "sized"));
                }
                using (var w = new Wizard())
                {
                    // "more than" chosen, then the box unticked and ticked again: still "more than"
                    string output = RunWithSizeLimit(w, "MB", 50, true, Attachment("big.bin", 50 * 1024 * 1024), Attachment("small.bin", 100 * 1024));
                    Assert.Equal(new[] { "small.bin" }, Attachments(output, "sized"));
                }
                using (var w = new Wizard())
                {
                    // 2048 MB is 2,147,483,648 bytes, one past int.MaxValue. A 102,400-byte
                    // attachment must still count as below it.
                    string output = RunWithSizeLimit(w, "MB", 2048, false, Attachment("small.bin", 100 * 1024));
                    Assert.Equal(new[] { "small.bin" }, Attachments(output, "sized"));
                }
                using (var w = new Wizard())
                {
                    // The GB unit with a limit of 1 must still leave a 102,400-byte attachment
                    // below it.
                    string output = RunWithSizeLimit(w, "GB", 1, false, Attachment("small.bin", 100 * 1024));
                    Assert.Equal(new[] { "small.bin" }, Attachments(output, "sized"));
                }
                using (var w = new Wizard())
                {
                    // "up to" (the default) takes only the attachments at or below the limit
                    w.AddAndScan(w.Store("a.pst", StoreFolder("Inbox", "Inbox", Mail("sized", attachments: new[] { Attachment("big.bin", 50 * 1024 * 1024 + 1), Attachment("small.bin", 100 * 1024) }))));
                    ToFilterTab(w);
                    w.Get<CheckBox>("sysSplitPSTChkb").Checked = true;
                    w.Get<ComboBox>("cmbSelectMbGb").SelectedItem = "MB";
                    w.Get<NumericUpDown>("numericUpDown1").Value = 50;
                    Assert.Equal(new[] { "big.bin" }, Attachments(Run(w), "sized"));
                }
            }
        }

        private static string RunWithTypes(Wizard w, string option, string types)
        {
            // The mixed mail carries all three types; the other two mails each carry only a single
            // type.
            string src = w.Store("a.pst", StoreFolder("Inbox", "Inbox",
                Mail("mixed", attachments: new[] { Attachment("a.pdf", 500), Attachment("b.doc", 500), Attachment("c.txt", 500) }),
                Mail("doc only", attachments: Attachment("d.doc", 500)),
                Mail("pdf only", attachments: Attachment("e.pdf", 500))));
            w.AddAndScan(src);
            ToFilterTab(w);
            w.Get<CheckBox>("chkbxIncludeExcludeOption").Checked = true;
            w.Get<RadioButton>(option).Checked = true;
            w.Get<TextBox>("txtbxIncludeExclude").Text = types;
            return Run(w);
        }

        [Fact]
        public void IncludeTakesOnlyTheListedTypesAndExcludeOnlyTheOthers()
        {
            using (new KeepStatics())
            {
                using (var w = new Wizard())
                {
                    // Include takes a.pdf, c.txt and e.pdf and leaves the .doc files. Types are
                    // written without dots, comma-separated.
                    string output = RunWithTypes(w, "rbtnInclude", "pdf,txt");
                    Assert.Equal(new[] { "b.doc" }, Attachments(output, "mixed"));
                    Assert.Equal(new[] { "d.doc" }, Attachments(output, "doc only"));
                    Assert.Empty(Attachments(output, "pdf only"));
                }
                using (var w = new Wizard())
                {
                    // Exclude takes only the .doc files and leaves the listed types.
                    string output = RunWithTypes(w, "rbtnExclude", "pdf,txt");
                    Assert.Equal(new[] { "a.pdf", "c.txt" }, Attachments(output, "mixed"));
                    Assert.Empty(Attachments(output, "doc only"));
                    Assert.Equal(new[] { "e.pdf" }, Attachments(output, "pdf only"));
                }
                using (var w = new Wizard())
                {
                    w.AddAndScan(w.Store("a.pst", StoreFolder("Inbox", "Inbox", Mail("m"))));
                    ToFilterTab(w);
                    w.Get<CheckBox>("chkbxIncludeExcludeOption").Checked = true;
                    // An empty type list is refused, the run does not start, and the filter tab
                    // stays shown.
                    w.Get<TextBox>("txtbxIncludeExclude").Text = "";
                    w.Click("btnNextafterFilter_Click");
                    Assert.Contains("Please enter the file types that you want to Exclude/Include", w.Messages);
                    Assert.Same(w.Get<TabPage>("tbFilter"), w.Get<TabControl>("tabMergeOST").SelectedTab);
                }
            }
        }

        [Fact]
        public void DuplicatesByTheChosenCriteriaAreSkippedAndCounted()
        {
            using (new KeepStatics())
            using (var w = new Wizard())
            {
                // By Subject and Body only the second Hello/first is a duplicate. Hello/second and
                // Other/first each differ in one criterion, and the two non-Latin bodies differ
                // and must both stay, so the count is 1.
                string src = w.Store("a.pst", StoreFolder("Inbox", "Inbox",
                    Mail("Hello", body: "first"), Mail("Hello", body: "first"), Mail("Hello", body: "second"), Mail("Other", body: "first"),
                    Mail("Hello", body: "да"), Mail("Hello", body: "не")));
                w.AddAndScan(src);
                ToFilterTab(w);
                w.Get<CheckBox>("sysChbSkipDuplicateItems").Checked = true;
                // Ticking the skip box enables Specify Criteria.
                Assert.True(w.Get<Button>("sysbtnSpecifyCriteria").Enabled);

                // Specify Criteria: the dialog as sysbtnSpecifyCriteria_Click makes it; tick Body besides Subject, then OK.
                var dialog = new RemoveDuplicateOptionForm(w.Get<CheckBox>("chbMailFilter").Checked, w.Get<CheckBox>("ckbCalFilter").Checked,
                    w.Get<CheckBox>("chbContactsFilter").Checked, w.Get<CheckBox>("chbTaskFilter").Checked, w.Get<CheckBox>("chbJournalFilter").Checked, true);
                dialog.EventcheckChangeSkipCheckbox += (RemoveDuplicateOptionForm.checkChangeSkipCheckbox)Delegate.CreateDelegate(
                    typeof(RemoveDuplicateOptionForm.checkChangeSkipCheckbox), w.Form, "RemoveDuplicateform_EventcheckChangeSkipCheckbox");
                ((CheckBox)dialog.Controls.Find("chk_Mail_body", true).Single()).Checked = true;
                Assert.True(((CheckBox)dialog.Controls.Find("chk_Mail_Subject", true).Single()).Checked);
                Assert.True(dialog.ApplyCriteria());

                // a criterion ticked, then the dialog closed from its title bar: the criteria stay as OK left them
                Func<RemoveDuplicateOptionForm> criteria = () => new RemoveDuplicateOptionForm(true, false, false, false, false, true);
                var closed = criteria();
                closed.Show();
                ((CheckBox)closed.Controls.Find("chk_Mail_To", true).Single()).Checked = true;
                closed.Close();
                // A tick left by a dialog closed without OK must not show in the next one.
                Assert.False(((CheckBox)criteria().Controls.Find("chk_Mail_To", true).Single()).Checked);

                string output = Run(w);
                var subjects = Read(Path.Combine(output, "a.pst")).Descendants("Mail").Select(m => (string)m.Element("Subject") + "/" + (string)m.Element("Body"));
                Assert.Equal(new[] { "Hello/first", "Hello/second", "Other/first", "Hello/да", "Hello/не" }, subjects);
                Assert.Equal(1, w.Form.dataGridView_ExportDisplyReport.Rows[0].Cells["duplicate_items"].Value);
            }
        }

        [Fact]
        public void RepliesAndForwardsLoseTheQuotedOriginal()
        {
            using (new KeepStatics())
            using (var w = new Wizard())
            {
                // Only the RE: and FW: mails are cut, at an "-----Original Message-----" line or a
                // "From:" line. Notes keeps its From: line. The HTML mail has no Body in the
                // source.
                string src = w.Store("a.pst", StoreFolder("Inbox", "Inbox",
                    Mail("RE: Figures", body: "Thanks, looks good.\n-----Original Message-----\nFrom: Bob\nSee the figures."),
                    Mail("FW: Plan", body: "For you.\nFrom: Carl\nThe plan."),
                    Mail("Notes", body: "Agenda\nFrom: the minutes"),
                    new XElement("Mail", new XElement("Subject", "RE: Html"), new XElement("SenderEmailAddress", "ann@example.com"),
                        new XElement("HTMLBody", "<html><body><p>Thanks.</p><p>-----Original Message-----</p><p>From: Bob</p><p>See.</p></body></html>"))));
                w.AddAndScan(src);
                ToFilterTab(w);
                w.Get<CheckBox>("syschk_Repliedtext").Checked = true;
                string output = Run(w);

                Func<string, string> body = subject => (string)Read(Path.Combine(output, "a.pst")).Descendants("Mail")
                    .Single(m => (string)m.Element("Subject") == subject).Element("Body");
                // TrimEnd allows whitespace left where the quote was cut.
                Assert.Equal("Thanks, looks good.", body("RE: Figures").TrimEnd());
                Assert.Equal("For you.", body("FW: Plan").TrimEnd());
                Assert.Equal("Agenda\nFrom: the minutes", body("Notes").TrimEnd());
                // The HTML-only mail gains a plain Body in the output, cut the same way.
                Assert.StartsWith("Thanks.", body("RE: Html"));
                Assert.DoesNotContain("See.", body("RE: Html"));
                string html = (string)Read(Path.Combine(output, "a.pst")).Descendants("Mail").Single(m => (string)m.Element("Subject") == "RE: Html").Element("HTMLBody");
                // The HTML keeps its markup up to the cut.
                Assert.StartsWith("<html><body><p>Thanks.</p>", html);
                Assert.DoesNotContain("See.", html);
            }
        }

        [Fact]
        public void OutlookModeShowsItsLabelAndTakesTheWriterNamedInWriterXml()
        {
            string writerXml = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "XML", "Writer.xml");
            // The shipped text is kept so that finally restores it even when an assertion fails,
            // since other tests read the same file.
            string shipped = File.ReadAllText(writerXml);
            using (new KeepStatics())
            using (var w = new Wizard())
            {
                try
                {
                    // Replace only matches the attribute written exactly as Dll="PAW.dll"; any
                    // other spelling leaves the file unchanged.
                    File.WriteAllText(writerXml, shipped.Replace("Dll=\"PAW.dll\"", "Dll=\"OutlookWriter.dll\""));
                    w.AddAndScan(w.Store("a.pst", StoreFolder("Inbox", "Inbox", Mail("m"))));
                    ToFilterTab(w);
                    var label = w.Get<Label>("lbl_chkoutlookmode");
                    // The label shows only while chk_outlookmode is ticked.
                    Assert.False(label.Visible);
                    w.Get<CheckBox>("chk_outlookmode").Checked = true;
                    Assert.True(label.Visible);
                    string output = Run(w);
                    // The writer named in Writer.xml (absent here) is taken instead of PAW.dll, so nothing is written.
                    Assert.False(File.Exists(Path.Combine(output, "a.pst")));
                }
                finally
                {
                    File.WriteAllText(writerXml, shipped);
                }
            }
        }
    }
}
