/*
 * Builds the logging settings page from its markup, with no navigation bar.
 */
using System;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Views;

public partial class LoggingSettingsView
{
    public LoggingSettingsView()
    {
        try
        {
            // Takes effect only when this page is shown inside a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}
