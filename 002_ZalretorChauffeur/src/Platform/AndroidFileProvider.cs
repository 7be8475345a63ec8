using System;
using System.IO;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Platform
{
    /// <summary>
    /// Writes log entries as CSV lines (time, level, component, message) to a file in the given folder.
    /// The file is named by fileName when the first entry is written, so each run of the app has its own file;
    /// AndroidSendFeedback mails the files of that folder.
    /// </summary>
    public class AndroidFileProvider : ILoggerProvider
    {
        private const string Header = " DateTime: , Level: , Component: , Message: \n";

        private readonly string m_directory;
        private readonly Func<string> m_fileName;
        private readonly object m_lock = new object();
        private string m_filePath;

        public AndroidFileProvider(string directory, Func<string> fileName)
        {
            m_directory = directory;
            m_fileName = fileName;
        }

        // the file being written, once an entry has been
        public string FilePath
        {
            get
            {
                lock (m_lock)
                {
                    return m_filePath;
                }
            }
        }

        public bool WriteLogFile(Zalretor.Chauffeur.Constants.LogLevel level, string tag, string message)
        {
            lock (m_lock)
            {
                try
                {
                    if (m_filePath == null)
                    {
                        Directory.CreateDirectory(m_directory);
                        m_filePath = Path.Combine(m_directory, m_fileName());
                    }
                    if (!File.Exists(m_filePath))
                    {
                        File.WriteAllText(m_filePath, Header);
                    }
                    File.AppendAllText(m_filePath, DateTime.Now.ToString() + "," + level.ToString() + "," + tag + "," + message + "\n");
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
