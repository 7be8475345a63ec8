namespace Zalretor.Chauffeur.Interfaces
{
    // What the device is, as reported with each status message
    public interface IConfigProvider
    {
        string GetDeviceOS();
        string GetDeviceType();
    }
}
