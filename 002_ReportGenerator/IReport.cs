/*
 * Declares a report's operations: create it from column names, add records, save it; each returns
 * success.
 */
using System.Collections.Generic;
using TORTEZA.MailExaminerCommon;

namespace PrinoVexReport
{
    public interface IReport
    {
        bool GenerateReport(ReportDetails p_reportDetails, List<string> p_ColumnNames);

        bool AddDetails(ReportDetails p_reportDetails, List<string> p_records);

        bool SaveReport(ReportDetails p_reportDetails);
    }
}
