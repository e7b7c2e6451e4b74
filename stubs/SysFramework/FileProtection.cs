// Stand-in for the maker's SysFramework.Tools.FileProtection: the XML files shipped here are plain, so "decrypting" reads the text.
using System.IO;

namespace SysFramework.Tools
{
    public class FileProtection
    {
        public FileProtection()
        {
        }

        /// <summary>Returns the text of the (plain) XML file.</summary>
        public string DecryptXMLFile(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
