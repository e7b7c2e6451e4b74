// Stand-in for the maker's string-resource library (SYSLocalLibrary.ClassResourceManager), over System.Resources.ResourceManager.
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SYSLocalLibrary
{
    public class ClassResourceManager
    {
        private readonly ResourceManager m_objResourceManager;

        public ClassResourceManager(string baseName, Assembly asm)
        {
            m_objResourceManager = new ResourceManager(baseName, asm);
        }

        public string GetString(string key, string cultureName)
        {
            CultureInfo l_objCulture = string.IsNullOrEmpty(cultureName) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(cultureName);
            return m_objResourceManager.GetString(key, l_objCulture);
        }
    }
}
