namespace Zalretor.Chauffeur.Interfaces
{
    // Turn-by-turn navigation in the device's map app
    public interface IMapNavigationProvider
    {
        bool Available { get; }

        void StartNavigatingTo(double latitude, double longitude);
    }
}
