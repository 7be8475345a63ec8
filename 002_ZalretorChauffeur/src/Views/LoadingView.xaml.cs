/*
 * Content page that hides its navigation bar, then builds its XAML-defined layout on construction.
 */
namespace Zalretor.Chauffeur.Views;

public partial class LoadingView : ContentPage
{
	public LoadingView()
	{
        try
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
        catch (Exception e)
        {
            throw e;
        }
	}
}
