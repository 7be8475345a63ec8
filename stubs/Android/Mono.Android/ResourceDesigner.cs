// Stand-in for the Android build's resource designer base class (_Microsoft.Android.Resource.Designer), which the
// app's Resource class derives from; the build generates its constants from the app's resources.
namespace _Microsoft.Android.Resource.Designer
{
    public abstract class ResourceConstant
    {
        // From the app's Resources/drawable folder.
        public static class Drawable
        {
            public const int notification_status = 0x7F080103;
        }

        // From the app's Resources/mipmap folder.
        public static class Mipmap
        {
            public const int mobile = 0x7F0D0000;
        }
    }
}
