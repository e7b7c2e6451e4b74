using TORTEZA.MailExaminerCommon;
using Logger;
using NReco.PdfGenerator;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;

namespace BelteNia
{
    /// <summary>
    /// Builds the report as a temporary HTML file, adds rows in batches, and converts the file to
    /// PDF on the final save.
    /// </summary>
    class GeneratePDFReport
    {
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("ReportGenerator");

        /// <summary>
        /// Method is used to generate a PDF file and write a header in it based on the passed columns.
        /// </summary>
        /// <param name="p_reportDetails">consists of file Path where we need to save the file</param>
        /// <param name="p_ColumnNames">Columns names which we need to write as header in the file</param>
        internal bool GenerateReport(ReportDetails p_reportDetails, List<string> p_ColumnNames)
        {
            string l_temp_htmlPath = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(p_reportDetails.m_reportPath))
                {
                    //create temp HTML file and append the table data in the html 
                    l_temp_htmlPath = Path.GetDirectoryName(p_reportDetails.m_reportPath);
                    // Only the last folder of the report path is kept, with its leading separator.
                    // For example, C:\Out\Run1\r.pdf gives \Run1, then
                    // <CurrentDirectory>\Report\Run1, then ...\Report\Run1\r.html.
                    l_temp_htmlPath = l_temp_htmlPath.Substring(l_temp_htmlPath.LastIndexOf(Path.DirectorySeparatorChar));
                    l_temp_htmlPath = Environment.CurrentDirectory + "\\Report" + l_temp_htmlPath;
                    // Only this method creates the temp folder, so it must run before SaveReport,
                    // which expects the folder to exist.
                    if (!Directory.Exists(l_temp_htmlPath))
                        Directory.CreateDirectory(l_temp_htmlPath);

                    l_temp_htmlPath = l_temp_htmlPath + "\\" + Path.GetFileNameWithoutExtension(p_reportDetails.m_reportPath) + ".html";

                    if (File.Exists(l_temp_htmlPath))
                        File.Delete(l_temp_htmlPath);

                    StreamWriter l_textWriter = new StreamWriter(l_temp_htmlPath);

                    //Generate formatted HTML for header
                    string str_fileHeaderData = string.Empty;
                    str_fileHeaderData += "<html><style type=text/css>";
                    str_fileHeaderData += "table {page-break-inside:auto;table-layout: fixed; width:100px}";
                    str_fileHeaderData += "tr{ page-break-inside:avoid; page-break-after:auto }";
                    str_fileHeaderData += "th,td {width: 100px; word-wrap: break-word; font-family: Arial; font-size: 15 pt;}</style>";
                    // Source and destination are HTML-encoded so that characters such as < and &
                    // show up as text instead of markup.
                    str_fileHeaderData += "<body style=font-family: Arial; font-size: 30>"
                                   + "<b><p> Source      :  " + WebUtility.HtmlEncode(p_reportDetails.m_Source) + "</p><p>Destination :  " + WebUtility.HtmlEncode(p_reportDetails.m_Destination) + "</p></b>";

                    str_fileHeaderData = str_fileHeaderData + "<table border=1 cellpadding=2 cellspacing=0>";
                    // The table is left open so the rows appended by SaveReport fall inside it.
                    str_fileHeaderData = str_fileHeaderData + "<col width=400>";

                    foreach (string l_columnname in p_ColumnNames)
                    {
                        str_fileHeaderData = str_fileHeaderData + "<th>" + WebUtility.HtmlEncode(l_columnname) + "</th>";
                    }
                    //Save the HTML formatted header into temp html file
                    l_textWriter.Write(str_fileHeaderData);
                    l_textWriter.Close();
                }
            }
            catch (Exception err)
            {
                m_objLogFile.LogError("GeneratePDFReport", "GenerateReport", err);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Method is used to save a PDF file, write a table in it & then save it.
        /// </summary>
        /// <param name="p_reportDetails">filePath where we need to save the file</param>
        /// <param name="p_dataTable">Table which we need to write in the file</param>
        /// <param name="end">whether the report is complete and has to be converted to PDF</param>
        public bool SaveReport(ReportDetails p_reportDetails, DataTable p_dataTable, bool end = false)
        {
            string str_TableData = string.Empty;
            string l_temp_htmlPath = string.Empty;
            try
            {
                // An empty path writes nothing and returns true.
                if (!string.IsNullOrEmpty(p_reportDetails.m_reportPath))
                {
                    // This must build exactly the same temp path as GenerateReport, or the rows
                    // end up in a different HTML file from the header.
                    l_temp_htmlPath = Path.GetDirectoryName(p_reportDetails.m_reportPath);
                    l_temp_htmlPath = l_temp_htmlPath.Substring(l_temp_htmlPath.LastIndexOf(Path.DirectorySeparatorChar));
                    l_temp_htmlPath = Environment.CurrentDirectory + "\\Report" + l_temp_htmlPath;
                    l_temp_htmlPath = l_temp_htmlPath + "\\" + Path.GetFileNameWithoutExtension(p_reportDetails.m_reportPath) + ".html";

                    //store the table data in the html file
                    //create the HTML formatted table data
                    foreach (DataRow l_EachMessageRow in p_dataTable.Rows)
                    {
                        str_TableData += "<tr>";
                        for (int k = 0; k < p_dataTable.Columns.Count; k++)
                        {
                            // Each cell is HTML-encoded, just like the header cells.
                            str_TableData = str_TableData + "<td>" + WebUtility.HtmlEncode(l_EachMessageRow[k].ToString()) + "</td>";
                        }
                        str_TableData += "</tr>";
                    }
                    //save the html formatted data into temp html file
                    StreamWriter l_textWriter = new StreamWriter(l_temp_htmlPath, true);
                    // On the final call the writer is closed before conversion, so the converter
                    // reads the complete file, including this batch.
                    if (end)
                    {
                        l_textWriter.Write(str_TableData);
                        //Close the sream
                        l_textWriter.Close();
                        //convert temp html file to pdf file
                        ConvertHTMLtoPDF(l_temp_htmlPath, p_reportDetails.m_reportPath);
                    }
                    else
                    {
                        l_textWriter.Write(str_TableData);
                        //Close the sream
                        l_textWriter.Close();
                    }
                }
            }
            catch (Exception err)
            {
                m_objLogFile.LogError("GeneratePDFReport", "GenerateReport", err);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Method is used to convert a HTML file to pdf file and save it at specified location
        /// </summary>
        /// <param name="p_temp_htmlPath">html file path </param>
        /// <param name="p_pdfReportPath">pdf save file path</param>
        private void ConvertHTMLtoPDF(string p_temp_htmlPath, string p_pdfReportPath)
        {
            HtmlToPdfConverter l_PdfConverter = null;
            try
            {
                l_PdfConverter = new HtmlToPdfConverter();

                PageMargins l_margin = new PageMargins();
                // Only the top and bottom margins are set; the others keep the converter's
                // defaults.
                l_margin.Top = 10;
                l_margin.Bottom = 10;

                l_PdfConverter.Margins = l_margin;

                l_PdfConverter.Orientation = PageOrientation.Portrait;
                // The null argument means no cover page.
                l_PdfConverter.GeneratePdfFromFile(p_temp_htmlPath, null, p_pdfReportPath);
            }
            catch (Exception)
            {
                // Conversion errors are rethrown to SaveReport, which logs them and returns false.
                throw;
            }
        }
    }
}
