using System.Linq;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.ViewModels;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // Job 7: messages.
    public class MessageJobTests
    {
        [Fact]
        public void MarkingAMessageReadMarksItOnTheServer()
        {
            ChauffeurApp.LogIn();
            var messages = NavigationService.GetViewModel<MessagesViewModel>();
            messages.RefreshCommand.Execute(null);
            ChauffeurApp.WaitFor(() => messages.Messages?.Any(m => m.MessageID == "2") == true);

            messages.MessageDetailClicked.Execute(messages.Messages.First(m => m.MessageID == "2"));
            Assert.Equal("2", messages.SelectedMessage.MessageID);
            messages.MarkReadClicked.Execute(null);

            ChauffeurApp.WaitFor(() => (bool)ChauffeurApp.Driver["Messages"].First(m => (string)m["MessageID"] == "2")["IsRead"]);
        }
    }
}
