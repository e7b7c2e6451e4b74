using System;
using System.Windows.Forms;

namespace RalvoVik.View
{
    /// <summary>
    /// Legacy exported-PST details view. MainForm and BatchOSTManager only hold a reference to it.
    /// </summary>
    public class ExportedPSTDetails : Form
    {
        private MainForm m_objMainForm = null;

        public ExportedPSTDetails(MainForm p_objMainForm)
        {
            m_objMainForm = p_objMainForm;
            InitializeComponent();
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
            this.SuspendLayout();
            // 
            // ExportedPSTDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Name = "ExportedPSTDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exported PST Details";
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
