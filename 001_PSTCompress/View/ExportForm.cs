using System.Windows.Forms;
using RalvoVik.Classes;

namespace RalvoVik.View
{
    /// <summary>
    /// Export-options dialog of the legacy converter (MainForm.button_Next_Click, which no button raises,
    /// and ExportFormPresenter). Only the fields and controls those callers use; no export behaviour.
    /// </summary>
    public class ExportForm : Form
    {
        public string m_strDestFoldPath = null;
        public bool m_BtnConvrt = false;
        public string m_strNamingConvention = null;
        public OperationParam.ExportAs m_objExportAs;
        public int m_ConventionIndex = 0;

        internal RadioButton radioButton_PSTFile;
        internal RadioButton radioButton_WithOutlook;
        internal RadioButton radioButton_EMLFile;
        internal RadioButton radioButton_MSGFile;
        internal ComboBox comboBox_NamingConvention;
        internal TextBox textBox_DestinationPath;

        /// <summary>
        /// Neither argument is used. These controls exist only so callers can read and set their
        /// values. None is added to Controls, so the dialog shows none of them.
        /// </summary>
        public ExportForm(MainForm p_objMainForm, bool p_IsDemoVersion)
        {
            radioButton_PSTFile = new RadioButton();
            radioButton_WithOutlook = new RadioButton();
            radioButton_EMLFile = new RadioButton();
            radioButton_MSGFile = new RadioButton();
            comboBox_NamingConvention = new ComboBox();
            textBox_DestinationPath = new TextBox();
        }
    }
}
