// Stand-in for the maker's Logger library: ExceptionLogger writes through log4net.
using System;
using log4net;

namespace Logger
{
    public class ExceptionLogger
    {
        private readonly ILog m_log;

        public ExceptionLogger(string p_name)
        {
            m_log = LogManager.GetLogger(p_name);
        }

        public void LogError(string p_class, string p_method, Exception p_ex)
        {
            m_log.Error(p_class + "." + p_method, p_ex);
        }

        public void LogError(string p_class, string p_method, string p_message)
        {
            m_log.Error(p_class + "." + p_method + ": " + p_message);
        }
    }
}
