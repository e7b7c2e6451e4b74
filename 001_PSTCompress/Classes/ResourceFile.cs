/*
 * Exposes the application name, looked up through a shared resource manager for a fixed culture.
 */
using System.Text;


namespace RalvoVik.Classes
{
    public static class ResourceFile
    {
        internal static SYSLocalLibrary.ClassResourceManager ResourceStrManager;

        /// <summary>
        /// Calls GetString on every read with the key and "en-US". ResourceStrManager must be
        /// assigned before the first read.
        /// </summary>
        public static string APP_NAME { get { return ResourceStrManager.GetString("APP_NAME", "en-US"); } }
    }
}
