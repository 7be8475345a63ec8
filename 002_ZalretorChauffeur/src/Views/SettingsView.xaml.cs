/*
 * Builds the settings page from its XAML markup and hides the navigation bar.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views;

public partial class SettingsView : ContentPage
{
	public SettingsView()
	{
		// This only has an effect when the page is shown inside a NavigationPage.
		NavigationPage.SetHasNavigationBar(this, false);
		InitializeComponent();
	}
}
