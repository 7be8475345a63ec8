/*
 * Sets up a MAUI page with no NavigationPage bar, then builds its XAML-defined layout.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views;

public partial class DriverPhotoView : ContentPage
{
    public DriverPhotoView()
    {
        NavigationPage.SetHasNavigationBar(this, false);
        InitializeComponent();
    }

  }    
