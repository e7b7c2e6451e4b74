using System;
using System.Windows.Forms;
using RalvoVik.Classes;

namespace RalvoVik.View
{
    /// <summary>
    /// Export-options dialog of the legacy converter (MainForm.button_Next_Click, ExportFormPresenter).
    /// Only the fields and controls its callers use; it has no export behaviour of its own.
    /// </summary>
    public class ExportForm : Form
    {
        public string m_strDestFoldPath = null;
        public bool m_BtnConvrt = false;
        public string m_strNamingConvention = null;
        public OperationParam.ExportAs m_objExportAs = OperationParam.ExportAs.PST_WithoutOutlook;
        public int m_ConventionIndex = 0;

        private MainForm m_objMainForm = null;
        private bool m_IsDemoVersion = false;

        public ExportForm(MainForm p_objMainForm, bool p_IsDemoVersion)
        {
            m_objMainForm = p_objMainForm;
            m_IsDemoVersion = p_IsDemoVersion;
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
            this.groupBoxExportAs = new System.Windows.Forms.GroupBox();
            this.radioButton_PSTFile = new System.Windows.Forms.RadioButton();
            this.radioButton_WithOutlook = new System.Windows.Forms.RadioButton();
            this.radioButton_EMLFile = new System.Windows.Forms.RadioButton();
            this.radioButton_MSGFile = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_NamingConvention = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_DestinationPath = new System.Windows.Forms.TextBox();
            this.groupBoxExportAs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxExportAs
            // 
            this.groupBoxExportAs.Controls.Add(this.radioButton_PSTFile);
            this.groupBoxExportAs.Controls.Add(this.radioButton_WithOutlook);
            this.groupBoxExportAs.Controls.Add(this.radioButton_EMLFile);
            this.groupBoxExportAs.Controls.Add(this.radioButton_MSGFile);
            this.groupBoxExportAs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxExportAs.Location = new System.Drawing.Point(12, 12);
            this.groupBoxExportAs.Name = "groupBoxExportAs";
            this.groupBoxExportAs.Size = new System.Drawing.Size(410, 76);
            this.groupBoxExportAs.TabIndex = 0;
            this.groupBoxExportAs.TabStop = false;
            this.groupBoxExportAs.Text = "Export As";
            // 
            // radioButton_PSTFile
            // 
            this.radioButton_PSTFile.AutoSize = true;
            this.radioButton_PSTFile.Checked = true;
            this.radioButton_PSTFile.Location = new System.Drawing.Point(16, 22);
            this.radioButton_PSTFile.Name = "radioButton_PSTFile";
            this.radioButton_PSTFile.Size = new System.Drawing.Size(74, 17);
            this.radioButton_PSTFile.TabIndex = 0;
            this.radioButton_PSTFile.TabStop = true;
            this.radioButton_PSTFile.Text = "PST File";
            this.radioButton_PSTFile.UseVisualStyleBackColor = true;
            // 
            // radioButton_WithOutlook
            // 
            this.radioButton_WithOutlook.AutoSize = true;
            this.radioButton_WithOutlook.Location = new System.Drawing.Point(110, 22);
            this.radioButton_WithOutlook.Name = "radioButton_WithOutlook";
            this.radioButton_WithOutlook.Size = new System.Drawing.Size(96, 17);
            this.radioButton_WithOutlook.TabIndex = 1;
            this.radioButton_WithOutlook.Text = "With Outlook";
            this.radioButton_WithOutlook.UseVisualStyleBackColor = true;
            // 
            // radioButton_EMLFile
            // 
            this.radioButton_EMLFile.AutoSize = true;
            this.radioButton_EMLFile.Location = new System.Drawing.Point(16, 48);
            this.radioButton_EMLFile.Name = "radioButton_EMLFile";
            this.radioButton_EMLFile.Size = new System.Drawing.Size(76, 17);
            this.radioButton_EMLFile.TabIndex = 2;
            this.radioButton_EMLFile.Text = "EML File";
            this.radioButton_EMLFile.UseVisualStyleBackColor = true;
            // 
            // radioButton_MSGFile
            // 
            this.radioButton_MSGFile.AutoSize = true;
            this.radioButton_MSGFile.Location = new System.Drawing.Point(110, 48);
            this.radioButton_MSGFile.Name = "radioButton_MSGFile";
            this.radioButton_MSGFile.Size = new System.Drawing.Size(78, 17);
            this.radioButton_MSGFile.TabIndex = 3;
            this.radioButton_MSGFile.Text = "MSG File";
            this.radioButton_MSGFile.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Naming Convention :";
            // 
            // comboBox_NamingConvention
            // 
            this.comboBox_NamingConvention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NamingConvention.FormattingEnabled = true;
            this.comboBox_NamingConvention.Location = new System.Drawing.Point(150, 100);
            this.comboBox_NamingConvention.Name = "comboBox_NamingConvention";
            this.comboBox_NamingConvention.Size = new System.Drawing.Size(272, 21);
            this.comboBox_NamingConvention.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Destination Path :";
            // 
            // textBox_DestinationPath
            // 
            this.textBox_DestinationPath.Location = new System.Drawing.Point(150, 134);
            this.textBox_DestinationPath.Name = "textBox_DestinationPath";
            this.textBox_DestinationPath.Size = new System.Drawing.Size(272, 20);
            this.textBox_DestinationPath.TabIndex = 4;
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 172);
            this.Controls.Add(this.groupBoxExportAs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_NamingConvention);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_DestinationPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PrinoVex PST Compress";
            this.groupBoxExportAs.ResumeLayout(false);
            this.groupBoxExportAs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxExportAs;
        internal System.Windows.Forms.RadioButton radioButton_PSTFile;
        internal System.Windows.Forms.RadioButton radioButton_WithOutlook;
        internal System.Windows.Forms.RadioButton radioButton_EMLFile;
        internal System.Windows.Forms.RadioButton radioButton_MSGFile;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox comboBox_NamingConvention;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox textBox_DestinationPath;
    }
}
