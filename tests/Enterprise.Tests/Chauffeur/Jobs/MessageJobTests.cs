/*
 * Opens the messages list from home, marks one message read through its detail page, checks the
 * server's IsRead flag, then checks that the app is back on the home page with nothing else on the
 * navigation stack.
 */
using System.Linq;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Views;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // Messages.
    public class MessageJobTests
    {
        [Fact]
        public void MarkingAMessageReadMarksItOnTheServer()
        {
            ChauffeurApp.LogIn();
            var messages = NavigationService.GetViewModel<MessagesViewModel>();
            ChauffeurApp.OpenFromHome("Messages");
            // The list loads asynchronously, so the test waits for message 2 before tapping it.
            ChauffeurApp.WaitFor(() => messages.Messages?.Any(m => m.MessageID == "2") == true);

            messages.MessageDetailClicked.Execute(messages.Messages.First(m => m.MessageID == "2"));
            Assert.IsType<MessageDetailView>(NavigationService.CurrentView);
            messages.MarkReadClicked.Execute(null);

            ChauffeurApp.WaitFor(() => (bool)ChauffeurApp.Driver["Messages"].First(m => (string)m["MessageID"] == "2")["IsRead"]);
            // back home, at its root
            Assert.IsType<HomeWrapView>(Assert.Single(NavigationService.Navigation.NavigationStack));
        }
    }
}
