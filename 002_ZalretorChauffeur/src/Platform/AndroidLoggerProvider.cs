/*
 * Writes log messages to the Android system log and, when a log file could be opened, appends each
 * one as a CSV row to a file in public external storage. The constructor opens the file through
 * InitializeLogger, which records in m_loggerState whether file logging is possible. WriteLogFile
 * checks that state under m_logLock before each write, so concurrent callers produce whole lines.
 */
using Android.Util;
using Android.OS;
using System;
using Java.IO;
using Zalretor.Chauffeur.Constants;

namespace Zalretor.Chauffeur.Platform
{

    class AndroidLoggerProvider : Java.Lang.Object, Interfaces.ILoggerProvider
    {
        Java.IO.File m_logFilePath;
        Java.IO.FileWriter m_logFileWriter;
        LoggerState m_loggerState;
        DateTime m_timeStamp;

        string m_logTag = "AndroidLoggerProvider.";

        private object m_logLock = new object();

        public AndroidLoggerProvider()
        {
            // Create a new log file when logger is initialized
            Android.Util.Log.Info(this.m_logTag, "AndroidLoggerProvider()");

            // m_loggerState still holds its default value at this point, so the check passes and
            // every instance opens a new file.
            if (m_loggerState == default(LoggerState))
            {
                InitializeLogger();
            }
        }


        /// <summary>
        /// Every message reaches logcat at its level, with unknown levels treated as Error; the
        /// file row is written only when the logger was initialised. Returns true only after the
        /// row is written and flushed; any exception is swallowed and yields false.
        /// </summary>
        public bool WriteLogFile(Zalretor.Chauffeur.Constants.LogLevel level, string tag, string message)
        {
            bool success = false;

            lock (m_logLock)
            {
                bool writePermission = true;

                if (m_loggerState == LoggerState.NotAvailable || m_loggerState == default(LoggerState))
                {
                    Log.Error(tag, "WriteLogFile(): m_loggerState = " + m_loggerState.ToString());
                    writePermission = false;
                }

                try
                {
                    string sLevel;

                    switch (level)
                    {
                        case LogLevel.Info:
                            Android.Util.Log.Info(tag, message);
                            sLevel = Zalretor.Chauffeur.Constants.LogLevel.Info.ToString();
                            break;

                        case LogLevel.Warning:
                            Android.Util.Log.Warn(tag, message);
                            sLevel = Zalretor.Chauffeur.Constants.LogLevel.Warning.ToString();
                            break;

                        case LogLevel.Error:
                        default:
                            Android.Util.Log.Error(tag, message);
                            sLevel = Zalretor.Chauffeur.Constants.LogLevel.Error.ToString();
                            break;
                    }

                    if (writePermission == true)
                    {
                        // Log to application log
                        m_timeStamp = DateTime.Now;
                        m_logFileWriter.Write(m_timeStamp.ToString() + "," + sLevel + "," + tag + "," + message + "\n");
                        m_logFileWriter.Flush();

                        success = true;
                    }
                }
                catch (System.Exception)
                {
                }
            }
            return success;
        }

        /// <summary>
        /// Builds the name from the date and time with no separator or padding between hour and
        /// minute, so hour 9 and minute 5 become 95. It creates the parent directory if needed,
        /// writes the CSV header and marks the logger Initialized. Any failure marks it
        /// NotAvailable, after which WriteLogFile writes only to logcat.
        /// </summary>
        private bool InitializeLogger()
        {
            bool success = false;

            try
            {
                m_timeStamp = DateTime.Now;
                string sFileName = "ZalreTor//LogFile_"
                        + m_timeStamp.Year.ToString() + "_"
                        + m_timeStamp.Month.ToString() + "_"
                        + m_timeStamp.Day.ToString() + "_"
                        + m_timeStamp.Hour.ToString()
                        + m_timeStamp.Minute.ToString() + ".csv";

                string header = " DateTime: , Level: , Component: , Message: \n";

                m_logFilePath = Android.OS.Environment.GetExternalStoragePublicDirectory(sFileName);
                m_logFilePath.ParentFile?.Mkdirs();
                // Opening the FileWriter creates the file, or overwrites one with the same name.
                m_logFileWriter = new Java.IO.FileWriter(m_logFilePath);
                m_logFileWriter.Write(header);
                m_logFileWriter.Flush();

                m_loggerState = LoggerState.Initialized;
                success = true;

                Log.Info(m_logTag, "InitializeLogger(): m_loggerState =  " + m_loggerState.ToString());
            }
            catch (System.Exception ex)
            {
                m_loggerState = LoggerState.NotAvailable;
                Log.Error(m_logTag, "InitializeLogger(): m_loggerState =  " + m_loggerState.ToString() + ex.Message);
            }

            return success;
        }
    }
}
