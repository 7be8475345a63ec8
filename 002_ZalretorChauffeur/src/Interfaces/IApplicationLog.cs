namespace Zalretor.Chauffeur.Interfaces
{
    // One log: each entry names its source (a component or method) and the message
    public interface IApplicationLog
    {
        void Debug(string source, string message);
        void Info(string source, string message);
        void Warning(string source, string message);
        void Error(string source, string message);
    }
}
