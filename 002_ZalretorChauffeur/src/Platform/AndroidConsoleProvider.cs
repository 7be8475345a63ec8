/*
 * Sends log entries to logcat, choosing the logcat priority from the app's log level.
 */
using Android.Util;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Platform
{
    // Writes log entries to the device log (logcat)
    public class AndroidConsoleProvider : ILoggerProvider
    {
        public AndroidConsoleProvider()
        {
        }

        /// <summary>
        /// Always answers true, because logcat accepts the write.
        /// </summary>
        public bool WriteLogFile(Zalretor.Chauffeur.Constants.LogLevel level, string tag, string message)
        {
            switch (level)
            {
                case Zalretor.Chauffeur.Constants.LogLevel.Error:
                    Log.Error(tag, message);
                    break;

                case Zalretor.Chauffeur.Constants.LogLevel.Warning:
                    Log.Warn(tag, message);
                    break;

                // Debug entries appear at Info priority in logcat.
                default:
                    // Debug and Info
                    Log.Info(tag, message);
                    break;
            }
            return true;
        }
    }
}
