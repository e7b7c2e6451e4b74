/*
 * Dialog with two date pickers, both starting at today. OK validates that start is not after end,
 * raises EventAddDateRange with both dates, and closes with DialogResult.OK. Cancel closes with
 * DialogResult.Cancel and raises nothing.
 */
using System;
using System.Windows.Forms;
using SysFramework.Tools;
using RalvoVik.Classes;

namespace RalvoVik.View
{
    /// <summary>
    /// Date-range picker of the filter tab: the chosen start and end dates are handed to
    /// MainForm through EventAddDateRange, which adds them to the date filter.
    /// </summary>
    public class DateRange : Form
    {
        /// <summary>
        /// Both dates arrive with the time of day removed.
        /// </summary>
        public delegate void addDateRange(DateTime startDate, DateTime endDate);

        public event addDateRange EventAddDateRange;

        public DateRange()
        {
            InitializeComponent();
            // With both pickers left on today, the dialog yields a one-day range that passes
            // validation.
            dateTimePickerStart.Value = DateTime.Today;
            dateTimePickerEnd.Value = DateTime.Today;
        }

        //---------------------------------------------------------
        //Purpose : checks the range and raises EventAddDateRange with the chosen dates
        //Returns : true when the range was accepted
        //---------------------------------------------------------
        public bool AddDateRange()
        {
            // Taking .Date drops the time of day, so two picks on the same day compare equal. For
            // example, a start of 5 Mar 14:00 and an end of 5 Mar 09:00 both become 5 Mar 00:00
            // and are accepted.
            DateTime l_dtStart = dateTimePickerStart.Value.Date;
            DateTime l_dtEnd = dateTimePickerEnd.Value.Date;

            // Equal dates pass; only a start strictly after the end is rejected, and the dialog
            // stays open.
            if (l_dtStart > l_dtEnd)
            {
                SysUtil.ShowAlert(MessageClass.strAppName, "Start date should not be greater than end date.", Choice.OK, IconType.Warning);
                return false;
            }

            // The event is raised before Close, so the handler runs while the dialog is still
            // open. With no subscriber the dates are dropped but the dialog still closes with OK.
            if (EventAddDateRange != null)
            {
                EventAddDateRange(l_dtStart, l_dtEnd);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // An exception from an EventAddDateRange handler lands in the catch below before
                // Close runs, so the dialog stays open and shows the message.
                AddDateRange();
            }
            catch (Exception ex)
            {
                SysUtil.ShowAlert(MessageClass.strAppName, ex.Message, Choice.OK, IconType.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartDate.Location = new System.Drawing.Point(20, 24);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(73, 13);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "Start Date :";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndDate.Location = new System.Drawing.Point(20, 60);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(67, 13);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "End Date :";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStart.Location = new System.Drawing.Point(110, 20);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(160, 20);
            this.dateTimePickerStart.TabIndex = 1;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(110, 56);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(160, 20);
            this.dateTimePickerEnd.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnOK.Location = new System.Drawing.Point(114, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnCancel.Location = new System.Drawing.Point(195, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DateRange
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 140);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateRange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Date Range";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblEndDate;
        /// <summary>
        /// First day of the range.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dateTimePickerStart;
        /// <summary>
        /// Last day of the range.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
