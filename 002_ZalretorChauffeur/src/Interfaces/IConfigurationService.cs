namespace Zalretor.Chauffeur.Interfaces
{
    // The app's configuration, one section (a Zalretor.Chauffeur.Configuration class) at a time
    public interface IConfigurationService
    {
        // the section kept, or a new default one
        T GetConfiguration<T>() where T : class, new();

        void UpdateConfiguration<T>(T section) where T : class, new();
    }
}
