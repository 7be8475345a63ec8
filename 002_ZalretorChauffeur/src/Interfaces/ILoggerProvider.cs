namespace Zalretor.Chauffeur.Interfaces
{
    // Where log entries go (the console, a file...); answers whether the entry was written
    public interface ILoggerProvider
    {
        bool WriteLogFile(Zalretor.Chauffeur.Constants.LogLevel level, string tag, string message);
    }
}
