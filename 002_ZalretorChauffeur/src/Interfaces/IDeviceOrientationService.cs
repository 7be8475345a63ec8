namespace Zalretor.Chauffeur.Interfaces
{
    // Locks the screen orientation (no platform implements it yet; callers null-check)
    public interface IDeviceOrientationService
    {
        void LockPortrait();
        void UnlockOrientation();
    }
}
