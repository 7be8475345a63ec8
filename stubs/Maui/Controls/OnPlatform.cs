// Stand-in for Microsoft.Maui.Controls' OnPlatform<T>, On and OnIdiom<T>, the XAML elements that choose a value by
// platform or idiom. The stand-in XAML compiler only names these types; nothing picks a value.
namespace Microsoft.Maui.Controls
{
    public class OnPlatform<T>
    {
        public OnPlatform()
        {
        }
    }

    public sealed class On
    {
        public On()
        {
        }
    }

    public class OnIdiom<T>
    {
        public OnIdiom()
        {
        }
    }
}
