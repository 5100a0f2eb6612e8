using System;
using System.IO;

namespace DetectorThinClient
{
    /// <summary>
    /// Appends one line per call to C:\DetectorThinClient\Logs\yyyy-MM-dd.log.
    /// </summary>
    public class LogManager
    {
        public const string LogFolder = Program.RootFolder + "Logs\\";
        private readonly object fileLock = new object();

        public void AddLine2LogFile(string message, string className, string methodName, int level, string threadName)
        {
            try
            {
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + level + "\t" + className + "." + methodName + "\t" + (threadName ?? "") + "\t" + message + Environment.NewLine;
                lock (fileLock)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(LogFolder + DateTime.Now.ToString("yyyy-MM-dd") + ".log", line);
                }
            }
            catch (Exception)
            {
                // the log is the last resort: a failure to write it is not reported anywhere
            }
        }
    }
}
