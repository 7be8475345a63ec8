using System;

namespace Zalretor.Chauffeur.Interfaces
{
    // The platform the app runs on; it registers the platform's services
    public interface IPlatform
    {
        Version ApplicationVersion { get; }

        void InitializeAllServices();
    }
}
