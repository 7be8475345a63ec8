/*
 * Builds the main menu page without a navigation bar, binds it to the view model the navigation
 * service has registered for it, shows the app version, and clears each list selection once it's
 * made.
 */
using System;
using Zalretor.Chauffeur.Services;
using OpenNETCF.MVVM;

namespace Zalretor.Chauffeur.Views;

public partial class MainMenuView : ContentPage
{
    public MainMenuView()
    {
        try
        {
            NavigationPage.SetHasNavigationBar(this, false);

            InitializeComponent();
            BindingContext = NavigationService.GetRegisteredViewModel<MainMenuView>(this);

            menuItems.ItemSelected += MenuItems_ItemSelected;
            VersionLabel.Text = AppSettings.Version;
        }
        catch(Exception ex)
        {
        }
    }

    void MenuItems_ItemSelected(object sender, SelectedItemChangedEventArgs e)
    {
        // Setting SelectedItem to null below raises ItemSelected again with a null item, so this
        // early return stops that second call from recursing.
        if (e.SelectedItem == null)
        {
            return;
        }

        ((ListView)sender).SelectedItem = null;
    }
}
