namespace Zalretor.Chauffeur.Interfaces
{
    // Keeps the device's CPU running for a while (e.g. until the next status report)
    public interface IKeepAwakeService
    {
        void WakeUp(int milliseconds);
    }
}
