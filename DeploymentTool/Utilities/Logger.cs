/*
 * Appends timestamped lines to a per-application daily log file and echoes them to the console,
 * dropping messages below a minimum level. Init must run first, because it fixes the file path and
 * the level that Log reads. The date in the file name is taken once in Init, so a run that spans
 * midnight keeps writing to the first day's file.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.IO;

namespace DeploymentTool.Utilities
{
    public class Logger
    {
        private static object padLock = new object();
        private const string LogsSubfolder = "logs";
        private static LogLevels _logLevelFromCfg;
        private static string _logFilePath;

        public static void Init(string appId, string workingFolder, LogLevels logLevelFromCfg)
        {
            var logsPath = Path.Combine(workingFolder, string.Format("{0}_{1}", appId, LogsSubfolder));
            if (!Directory.Exists(logsPath))
            {
                Directory.CreateDirectory(logsPath);
            }

            var fileName = string.Format("{0}_{1}.{2}", appId, DateTime.Now.ToString("yyyyMMdd"), "log");

            _logFilePath = Path.Combine(logsPath, fileName);
            _logLevelFromCfg = logLevelFromCfg;
        }

        public static void Log(LogLevels logLevel, string message)
        {
            lock (padLock)
            {
                // Levels below the configured one are dropped; this relies on the order of the
                // LogLevels enum.
                if (logLevel < _logLevelFromCfg)
                {
                    return;
                }

                // Frame 1 is the caller of Log. When that caller is LogException, frame 2 gives
                // the method that logged the exception instead.
                var method = new StackFrame(1).GetMethod().Name;
                if (method == "LogException")
                {
                    method = new StackFrame(2).GetMethod().Name;
                }

                // HH is the 24-hour clock, so morning and evening entries differ.
                var dt = DateTime.Now.ToString("HH:mm:ss.fff");
                var fullMessage = string.Format("{0} - {1} - {2} - {3}", dt, logLevel, method, message);

                // The file is opened in append mode and closed for every message inside the lock,
                // so concurrent callers never interleave their writes.
                using (var sw = new StreamWriter(_logFilePath, true))
                {
                    sw.WriteLine(fullMessage);
                }

                Console.WriteLine(fullMessage);
            }
        }

        internal static void LogException(Exception e, string additionalInfos = "")
        {
            Log(LogLevels.Error, string.Format("{0}\n{1}", additionalInfos, ToFlatStackTrace(e)));
        }

        /// <summary>
        /// Walks the InnerException chain outermost first, writing the message and then the stack
        /// trace of each; a null exception gives an empty string.
        /// </summary>
        public static string ToFlatStackTrace(Exception exception)
        {
            var strBuilder = new StringBuilder();
            while (exception != null)
            {
                strBuilder.AppendLine(exception.Message);
                strBuilder.AppendLine(exception.StackTrace);
                exception = exception.InnerException;
            }
            return strBuilder.ToString();
        }
    }
}
