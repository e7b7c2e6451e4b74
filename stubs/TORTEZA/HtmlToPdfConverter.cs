// Stand-in for NReco.PdfGenerator (not served): converts an HTML file with Debian's wkhtmltopdf.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace NReco.PdfGenerator
{
    /// <summary>
    /// Converts an HTML file to PDF by running the program named by WkHtmlToPdfExeName with margin,
    /// orientation and cover options, after turning backslashes into the local separator, and
    /// throws with its standard error text on a nonzero exit.
    /// </summary>
    public enum PageOrientation { Default, Landscape, Portrait }

    public class PageMargins
    {
        public float? Top, Bottom, Left, Right;
    }

    public class HtmlToPdfConverter
    {
        public PageMargins Margins = new PageMargins();
        public PageOrientation Orientation = PageOrientation.Default;
        public string WkHtmlToPdfExeName = "wkhtmltopdf";

        public void GeneratePdfFromFile(string htmlFilePath, string coverHtml, string outputPdfFilePath)
        {
            // The program passes Windows paths; Mono maps them for its own file calls (MONO_IOMAP), wkhtmltopdf does not.
            if (Path.DirectorySeparatorChar != '\\')
            {
                htmlFilePath = htmlFilePath.Replace('\\', Path.DirectorySeparatorChar);
                outputPdfFilePath = outputPdfFilePath.Replace('\\', Path.DirectorySeparatorChar);
            }
            string args = "-q";
            if (Margins.Top.HasValue) args += " -T " + Margins.Top.Value.ToString(CultureInfo.InvariantCulture);
            if (Margins.Bottom.HasValue) args += " -B " + Margins.Bottom.Value.ToString(CultureInfo.InvariantCulture);
            if (Margins.Left.HasValue) args += " -L " + Margins.Left.Value.ToString(CultureInfo.InvariantCulture);
            if (Margins.Right.HasValue) args += " -R " + Margins.Right.Value.ToString(CultureInfo.InvariantCulture);
            if (Orientation != PageOrientation.Default) args += " -O " + Orientation;
            if (coverHtml != null) args += " cover \"" + coverHtml + "\"";
            var info = new ProcessStartInfo(WkHtmlToPdfExeName, args + " \"" + htmlFilePath + "\" \"" + outputPdfFilePath + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            info.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
            using (Process process = Process.Start(info))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new Exception("wkhtmltopdf failed: " + error);
            }
        }
    }
}
