using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Entities
{
    // The app's ILogService: hands out its application log
    public class LogService : ILogService
    {
        public LogService(IApplicationLog applicationLog)
        {
            Application = applicationLog;
        }

        public IApplicationLog Application { get; }
    }
}
