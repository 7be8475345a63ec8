using System;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Entities
{
    // A log that writes each entry through every one of its providers (console, file...).
    // A provider that fails doesn't keep the entry from the others.
    public class ApplicationLog : IApplicationLog
    {
        private readonly ILoggerProvider[] m_providers;

        public ApplicationLog(params ILoggerProvider[] providers)
        {
            m_providers = providers ?? new ILoggerProvider[0];
        }

        public void Debug(string source, string message)
        {
            // debug entries are written only while the logging settings' "DebugLogging" switch is on
            if (!Microsoft.Maui.Storage.Preferences.Default.Get("DebugLogging", false))
            {
                return;
            }
            Write(Zalretor.Chauffeur.Constants.LogLevel.Debug, source, message);
        }

        public void Info(string source, string message)
        {
            Write(Zalretor.Chauffeur.Constants.LogLevel.Info, source, message);
        }

        public void Warning(string source, string message)
        {
            Write(Zalretor.Chauffeur.Constants.LogLevel.Warning, source, message);
        }

        public void Error(string source, string message)
        {
            Write(Zalretor.Chauffeur.Constants.LogLevel.Error, source, message);
        }

        private void Write(Zalretor.Chauffeur.Constants.LogLevel level, string source, string message)
        {
            foreach (var provider in m_providers)
            {
                if (provider == null)
                {
                    continue;
                }
                try
                {
                    provider.WriteLogFile(level, source, message);
                }
                catch (Exception)
                {
                    // logging never breaks the caller
                }
            }
        }
    }
}
