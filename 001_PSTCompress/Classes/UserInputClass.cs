/*
 * Holds search-grid settings: the column XML file's path, its tag and attribute names, and a
 * mailbox name.
 */
using System;

namespace RalvoVik.Classes
{
    static class UserInput
    {
        /// <summary>
        /// Built once from the running assembly's folder, so the path follows the executable rather
        /// than the current working directory.
        /// </summary>
        internal static string SearchGridXmlFilePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly()
                                                      .Location) + @"\XML\SearchGridCols.xml";
        internal static string SearchXMLTagName = "SearchCol";

        /// <summary>
        /// Null until assigned.
        /// </summary>
        internal static string m_MailBoxName; 

        internal static class SearchGridAttributes
        {
            internal static string Name = "Name";
            internal static string Type = "Type";
            internal static string Hidden = "Hidden";
        }

        internal class GridColumns
        {

        }
    }
}
