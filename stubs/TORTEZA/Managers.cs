// Stand-in for the maker's loaders TORTEZA.WriterManager / TORTEZA.ReaderManager: create a plug-in class from a DLL by reflection.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace TORTEZA.WriterManager
{
    public class WriterManager
    {
        public object GetWriter(string dllPath, string className, object[] args)
        {
            return PluginLoader.Create(dllPath, className, args);
        }
    }
}

namespace TORTEZA.ReaderManager
{
    public class ReaderManager
    {
        public object GetReader(string dllPath, string className, object[] args)
        {
            return PluginLoader.Create(dllPath, className, args);
        }
    }
}

namespace TORTEZA
{
    internal static class PluginLoader
    {
        public static object Create(string p_dllPath, string p_className, object[] p_args)
        {
            // The program joins paths with '\'; on other systems read that as the directory separator.
            if (!File.Exists(p_dllPath) && Path.DirectorySeparatorChar != '\\')
                p_dllPath = p_dllPath.Replace('\\', Path.DirectorySeparatorChar);
            Assembly assembly = Assembly.LoadFrom(p_dllPath);
            Type type = assembly.GetType(p_className, true);
            try
            {
                return Activator.CreateInstance(type, p_args);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                // Hand on the plug-in's own error (e.g. "The file is not in PST format").
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
