using System.Threading.Tasks;

namespace Zalretor.Chauffeur.Interfaces
{
    // The vendor API the app talks to (LLMAPIService)
    public interface IAPIService
    {
        ISession Session { get; }

        string ServerAddress { get; }

        Task<bool> IsServerAvailable();
    }
}
