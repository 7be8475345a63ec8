/*
 * Code-behind for a MAUI page built from its XAML markup, with the navigation bar hidden.
 */
using Zalretor.Chauffeur.ViewModels;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Zalretor.Chauffeur.Controls;


namespace Zalretor.Chauffeur.Views
{
    [XamlFilePath("Views/MessageDetailView.xaml")]
    public partial class MessageDetailView : ContentPage
    {
        public MessageDetailView()
        {
            // Attached property read only by an enclosing NavigationPage; elsewhere it has no
            // effect.
            NavigationPage.SetHasNavigationBar(this, false);

            InitializeComponent();
        }
    }
}
