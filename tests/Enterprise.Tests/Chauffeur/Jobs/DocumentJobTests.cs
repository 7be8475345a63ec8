using System.Linq;
using Microsoft.Maui.Controls;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.ViewModels;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // Jobs 8 and 10: the driver's location and photo, and document uploads. No picture can be taken or chosen on
    // this build (no media picker), so the uploads stop at their "picture required" check.
    public class DocumentJobTests
    {
        [Fact]
        public async System.Threading.Tasks.Task ADocumentIsDescribedButNotSentWithoutAPicture()
        {
            ChauffeurApp.LogIn();
            var upload = NavigationService.GetViewModel<UploadDocumentsViewModel>();
            await upload.ExpiredDocuments.Update(true);
            Assert.Contains(upload.ExpiredDocuments.Value, d => d.DocumentType == "Insurance");
            int documents = ChauffeurApp.Driver["Documents"].Count();

            upload.OnCategoryClicked.Execute(null);
            ChauffeurApp.WaitFor(() => upload.ListIsVisible);
            upload.OnAcceptClicked.Execute(upload.ItemList.Single(i => i.ItemName == "Vehicle Docs"));
            Assert.True(upload.ShowVehicleSelection);
            upload.OnVehicleClicked.Execute(null);
            ChauffeurApp.WaitFor(() => upload.ListIsVisible);
            upload.OnAcceptClicked.Execute(upload.ItemList.First());
            upload.OnTypeClicked.Execute(null);
            upload.OnAcceptClicked.Execute(upload.ItemList.Single(i => i.ItemName == "Insurance"));
            Assert.True(upload.ShowExpirationDateSelection);
            upload.ExpirationDate = System.DateTime.Today.AddYears(1);
            int before = Page.Alerts.Count;

            upload.OnSaveDocumentClicked.Execute(null);

            ChauffeurApp.WaitFor(() => Page.Alerts.Count > before);
            Assert.Contains("picture", Page.Alerts.Last().Message);
            Assert.Equal(documents, ChauffeurApp.Driver["Documents"].Count());
        }

        [Fact]
        public void ThePhotoIsNotUploadedWithoutAPictureAndTheMapKeyToggles()
        {
            ChauffeurApp.LogIn();
            var photo = NavigationService.GetViewModel<DriverPhotoViewModel>();
            int before = Page.Alerts.Count;

            photo.OnSavePhotoClicked.Execute(null);

            ChauffeurApp.WaitFor(() => Page.Alerts.Count > before);
            Assert.Equal("Error", Page.Alerts.Last().Title);
            Assert.Null(ChauffeurApp.Driver["DriverPhoto"]);

            var location = NavigationService.GetViewModel<DriverLocationViewModel>();
            location.InfoClicked.Execute(null);
            Assert.True(location.ShowMapKey);
            location.MapKeyCommand.Execute(null);
            Assert.False(location.ShowMapKey);
        }
    }
}
