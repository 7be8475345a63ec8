namespace Zalretor.Chauffeur.Interfaces
{
    // A notification shown by the device (no platform implements it yet; callers null-check)
    public interface ILocalNotificationService
    {
        void Show(string title, string text, int id);
    }
}
