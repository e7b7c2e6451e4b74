/*
 * Buffers report rows in memory and writes them out through the GenerateCSVReport and
 * GeneratePDFReport helpers. Callers go through IReport in order: GenerateReport picks an unused
 * file path, writes the header and creates the row table for the report type. AddDetails then adds
 * one row at a time and flushes any table holding more than 50 rows. The explicit SaveReport
 * writes the remaining rows and, for PDF, converts the temporary HTML built up so far into the
 * final PDF. NORMAL rows use the export table, FAILURE, DUPLICATE and EXPORTFAILURE share the
 * failure table, and NAMECHANGE has its own table.
 */
using TORTEZA.MailExaminerCommon;
using Logger;
using PrinoVexReport;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace BelteNia
{
    public class ReportGenerator : IReport
    {
        /// <summary>
        /// Static, so every ReportGenerator instance logs through the same logger.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("ReportGenerator");
        /// <summary>
        /// Row buffer for NORMAL reports; checkColumnsAreValid and AddColumns also work on this
        /// table.
        /// </summary>
        private DataTable m_ExportReportTable;
        /// <summary>
        /// One buffer shared by the FAILURE, DUPLICATE and EXPORTFAILURE report types.
        /// </summary>
        private DataTable m_FailureReportTable;
        private DataTable m_NameChangeReportTable;

        /// <summary>
        /// All three buffers start as null and are created only by GenerateReport, so AddDetails or
        /// SaveReport called before it fail on a null table.
        /// </summary>
        public ReportGenerator()
        {
            m_ExportReportTable = null;
            m_FailureReportTable = null;
            m_NameChangeReportTable = null;
        }

        /// <summary>
        /// Method is used to create the report file and write its header.
        /// </summary>
        /// <param name="p_reportDetails">Contains all the report deatils</param>
        /// <param name="p_ColumnNames">Columns names which we need to write as header in the file</param>
        bool IReport.GenerateReport(ReportDetails p_reportDetails, List<string> p_ColumnNames)
        {
            string l_newReportFilePath = string.Empty;
            bool l_bReportCreated = false;
            try
            {
                // The numbered path is stored back into the details so that the header written
                // here and the rows written by later calls use the same file.
                l_newReportFilePath = GetFileNameifAlreadyExists(p_reportDetails.m_reportPath);
                p_reportDetails.m_reportPath = l_newReportFilePath;

                // A format other than CSV or PDF writes nothing and leaves the result false, but
                // the row table below is still created.
                switch (p_reportDetails.m_format)
                {
                    case m_ReportFormat.CSV:
                        GenerateCSVReport l_CSVReport = new GenerateCSVReport();
                        // The CSV header is written with no trailing line break; the CSV
                        // SaveReport starts every row with a line break, so rows land on their own
                        // lines.
                        l_bReportCreated = l_CSVReport.GenerateReport(l_newReportFilePath, p_ColumnNames);
                        break;
                    case m_ReportFormat.PDF:
                        GeneratePDFReport l_PDFReport = new GeneratePDFReport();
                        l_bReportCreated = l_PDFReport.GenerateReport(p_reportDetails, p_ColumnNames);
                        break;
                }

                // Runs after the header is written, and it rethrows on failure, which sends
                // control to the catch below so the method returns false.
                InitializeDataTable(p_reportDetails, p_ColumnNames);

            }
            catch (Exception err)
            {
                m_objLogFile.LogError("ReportGenerator", "SetReportColumnNames", err);
                return false;
            }

            return l_bReportCreated;
        }

        /// <summary>
        /// Method is used to Initialize DataTable.
        /// </summary>
        /// <param name="p_reportDetails">Contains all the report deatils</param>
        /// <param name="p_ColumnNames">Columns names which we need to write as header in the file</param>
        private void InitializeDataTable(ReportDetails p_reportDetails, List<string> p_ColumnNames)
        {
            try
            {
                // A new table replaces any earlier one of the same group, so rows buffered but not
                // yet saved for that group are dropped.
                switch (p_reportDetails.m_ReportType)
                {
                    case ReportType.NORMAL:
                        m_ExportReportTable = new DataTable();

                        foreach (string l_columnname in p_ColumnNames)
                        {
                            m_ExportReportTable.Columns.Add(l_columnname);
                        }
                        break;
                    case ReportType.FAILURE:
                    case ReportType.DUPLICATE:
                    case ReportType.EXPORTFAILURE:
                        m_FailureReportTable = new DataTable();

                        foreach (string l_columnname in p_ColumnNames)
                        {
                            m_FailureReportTable.Columns.Add(l_columnname);
                        }
                        break;
                    case ReportType.NAMECHANGE:
                        m_NameChangeReportTable = new DataTable();

                        foreach (string l_columnname in p_ColumnNames)
                        {
                            m_NameChangeReportTable.Columns.Add(l_columnname);
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                m_objLogFile.LogError("ReportGenerator", "InitializeDataTable", err);
                throw;
            }
        }

        /// <summary>
        /// Method is used to check whether the report columns match the given report type.
        /// </summary>
        /// <param name="reportType">which type of report</param>
        public bool checkColumnsAreValid(string reportType)
        {
            bool l_columnType = false;
            // Only the export table is checked, even for "Attachment"; any other string, or a
            // table that was never created, gives false.
            switch (reportType)
            {
                case "Normal":
                    if (m_ExportReportTable != null)
                    {
                        int i = m_ExportReportTable.Columns.Count;
                        // A NORMAL report is treated as valid only with exactly 11 columns; the
                        // "Attachment" case below needs exactly 4.
                        if (i == 11)
                            l_columnType = true;
                        else
                            l_columnType = false;
                    }
                    else
                        l_columnType = false;
                    break;
                case "Attachment":
                    if (m_ExportReportTable != null)
                    {
                        int i = m_ExportReportTable.Columns.Count;
                        if (i == 4)
                            l_columnType = true;
                        else
                            l_columnType = false;
                    }
                    else
                        l_columnType = false;
                    break;
            }
            return l_columnType;
        }

        /// <summary>
        /// Method is used to replace the columns of the export report table.
        /// </summary>
        /// <param name="colums">Columns names to set</param>
        public void AddColumns(List<string> colums)
        {
            // The export table must already exist, because this dereferences it without a null
            // check.
            m_ExportReportTable.Columns.Clear();
            foreach (string s in colums)
            {
                m_ExportReportTable.Columns.Add(s);
            }
        }

        /// <summary>
        /// Method is used to Save the report into the given file name.
        /// </summary>
        /// <param name="p_reportDetails">Contains all the report deatils</param>
        bool IReport.SaveReport(ReportDetails p_reportDetails)
        {
            bool l_bReportCreated = false;

            try
            {
                // Any format other than CSV takes the PDF branch below.
                if (p_reportDetails.m_format == m_ReportFormat.CSV)
                {
                    GenerateCSVReport l_CSVReport = new GenerateCSVReport();

                    switch (p_reportDetails.m_ReportType)
                    {
                        case ReportType.NORMAL:
                            // The rows are appended to the file that GenerateReport created, and
                            // the buffer is emptied so the same rows are not written twice.
                            l_bReportCreated = l_CSVReport.SaveReport(p_reportDetails.m_reportPath, m_ExportReportTable);
                            m_ExportReportTable.Clear();
                            break;
                        case ReportType.FAILURE:
                        case ReportType.DUPLICATE:
                        case ReportType.EXPORTFAILURE:
                            l_bReportCreated = l_CSVReport.SaveReport(p_reportDetails.m_reportPath, m_FailureReportTable);
                            m_FailureReportTable.Clear();
                            break;
                        case ReportType.NAMECHANGE:
                            l_bReportCreated = l_CSVReport.SaveReport(p_reportDetails.m_reportPath, m_NameChangeReportTable);
                            m_NameChangeReportTable.Clear();
                            break;
                    }
                }
                else
                {
                    GeneratePDFReport l_PDFReport = new GeneratePDFReport();

                    switch (p_reportDetails.m_ReportType)
                    {
                        case ReportType.NORMAL:
                            // Passing true makes the PDF helper append these rows to the temporary
                            // HTML and then convert the whole file into the PDF at m_reportPath.
                            l_bReportCreated = l_PDFReport.SaveReport(p_reportDetails, m_ExportReportTable, true);
                            m_ExportReportTable.Clear();
                            break;
                        case ReportType.FAILURE:
                        case ReportType.DUPLICATE:
                        case ReportType.EXPORTFAILURE:
                            l_bReportCreated = l_PDFReport.SaveReport(p_reportDetails, m_FailureReportTable, true);
                            m_FailureReportTable.Clear();
                            break;
                        case ReportType.NAMECHANGE:
                            l_bReportCreated = l_PDFReport.SaveReport(p_reportDetails, m_NameChangeReportTable, true);
                            m_NameChangeReportTable.Clear();
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                // Both the exception and its stack trace are logged; the method then returns false
                // without rethrowing.
                m_objLogFile.LogError("ReportGenerator", "SaveReport", err);
                m_objLogFile.LogError("ReportGenerator", "SaveReport", err.StackTrace);
            }
            return l_bReportCreated;
        }

        /// <summary>
        /// Adds one record to the buffer of its report type and may flush buffers to the file;
        /// returns false if anything throws.
        /// </summary>
        bool IReport.AddDetails(ReportDetails p_reportDetails, List<string> p_records)
        {
            try
            {
                //save records into Table depending on report type
                if (p_reportDetails.m_ReportType == ReportType.NORMAL)
                {
                    DataRow l_EachMessageRow = m_ExportReportTable.NewRow();
                    // Values are copied by column position, so p_records needs at least as many
                    // entries as the table has columns; a shorter list throws and the method
                    // returns false, and extra entries are ignored.
                    for (int k = 0; k < m_ExportReportTable.Columns.Count; k++)
                    {
                        l_EachMessageRow[k] = p_records[k];
                    }
                    m_ExportReportTable.Rows.Add(l_EachMessageRow);
                }
                else if (p_reportDetails.m_ReportType == ReportType.FAILURE || p_reportDetails.m_ReportType == ReportType.DUPLICATE || p_reportDetails.m_ReportType == ReportType.EXPORTFAILURE)
                {
                    DataRow l_EachFailureRow = m_FailureReportTable.NewRow();
                    for (int k = 0; k < m_FailureReportTable.Columns.Count; k++)
                    {
                        l_EachFailureRow[k] = p_records[k];
                    }
                    m_FailureReportTable.Rows.Add(l_EachFailureRow);
                }
                else if (p_reportDetails.m_ReportType == ReportType.NAMECHANGE)
                {
                    DataRow l_EachFailureRow = m_NameChangeReportTable.NewRow();
                    for (int k = 0; k < m_NameChangeReportTable.Columns.Count; k++)
                    {
                        l_EachFailureRow[k] = p_records[k];
                    }
                    m_NameChangeReportTable.Rows.Add(l_EachFailureRow);
                }

                //save report after some interval with some records
                SaveReport(p_reportDetails);
            }
            catch (Exception err)
            {
                m_objLogFile.LogError("ReportGenerator", "AddDetails", err);
                m_objLogFile.LogError("ReportGenerator", "AddDetails", err.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method is used to save Reports
        /// </summary>
        private void SaveReport(ReportDetails p_reportDetails)
        {
            try
            {
                // Every buffer is checked, not only the one for this record's type, and all of
                // them are written to the same m_reportPath.
                switch (p_reportDetails.m_format)
                {
                    case m_ReportFormat.CSV:
                        GenerateCSVReport l_CSVReport = new GenerateCSVReport();

                        // With 50 buffered rows nothing happens; the call that adds row 51 appends
                        // all 51 rows and empties the table.
                        if (m_ExportReportTable != null && m_ExportReportTable.Rows.Count > 50)
                        {
                            l_CSVReport.SaveReport(p_reportDetails.m_reportPath, m_ExportReportTable);
                            m_ExportReportTable.Clear();
                        }
                        if (m_FailureReportTable != null && m_FailureReportTable.Rows.Count > 50)
                        {
                            l_CSVReport.SaveReport(p_reportDetails.m_reportPath, m_FailureReportTable);
                            m_FailureReportTable.Clear();
                        }
                        if (m_NameChangeReportTable != null && m_NameChangeReportTable.Rows.Count > 50)
                        {
                            l_CSVReport.SaveReport(p_reportDetails.m_reportPath, m_NameChangeReportTable);
                            m_NameChangeReportTable.Clear();
                        }
                        break;
                    case m_ReportFormat.PDF:
                        GeneratePDFReport l_PDFReport = new GeneratePDFReport();
                        if (m_ExportReportTable != null && m_ExportReportTable.Rows.Count > 50)
                        {
                            // Passing false only appends table rows to the temporary HTML; the PDF
                            // is produced later by the IReport SaveReport.
                            l_PDFReport.SaveReport(p_reportDetails, m_ExportReportTable, false);
                            m_ExportReportTable.Clear();
                        }
                        if (m_FailureReportTable != null && m_FailureReportTable.Rows.Count > 50)
                        {
                            l_PDFReport.SaveReport(p_reportDetails, m_FailureReportTable, false);
                            m_FailureReportTable.Clear();
                        }
                        if (m_NameChangeReportTable != null && m_NameChangeReportTable.Rows.Count > 50)
                        {
                            l_PDFReport.SaveReport(p_reportDetails, m_NameChangeReportTable, false);
                            m_NameChangeReportTable.Clear();
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                // Errors are logged and swallowed here, so AddDetails still returns true after a
                // failed flush.
                m_objLogFile.LogError("ReportGenerator", "SaveReport", err);
            }
        }

        /// <summary>
        /// Method is used to get a file path that does not exist yet by numbering the file name.
        /// </summary>
        /// <param name="p_filepath">requested file path</param>
        private string GetFileNameifAlreadyExists(string p_filepath)
        {
            string newfilepath = null;
            int l_fileCount = 0;
            string l_folderpath = string.Empty;
            string l_newfilename = string.Empty;
            string l_filename = string.Empty;
            string l_extension = string.Empty;
            try
            {
                // A null or empty path returns null and creates nothing.
                if (!string.IsNullOrEmpty(p_filepath))
                {
                    l_folderpath = Path.GetDirectoryName(p_filepath);

                    // The target folder is created here, so the format helpers can open the file
                    // without checking for the folder.
                    if (!Directory.Exists(l_folderpath))
                        Directory.CreateDirectory(l_folderpath);

                    l_filename = Path.GetFileNameWithoutExtension(p_filepath);
                    // Only the name part is cleaned; the directory and the extension are kept as
                    // given.
                    l_filename = RemoveInvalidCharsFromFileName(l_filename);
                    l_extension = Path.GetExtension(p_filepath);

                    l_newfilename = l_filename;
                    newfilepath = l_filename;

                    // Tries "name.ext", then "name(1).ext", "name(2).ext" and so on until one does
                    // not exist; for example, if report.csv and report(1).csv exist, the result
                    // ends in report(2).csv. A trailing backslash on the folder is trimmed so the
                    // check does not look for a doubled separator.
                    while (File.Exists(l_folderpath.TrimEnd(new Char[] { '\\' }) + "\\" + l_newfilename + l_extension))
                    {
                        l_fileCount = l_fileCount + 1;
                        l_newfilename = l_filename + "(" + l_fileCount.ToString() + ")";
                    }

                    // The returned path joins with Path.DirectorySeparatorChar, while the
                    // existence check above joins with a backslash.
                    newfilepath = l_folderpath + Path.DirectorySeparatorChar + l_newfilename + l_extension;
                }
            }
            catch (Exception err)
            {
                m_objLogFile.LogError("ReportGenerator", "GetFileNameifAlreadyExists", err);
                // Rethrown after logging so that GenerateReport returns false instead of writing
                // to an unchecked path.
                throw;
            }

            return newfilepath;
        }

        /// <summary>
        /// Method is used to replace invalid characters in a file name with '_'.
        /// </summary>
        /// <param name="filename">original file name</param>
        private string RemoveInvalidCharsFromFileName(string filename)
        {
            string cleanfilename = filename;
            try
            {
                // Each character that the platform forbids in file names becomes '_'; for example,
                // on Windows "a:b?c" becomes "a_b_c".
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    cleanfilename = cleanfilename.Replace(c, '_');
                }
            }
            catch (Exception err)
            {
                // On failure the name is returned with whatever replacements were already made.
                m_objLogFile.LogError("ReportGenerator", "RemoveInvalidCharsFromFileName", err);
            }

            return cleanfilename;
        }
    }
}
