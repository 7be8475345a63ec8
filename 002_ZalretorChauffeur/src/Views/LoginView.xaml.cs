/*
 * Login page code-behind that hides the navigation bar, builds the XAML layout, locks orientation
 * to portrait through a service from the root container, and reloads its view model whenever the
 * page appears.
 */
using System;
using Zalretor.Chauffeur.Controls;
using Zalretor.Chauffeur.Helpers;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using OpenNETCF.IoC;

namespace Zalretor.Chauffeur.Views;

public partial class LoginView : ContentPage
{
    private IDeviceOrientationService m_deviceOrientationService;

    public LoginView()
    {
        try
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            this.m_deviceOrientationService =
                RootWorkItem.Services.Get<IDeviceOrientationService>();

            // A null service leaves orientation unlocked instead of failing construction.
            if (this.m_deviceOrientationService != null)
                this.m_deviceOrientationService.LockPortrait();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    protected override void OnAppearing()
    {
        // This runs on every appearance, not only the first, and requires BindingContext to be a
        // LoginViewModel, since the as-cast otherwise yields null and the call throws.
        base.OnAppearing();
        (BindingContext as LoginViewModel).Reload();
    }
}
