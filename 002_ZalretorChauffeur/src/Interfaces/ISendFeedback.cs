namespace Zalretor.Chauffeur.Interfaces
{
    // Sending the app's log files by e-mail
    public interface ISendFeedback
    {
        bool CanSendEmail { get; }

        void SendLogFilesViaEmail(string toEmailAddress);
    }
}
