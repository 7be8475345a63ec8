using Microsoft.Maui.Controls;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Views;
using Xunit;

namespace Enterprise.Tests.Chauffeur
{
    /// <summary>
    /// Start-up and log-in of the app.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsLoginWithPlatformServices()
        {
            // Before any log-in, the first page must be the login view, and the platform, log and
            // data services must already be registered.
            ChauffeurApp.Start();

            Assert.IsType<LoginView>(ChauffeurApp.FirstPage);
            Assert.NotNull(RootWorkItem.Services.Get<IPlatform>());
            Assert.NotNull(RootWorkItem.Services.Get<ILogService>());
            Assert.NotNull(RootWorkItem.Services.Get<IDataStore>());
        }

        [Fact]
        public void SignInAndLogInShowsHomeForTheChosenAccount()
        {
            ChauffeurApp.Start();
            // This is taken before LogIn so that the later check is on the same view model the
            // log-in went through.
            var login = NavigationService.GetViewModel<LoginViewModel>();

            ChauffeurApp.LogIn();

            Assert.Equal("driver1", ApplicationContext.ActiveUser.Username);
            // the account list is sorted by name: "Zalretor Airport Cars" (102) comes first
            Assert.Equal("102", ApplicationContext.SelectedAccount.AccountID);
            // home stays on screen once the log-in has put it there, and shows the home page with its view model
            ChauffeurApp.WaitFor(() => ChauffeurApp.SinceStart.Elapsed.TotalSeconds > 3);
            // The root of the navigation stack must be HomeWrapView, with HomePage as its detail.
            var wrap = Assert.IsType<HomeWrapView>(Assert.IsType<NavigationPage>(Application.Current.MainPage).Navigation.NavigationStack[0]);
            Assert.Same(NavigationService.GetViewModel<HomePageViewModel>(), Assert.IsType<HomePage>(wrap.Detail).BindingContext);
            Assert.False(login.AccountListIsVisible);
        }
    }
}
