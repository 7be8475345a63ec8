/*
 * Builds the home flyout page with its navigation bar hidden.
 */
namespace Zalretor.Chauffeur.Views;

public partial class HomeWrapView : FlyoutPage
{ 
	public HomeWrapView() {
		try {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
        }
        catch(Exception ex) {
            // Errors are only logged, so the constructor still returns.
            Console.WriteLine(ex.ToString());
        }
	}
}
