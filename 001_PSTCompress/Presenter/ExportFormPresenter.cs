/*
 * Turns the export form's choices into values stored back on that same form, then reports whether
 * export can go ahead. The constructor keeps the form and main window it is given. PathValidation
 * is then called to pick the export kind from the radio buttons, copy the naming convention, and
 * accept the destination folder only when its text box is not empty. Any exception is logged and
 * leaves the result false.
 */
using log4net;
using RalvoVik.Classes;
using SysFramework.Tools;
using RalvoVik.View;
using RalvoVik.Model;
using System;

namespace RalvoVik.Presenter
{
    public class ExportFormPresenter
    {
        public static ILog m_objLogFile = LogManager.GetLogger("ExportFormPresenter");
        String CLASS_NAME;

        ExportForm m_objExportForm;
        BatchOSTManager m_objBatchOSTManager;
        private MainForm m_objMainForm;
        private ReaderManager m_objReaderManager;
        /// <summary>
        /// Keeps the export form so PathValidation can read its controls and write the chosen
        /// settings back onto it.
        /// </summary>
        public ExportFormPresenter(ExportForm p_objExportForm, MainForm p_objMainForm)
        {
            CLASS_NAME = "ExportFormPresenter";
            m_objExportForm = null;
            m_objMainForm = null;
            m_objBatchOSTManager = null;
            m_objReaderManager = new ReaderManager();
            m_objExportForm = p_objExportForm;
            m_objMainForm = p_objMainForm;
        }
        public bool PathValidation(String p_DestPath, Boolean p_DemoVersion)
        {
            String strProcName = "PathValidation";

            Boolean bIsValid = false;

            try
            {
                #region Dispatcher Settings

                
                    // The branches are checked in order: PST, then EML, then MSG. If none of those
                    // three is checked, the export kind falls through to PDF.
                    if (m_objExportForm.radioButton_PSTFile.Checked)
                    {
                        // The Outlook choice is only read when PST is the chosen kind. For EML,
                        // MSG and PDF it is ignored.
                        if (m_objExportForm.radioButton_WithOutlook.Checked)
                            m_objExportForm.m_objExportAs = OperationParam.ExportAs.PST_WithOutlook;
                        else
                            m_objExportForm.m_objExportAs = OperationParam.ExportAs.PST_WithoutOutlook;
                    }
                    else if (m_objExportForm.radioButton_EMLFile.Checked)
                    {
                        m_objExportForm.m_objExportAs = OperationParam.ExportAs.EML;
                    }
                    else if (m_objExportForm.radioButton_MSGFile.Checked)
                    {
                        m_objExportForm.m_objExportAs = OperationParam.ExportAs.MSG;
                    }
                    else
                    {
                        m_objExportForm.m_objExportAs = OperationParam.ExportAs.PDF;
                    }
                    // If no naming convention is selected, SelectedItem is null and ToString
                    // throws. The catch below logs it and returns false, and the destination path
                    // is never stored.
                    m_objExportForm.m_strNamingConvention = m_objExportForm.comboBox_NamingConvention.SelectedItem.ToString();

                    // Text made only of spaces is not empty here, so it passes as a valid
                    // destination.
                    if (String.IsNullOrEmpty(m_objExportForm.textBox_DestinationPath.Text))
                    {
                        SysUtil.ShowAlert(MessageClass.strAppName, "", "Please select destination path to export.", Choice.Ok, IconType.Warning);
                    }

                    else

                    {
                        m_objExportForm.m_strDestFoldPath = m_objExportForm.textBox_DestinationPath.Text;
                        bIsValid = true;
                    }
                #endregion
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " ->" + strProcName, ex);
            }

            return bIsValid;
        }

    }
}
