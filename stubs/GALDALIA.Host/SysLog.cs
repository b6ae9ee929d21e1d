// Stand-in of the host's log: appends to a file.
using System;
using System.IO;
using GALDALIA.Plugin.Core;

namespace GALDALIA.Host
{
    public class SysLog : ILogging
    {
        private readonly string filePath;

        public SysLog(string filePath)
        {
            this.filePath = filePath;
        }

        public void Error(string message) => Write("ERROR", message);

        public void Info(string message) => Write("INFO", message);

        private void Write(string level, string message)
        {
            lock (this)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                File.AppendAllText(filePath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{level}] {message}{Environment.NewLine}");
            }
        }
    }
}
