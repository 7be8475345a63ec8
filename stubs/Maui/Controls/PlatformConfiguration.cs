// Stand-in for Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page: the UseSafeArea attached
// property (a value kept on the page; there is no iOS here).
namespace Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific
{
    public static class Page
    {
        public static readonly BindableProperty UseSafeAreaProperty = BindableProperty.Create("UseSafeArea", typeof(bool), typeof(Page), false);
    }
}
