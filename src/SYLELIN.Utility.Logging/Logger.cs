using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace SYLELIN.Utility.Logging
{
    /// <summary>
    /// The tool's error log: ServiceTool.log beside the program, written by log4net
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// The log
        /// </summary>
        public static readonly ILog Log = Configure();

        /// <summary>
        /// Send log4net's log to the file
        /// </summary>
        private static ILog Configure()
        {
            PatternLayout layout = new PatternLayout("%date %-5level %message%newline");
            FileAppender appender = new FileAppender();
            appender.File = "ServiceTool.log";
            appender.Layout = layout;
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
            return LogManager.GetLogger(typeof(Logger));
        }
    }
}
