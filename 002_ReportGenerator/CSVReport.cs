using TORTEZA.MailExaminerCommon;
using Logger;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace BelteNia
{
    /// <summary>
    /// Writes a CSV report in two steps: GenerateReport creates the file with the header, and
    /// SaveReport appends each batch of rows.
    /// </summary>
    class GenerateCSVReport
    {
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("ReportGenerator");

        /// <summary>
        /// Method is used to create a CSV file, write a table in it & then save it.
        /// </summary>
        /// <param name="p_reportPath">file Path where we need to save the file</param>
        /// <param name="p_dataTable">Table which we need to write in the file</param>
        public bool SaveReport(string p_reportPath, DataTable p_dataTable)
        {
            bool l_bReportCreated = false;
            StringBuilder sb = null;

            try
            {
                if (!string.IsNullOrEmpty(p_reportPath))
                {
                    sb = new StringBuilder();
                    foreach (DataRow l_EachMessageRow in p_dataTable.Rows)
                    {
                        // The line break comes before each row, not after it. The header has no
                        // trailing line break, so every row starts on its own line and the file
                        // ends without one.
                        sb.AppendLine();
                        for (int k = 0; k < p_dataTable.Columns.Count; k++)
                        {
                            string l_value = l_EachMessageRow[k].ToString();
                            // Fields that contain a comma, quote, CR or LF are quoted and their
                            // inner quotes doubled. For example, a"b,c is written as "a""b,c".
                            if (l_value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                                l_value = "\"" + l_value.Replace("\"", "\"\"") + "\"";
                            sb.Append(k == 0 ? l_value : "," + l_value);
                        }
                    }

                    // Append mode adds this batch after the header and any earlier batches.
                    using (StreamWriter l_textWriter = new StreamWriter(p_reportPath, true))
                    {
                        l_textWriter.Write(sb.ToString());
                        l_textWriter.Flush();
                        l_textWriter.Close();
                    }

                    l_bReportCreated = true;
                }
            }
            catch (Exception err)
            {
                m_objLogFile.LogError("GeneratePDFReport", "SaveReport", err);
            }

            return l_bReportCreated;
        }

        /// <summary>
        /// Method is used to generate a CSV file and write a header in it based on the passed columns.
        /// </summary>
        /// <param name="p_reportPath">file Path where we need to save the file</param>
        /// <param name="p_ColumnNames">Columns names which we need to write as header in the file</param>
        public bool GenerateReport(string p_reportPath, List<string> p_ColumnNames)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // An empty path writes nothing but still returns true.
                if (!string.IsNullOrEmpty(p_reportPath))
                {
                    foreach (string column in p_ColumnNames)
                    {
                        // Every name gets a trailing comma and the last one is trimmed, so [A, B]
                        // is written as A,B with no line break.
                        sb.Append(column + ",");
                    }

                    // Not appending, so this overwrites any existing file and starts the report
                    // fresh.
                    using (StreamWriter l_textWriter = new StreamWriter(p_reportPath, false))
                    {
                        l_textWriter.Write(sb.ToString().TrimEnd(new char[] { ',' }));
                        l_textWriter.Flush();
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
    }
}
