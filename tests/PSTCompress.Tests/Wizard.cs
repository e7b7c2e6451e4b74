/*
 * Starts MainForm in demo mode as the program would, with a WindowsFormsSynchronizationContext so
 * background work reports back on the test thread. Every dialog goes through SysUtil.Answer, which
 * records the message and returns Reply. Tests reach private fields and handlers by reflection
 * through Get and Click, and wait with Pump, which polls a condition while handling window
 * messages. Store and its helpers write XML input files, which go to AddAndScan and then Compress
 * in that order. Dispose undoes the hook and deletes the temporary folder. KeepStatics snapshots
 * MessageClass's writable static value and string fields and restores them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using RalvoVik;
using RalvoVik.Classes;
using SysFramework.Tools;

namespace PSTCompress.Tests
{
    /// <summary>Drives MainForm as a user would: started as Program.Main starts it, dialogs answered here.</summary>
    internal sealed class Wizard : IDisposable
    {
        public readonly MainForm Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Returned for every question; tests change it before an action that asks one.
        /// </summary>
        public DialogResult Reply = DialogResult.Yes;
        /// <summary>
        /// A fresh folder per Wizard, so tests do not share files.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "pstc-" + Guid.NewGuid().ToString("N"));

        public Wizard()
        {
            Directory.CreateDirectory(Folder);
            // as under Application.Run: background workers report back on this (the UI) thread
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            SysUtil.Answer = message => { Messages.Add(message); return Reply; };
            Form = new MainForm("DEMO", "100");
            Form.Show();
            // Pumps for the full 300 ms, since the condition is never true, so startup work
            // finishes.
            Pump(() => false, 300);
        }

        /// <summary>
        /// Looks for static fields as well; the cast throws if the field has another type, and a
        /// wrong name gives a NullReferenceException.
        /// </summary>
        public T Get<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);

        public object Presenter => Get<object>("m_objMainFormPresenter");

        public RalvoVik.Model.BatchOSTManager Batch => (RalvoVik.Model.BatchOSTManager)Presenter.GetType().GetField("m_objBatchOSTManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Presenter);

        /// <summary>Raises a handler as its control would, e.g. Click("btnNext_Click").</summary>
        public void Click(string handler) =>
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, new object[] { Form, EventArgs.Empty });

        /// <summary>
        /// Returns when until is true or the time is up, without telling which; callers' assertions
        /// notice a timeout.
        /// </summary>
        public static void Pump(Func<bool> until, int milliseconds = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One last pass, so callbacks posted just before the condition became true are still
            // run.
            Application.DoEvents();
        }

        /// <summary>Writes a stand-in PST store: folders are XElements made with StoreFolder.</summary>
        public string Store(string fileName, params XElement[] folders)
        {
            string path = Path.Combine(Folder, fileName);
            new XDocument(new XElement("PersonalStorage", folders)).Save(path);
            return path;
        }

        public static XElement StoreFolder(string name, string type, params object[] content) =>
            new XElement("Folder", new XAttribute("Name", name), new XAttribute("Type", type), content);

        public static XElement Mail(string subject, string sentOn = "2024-03-01T09:30:00", string body = "Hello", params XElement[] attachments) =>
            new XElement("Mail", new XElement("Subject", subject), new XElement("SenderName", "Ann Lee"), new XElement("SenderEmailAddress", "ann@example.com"),
                new XElement("To", "bob@example.com"), new XElement("SentOn", sentOn), new XElement("Body", body), attachments);

        /// <summary>
        /// Size counts raw bytes; the Base64 text is longer, e.g. 20000 bytes give 4 × 6667 = 26668
        /// characters.
        /// </summary>
        public static XElement Attachment(string fileName, int size) =>
            new XElement("Attachment", new XAttribute("FileName", fileName), Convert.ToBase64String(Enumerable.Repeat((byte)'a', size).ToArray()));

        /// <summary>Adds the files through the presenter as Add File does, scans them (Next) and waits for the tree.</summary>
        public void AddAndScan(params string[] files)
        {
            foreach (string file in files)
                Presenter.GetType().GetMethod("AddFile").Invoke(Presenter, new object[] { file });
            Click("btnNext_Click");
            // The scan is over when the picture box is hidden; gives up after the default 30 s.
            Pump(() => !Get<PictureBox>("pictureBox1").Visible);
        }

        /// <summary>Next on the folder tab with the given destination, then Next on the filter tab; waits for the run.</summary>
        public string Compress()
        {
            Get<TextBox>("txtdestMergeNew").Text = Folder;
            Click("btnselectNext_Click");
            Click("btnNextafterFilter_Click");
            // The stop button reads Close once the run has ended.
            Pump(() => Get<Button>("btnstop").Text == "Close", 60000);
            return Path.Combine(Folder, "PrinoVex PST Compress");
        }

        public static XDocument Read(string path) => XDocument.Load(path);

        public void Dispose()
        {
            // Any question asked while the form is disposed is answered Yes, whatever a test left
            // in Reply.
            Reply = DialogResult.Yes;
            Form.Dispose();
            SysUtil.Answer = null;
            // Only IOException, e.g. a file still open, is ignored; other errors propagate.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>Puts MessageClass's settings (flags, sizes, strings) back as they were.</summary>
    internal sealed class KeepStatics : IDisposable
    {
        /// <summary>
        /// Snapshot taken at construction, so create it before changing any setting; readonly,
        /// const and reference-typed fields other than strings are left out.
        /// </summary>
        private readonly Dictionary<FieldInfo, object> saved = typeof(MessageClass)
            .GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => !f.IsInitOnly && !f.IsLiteral && (f.FieldType.IsValueType || f.FieldType == typeof(string)))
            .ToDictionary(f => f, f => f.GetValue(null));

        public void Dispose()
        {
            // Writes back every saved field, changed or not.
            foreach (var pair in saved)
                pair.Key.SetValue(null, pair.Value);
        }
    }
}
