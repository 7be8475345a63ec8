/*
 * Code-behind page that hides its navigation bar, then loads its XAML layout.
 */
using Zalretor.Chauffeur.ViewModels;

namespace Zalretor.Chauffeur.Views;

public partial class MessagesView : ContentPage
{
    public MessagesView()
    {
        NavigationPage.SetHasNavigationBar(this, false);
        InitializeComponent();
    }
}
