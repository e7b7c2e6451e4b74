// Stand-in for the maker's licence launcher (SysStartUpHelper): only deleting the licence file; nothing here grants a licence.
using System.IO;

namespace SysStartUpHelper
{
    public static class ValidateParameters
    {
        /// <summary>Deletes the licence file (CustomerDetails.pcf) so the next start asks for a key again.</summary>
        public static void DeletePCFFile(string path)
        {
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
                File.Delete(path);
        }
    }
}
