/*
 * A MAUI page that hides its navigation bar, then builds its layout from XAML.
 */
namespace Zalretor.Chauffeur.Views
{
    public partial class ImmediateActionsView : global::Microsoft.Maui.Controls.ContentPage
    {
        public ImmediateActionsView()
        {
            // Takes effect only when this page is shown inside a NavigationPage.
            global::Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
    }
}
