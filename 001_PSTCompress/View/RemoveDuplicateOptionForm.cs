/*
 * Builds one tab of check boxes for each enabled item kind from a static criteria table and
 * records each shown flag's value when the form opens. Ticking a box writes the MessageClass
 * static flag at once, so other code reading the flags while the dialog is open sees the
 * unconfirmed values. OK leaves the flags as ticked and reports through
 * EventcheckChangeSkipCheckbox whether any shown criterion is still on. Cancel, Esc, the title-bar
 * close and any other close without OK write the recorded values back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using RalvoVik.Classes;

namespace RalvoVik.View
{
    /// <summary>
    /// Duplicate criteria: for each item kind the filter tab enables, one check box per
    /// MessageClass.Kind_Field flag that WriterManager's duplicate key builders read.
    /// A check box shows the flag's current value and sets it when changed.
    /// </summary>
    public class RemoveDuplicateOptionForm : Form
    {
        /// <summary>
        /// The argument is true when at least one shown criterion is ticked.
        /// </summary>
        public delegate void checkChangeSkipCheckbox(bool val);

        public event checkChangeSkipCheckbox EventcheckChangeSkipCheckbox;

        /// <summary>One duplicate criterion: the item kind, its label and the MessageClass flag behind it.</summary>
        private class Criterion
        {
            public string m_strKind;
            public string m_strFlag;
            public string m_strLabel;
            private FieldInfo m_objField;

            /// <summary>
            /// The field is found by name among MessageClass's public and non-public static fields.
            /// If the name matches nothing, GetField returns null, the constructor still succeeds,
            /// and Get or Set throws NullReferenceException later.
            /// </summary>
            public Criterion(string p_strKind, string p_strFlag, string p_strLabel)
            {
                m_strKind = p_strKind;
                m_strFlag = p_strFlag;
                m_strLabel = p_strLabel;
                m_objField = typeof(MessageClass).GetField(p_strFlag, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            }

            /// <summary>
            /// Assumes the field is a bool; any other type throws InvalidCastException.
            /// </summary>
            public bool Get() { return (bool)m_objField.GetValue(null); }

            /// <summary>
            /// Writes a process-wide static, so the change applies to every reader of that flag
            /// immediately.
            /// </summary>
            public void Set(bool p_bValue) { m_objField.SetValue(null, p_bValue); }
        }

        /// <summary>
        /// Kind keys match Criterion.m_strKind; tab titles are passed separately, so the key "Task"
        /// gets the title "Tasks".
        /// </summary>
        private const string MAIL = "Mail";
        private const string CALENDAR = "Calendar";
        private const string CONTACTS = "Contacts";
        private const string TASK = "Task";
        private const string JOURNAL = "Journal";
        private const string NOTES = "Notes";

        /// <summary>
        /// Table order sets check box order and layout within each tab. The array is static, so the
        /// field lookups happen once per process.
        /// </summary>
        private static readonly Criterion[] m_arrCriteria = new Criterion[]
        {
            new Criterion(MAIL, "Mail_Subject", "Subject"),
            new Criterion(MAIL, "Mail_body", "Body"),
            new Criterion(MAIL, "Mail_To", "To"),
            new Criterion(MAIL, "Mail_From", "From"),
            new Criterion(MAIL, "Mail_CC", "Cc"),
            new Criterion(MAIL, "Mail_BCC", "Bcc"),
            new Criterion(MAIL, "Mail_SenderName", "Sender Name"),
            new Criterion(MAIL, "Mail_Attachment", "Attachment"),
            new Criterion(MAIL, "Mail_InternetMsgId", "Internet Message Id"),
            new Criterion(MAIL, "Mail_SendDateTime", "Sent Date"),

            new Criterion(CALENDAR, "Calender_Subject", "Subject"),
            new Criterion(CALENDAR, "Calender_StartDate", "Start Date"),
            new Criterion(CALENDAR, "Calender_EndDate", "End Date"),
            new Criterion(CALENDAR, "Calender_Location", "Location"),
            new Criterion(CALENDAR, "Calender_To", "To"),
            new Criterion(CALENDAR, "Calender_CC", "Cc"),
            new Criterion(CALENDAR, "Calender_Bcc", "Bcc"),
            new Criterion(CALENDAR, "Calender_SenderName", "Sender Name"),
            new Criterion(CALENDAR, "Calender_Categories", "Categories"),
            new Criterion(CALENDAR, "Calender_Attachment", "Attachment"),

            new Criterion(CONTACTS, "Contact_FullName", "Full Name"),
            new Criterion(CONTACTS, "Contact_MailAddress", "Mail Address"),
            new Criterion(CONTACTS, "Contact_MobileNo", "Mobile No"),
            new Criterion(CONTACTS, "Contact_HomePhoneNo", "Home Phone No"),
            new Criterion(CONTACTS, "Contact_JobTitles", "Job Title"),
            new Criterion(CONTACTS, "Contact_Company", "Company"),
            new Criterion(CONTACTS, "Contact_BusinessAddress", "Business Address"),
            new Criterion(CONTACTS, "Contact_Location", "Location"),
            new Criterion(CONTACTS, "Contact_Category", "Category"),
            new Criterion(CONTACTS, "Contact_BirthDay", "Birthday"),
            new Criterion(CONTACTS, "Contact_Subject", "Subject"),

            new Criterion(TASK, "Task_Subject", "Subject"),
            new Criterion(TASK, "Task_StartDate", "Start Date"),
            new Criterion(TASK, "Task_DueDate", "Due Date"),
            new Criterion(TASK, "Task_Body", "Body"),
            new Criterion(TASK, "Task_status", "Status"),
            new Criterion(TASK, "Task_Categories", "Categories"),
            new Criterion(TASK, "Task_Companies", "Companies"),
            new Criterion(TASK, "Task_Attachment", "Attachment"),

            new Criterion(JOURNAL, "Journal_Subject", "Subject"),
            new Criterion(JOURNAL, "Journal_Start", "Start Date"),
            new Criterion(JOURNAL, "Journal_Body", "Body"),
            new Criterion(JOURNAL, "Journal_EntryType", "Entry Type"),
            new Criterion(JOURNAL, "Journal_Categories", "Categories"),
            new Criterion(JOURNAL, "Journal_Companies", "Companies"),
            new Criterion(JOURNAL, "Journal_Attachment", "Attachment"),

            new Criterion(NOTES, "Notes_Subject", "Subject"),
            new Criterion(NOTES, "Notes_Body", "Body"),
            new Criterion(NOTES, "Notes_Categories", "Categories"),
            new Criterion(NOTES, "Notes_CreationTime", "Creation Time"),
            new Criterion(NOTES, "Notes_Size", "Size"),
        };

        //criteria shown (kinds the filter tab enabled) and their values when the form opened
        private List<Criterion> m_lstShown = new List<Criterion>();
        /// <summary>
        /// Criterion does not override Equals, so keys compare by reference. Each criterion appears
        /// once because each kind is added at most once.
        /// </summary>
        private Dictionary<Criterion, bool> m_dicOriginal = new Dictionary<Criterion, bool>();

        /// <summary>
        /// The call order sets the tab order, and disabled kinds get no tab. With all six false the
        /// tab control is empty and ApplyCriteria reports false.
        /// </summary>
        public RemoveDuplicateOptionForm(bool p_bMail, bool p_bCalendar, bool p_bContacts, bool p_bTask, bool p_bJournal, bool p_bNotes)
        {
            InitializeComponent();

            AddCriteriaPage(MAIL, "Mail", p_bMail);
            AddCriteriaPage(CALENDAR, "Calendar", p_bCalendar);
            AddCriteriaPage(CONTACTS, "Contacts", p_bContacts);
            AddCriteriaPage(TASK, "Tasks", p_bTask);
            AddCriteriaPage(JOURNAL, "Journal", p_bJournal);
            AddCriteriaPage(NOTES, "Notes", p_bNotes);
        }

        //---------------------------------------------------------
        //Purpose : adds a tab with one check box per criterion of the kind
        //---------------------------------------------------------
        private void AddCriteriaPage(string p_strKind, string p_strTitle, bool p_bEnabled)
        {
            if (!p_bEnabled)
                return;

            TabPage l_objPage = new TabPage(p_strTitle);
            // For example, "tabPageMail".
            l_objPage.Name = "tabPage" + p_strKind;
            l_objPage.UseVisualStyleBackColor = true;

            int l_iIndex = 0;
            foreach (Criterion l_objCriterion in m_arrCriteria)
            {
                if (l_objCriterion.m_strKind != p_strKind)
                    continue;

                // The copy gives each CheckedChanged handler its own criterion to write back.
                Criterion l_objThis = l_objCriterion;
                CheckBox l_chkCriterion = new CheckBox();
                l_chkCriterion.AutoSize = true;
                l_chkCriterion.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // Two columns, 26 px per row: index 0 goes to (20,16), 1 to (200,16), 2 to
                // (20,42). Mail's 10 criteria fill 5 rows, the last at y = 16 + 4*26 = 120.
                l_chkCriterion.Location = new System.Drawing.Point(20 + (l_iIndex % 2) * 180, 16 + (l_iIndex / 2) * 26);
                l_chkCriterion.Name = "chk_" + l_objThis.m_strFlag;
                l_chkCriterion.TabIndex = l_iIndex;
                l_chkCriterion.Text = l_objThis.m_strLabel;
                l_chkCriterion.UseVisualStyleBackColor = true;
                // Checked is set before the handler is attached, so the initial value is not
                // written back to the flag.
                l_chkCriterion.Checked = l_objThis.Get();
                l_chkCriterion.CheckedChanged += delegate (object sender, EventArgs e)
                {
                    l_objThis.Set(((CheckBox)sender).Checked);
                };
                l_objPage.Controls.Add(l_chkCriterion);

                m_lstShown.Add(l_objThis);
                // The snapshot is the flag value at open time, which CancelCriteria and
                // OnFormClosing restore.
                m_dicOriginal[l_objThis] = l_objThis.Get();
                l_iIndex++;
            }

            tabControlCriteria.TabPages.Add(l_objPage);
        }

        //---------------------------------------------------------
        //Purpose : OK - keeps the criteria and tells MainForm whether any criterion is still ticked
        //Returns : true when at least one shown criterion is ticked
        //---------------------------------------------------------
        public bool ApplyCriteria()
        {
            // Only shown criteria count; a flag of a kind with no tab is ignored even when true.
            bool l_bAnyChecked = false;
            foreach (Criterion l_objCriterion in m_lstShown)
            {
                if (l_objCriterion.Get())
                {
                    l_bAnyChecked = true;
                    break;
                }
            }

            // The event is raised before Close, so the handler sees the dialog still open and the
            // flags already final.
            if (EventcheckChangeSkipCheckbox != null)
            {
                EventcheckChangeSkipCheckbox(l_bAnyChecked);
            }

            // DialogResult must be OK before Close, or OnFormClosing would restore the original
            // values.
            this.DialogResult = DialogResult.OK;
            this.Close();
            return l_bAnyChecked;
        }

        //---------------------------------------------------------
        //Purpose : Cancel - puts back the values the flags had when the form opened
        //---------------------------------------------------------
        public void CancelCriteria()
        {
            // Set writes the static fields directly; the check boxes keep their ticks.
            // OnFormClosing then restores the same values again because DialogResult is Cancel.
            foreach (KeyValuePair<Criterion, bool> l_objPair in m_dicOriginal)
            {
                l_objPair.Key.Set(l_objPair.Value);
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //---------------------------------------------------------
        //Purpose : closed without OK (title bar, Esc): the flags go back as Cancel puts them
        //---------------------------------------------------------
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any result other than OK counts as cancel, so Esc (the CancelButton), the title-bar
            // close and other closes all restore the snapshot.
            if (this.DialogResult != DialogResult.OK)
            {
                foreach (KeyValuePair<Criterion, bool> l_objPair in m_dicOriginal)
                {
                    l_objPair.Key.Set(l_objPair.Value);
                }
            }
            base.OnFormClosing(e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions are swallowed; if ApplyCriteria throws before Close, the dialog stays
                // open with no message.
                ApplyCriteria();
            }
            catch (Exception)
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // If CancelCriteria throws partway, some flags may already be restored and the
                // dialog stays open.
                CancelCriteria();
            }
            catch (Exception)
            {
            }
        }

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
            this.lblHeader = new System.Windows.Forms.Label();
            this.tabControlCriteria = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblHeader.Size = new System.Drawing.Size(404, 32);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Items are duplicates when all the checked properties match.";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControlCriteria
            // 
            this.tabControlCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCriteria.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlCriteria.Location = new System.Drawing.Point(0, 32);
            this.tabControlCriteria.Name = "tabControlCriteria";
            this.tabControlCriteria.SelectedIndex = 0;
            this.tabControlCriteria.Size = new System.Drawing.Size(404, 189);
            this.tabControlCriteria.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 221);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 45);
            this.panel1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnOK.Location = new System.Drawing.Point(236, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCancel.Location = new System.Drawing.Point(317, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // RemoveDuplicateOptionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 266);
            this.Controls.Add(this.tabControlCriteria);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveDuplicateOptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Duplicate Criteria";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHeader;
        /// <summary>
        /// One tab page per item kind, holding its criteria check boxes (named "chk_" + flag name).
        /// </summary>
        public System.Windows.Forms.TabControl tabControlCriteria;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
