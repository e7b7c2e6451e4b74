/*
 * Enumerates five export output formats, nested inside a static holder class.
 */
namespace RalvoVik.Classes
{
    public static class OperationParam
    {
        public enum ExportAs
        {
            PST_WithOutlook,
            PST_WithoutOutlook,
            EML,
            MSG,
            PDF
        }
    }
}
