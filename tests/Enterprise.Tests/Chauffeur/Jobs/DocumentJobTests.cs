/*
 * Drives the document upload page, the driver photo page and the location page's map key through
 * their view models, with pictures supplied by TakePicture. Each upload walks the pick lists in
 * order: category, then vehicle when vehicle documents are chosen, then type. It then saves and
 * checks the server's Documents list or DriverPhoto against the exact bytes that were written. A
 * save with no picture must draw an alert and leave the server data as it was. A save after
 * TakePicture must send that picture.
 */
using System.IO;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.ViewModels;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // The driver's location and photo, and document uploads, with pictures from the device's
    // camera or gallery.
    public class DocumentJobTests
    {
        [Fact]
        public async System.Threading.Tasks.Task ADocumentIsSentWithItsPictureOnlyOnceItHasOne()
        {
            ChauffeurApp.LogIn();
            var upload = NavigationService.GetViewModel<UploadDocumentsViewModel>();
            // The forced refresh shows an expired Insurance document exists before the form is
            // filled.
            await upload.ExpiredDocuments.Update(true);
            Assert.Contains(upload.ExpiredDocuments.Value, d => d.DocumentType == "Insurance");
            // The count taken here is checked twice: unchanged after the refused save, then larger
            // after the real one.
            int documents = ChauffeurApp.Driver["Documents"].Count();

            upload.OnCategoryClicked.Execute(null);
            ChauffeurApp.WaitFor(() => upload.ListIsVisible);
            // Choosing vehicle documents adds the vehicle step, which comes before the type is
            // picked.
            upload.OnAcceptClicked.Execute(upload.ItemList.Single(i => i.ItemName == "Vehicle Docs"));
            Assert.True(upload.ShowVehicleSelection);
            upload.OnVehicleClicked.Execute(null);
            ChauffeurApp.WaitFor(() => upload.ListIsVisible);
            upload.OnAcceptClicked.Execute(upload.ItemList.First());
            upload.OnTypeClicked.Execute(null);
            upload.OnAcceptClicked.Execute(upload.ItemList.Single(i => i.ItemName == "Insurance"));
            Assert.True(upload.ShowExpirationDateSelection);
            // A date one year ahead stays in the future whenever the test runs.
            upload.ExpirationDate = System.DateTime.Today.AddYears(1);
            int before = Page.Alerts.Count;

            upload.OnSaveDocumentClicked.Execute(null);

            ChauffeurApp.WaitFor(() => Page.Alerts.Count > before);
            // The refusal is recognised by the word "picture" in the newest alert's message.
            Assert.Contains("picture", Page.Alerts.Last().Message);
            Assert.Equal(documents, ChauffeurApp.Driver["Documents"].Count());

            var picture = TakePicture("insurance.jpg", upload.OnGalleryClicked, () => upload.DocumentImageSource != null);
            upload.OnSaveDocumentClicked.Execute(null);

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["Documents"].Count() > documents);
            var sent = ChauffeurApp.Driver["Documents"].Last();
            Assert.Equal("Insurance", (string)sent["DocumentType"]);
            // The bytes sent must equal the file TakePicture wrote, and the GUID inside it makes
            // that content unique to this call.
            Assert.Equal(picture, (byte[])sent["DocumentFileContent"]);
        }

        [Fact]
        public void UploadDocumentsOffersTheAccountsVehiclesAndSendsTheChosenOnesIds()
        {
            ChauffeurApp.LogIn();
            // a vehicle just added (the app's own vehicle list then holds what the driver last chose from)
            VehicleJobTests.AddVehicle();
            ChauffeurApp.OpenFromHome("Upload Documents");
            var upload = NavigationService.GetViewModel<UploadDocumentsViewModel>();
            upload.OnCategoryClicked.Execute(null);
            ChauffeurApp.WaitFor(() => upload.ListIsVisible);
            upload.OnAcceptClicked.Execute(upload.ItemList.Single(i => i.ItemName == "Vehicle Docs"));

            upload.OnVehicleClicked.Execute(null);

            ChauffeurApp.WaitFor(() => upload.ListIsVisible);
            // The vehicles offered must match the server's vehicles, in the same order, by secure
            // ID.
            Assert.Equal(ChauffeurApp.Driver["Vehicles"].Select(v => (string)v["VendorVehicleSecureID"]), upload.ItemList.Select(i => i.ItemID));
            upload.OnAcceptClicked.Execute(upload.ItemList.First());
            upload.OnTypeClicked.Execute(null);
            upload.OnAcceptClicked.Execute(upload.ItemList.Single(i => i.ItemName == "Insurance"));
            TakePicture("registration.jpg", upload.OnGalleryClicked, () => upload.DocumentImageSource != null);
            int documents = ChauffeurApp.Driver["Documents"].Count();
            upload.OnSaveDocumentClicked.Execute(null);

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["Documents"].Count() > documents);
            var sent = ChauffeurApp.Driver["Documents"].Last();
            // Both the vehicle's plain ID and its secure ID go with the document.
            Assert.Equal(new[] { "701", "V-701" }, new[] { (string)sent["VendorVehicleID"], (string)sent["VendorVehicleSecureID"] });
        }

        [Fact]
        public void ThePhotoIsUploadedOnlyOnceTakenAndTheMapKeyToggles()
        {
            ChauffeurApp.LogIn();
            var photo = NavigationService.GetViewModel<DriverPhotoViewModel>();
            int before = Page.Alerts.Count;

            // Saving before any photo is taken gives an Error alert, and no DriverPhoto reaches
            // the server.
            photo.OnSavePhotoClicked.Execute(null);

            ChauffeurApp.WaitFor(() => Page.Alerts.Count > before);
            Assert.Equal("Error", Page.Alerts.Last().Title);
            Assert.Null(ChauffeurApp.Driver["DriverPhoto"]);

            var picture = TakePicture("driver.jpg", photo.OnCameraClicked, () => photo.DriverImageSource != null);
            photo.OnSavePhotoClicked.Execute(null);

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["DriverPhoto"] != null);
            Assert.Equal(picture, (byte[])ChauffeurApp.Driver["DriverPhoto"]);
            // The Success alert is waited for on its own after the photo is stored.
            ChauffeurApp.WaitFor(() => Page.Alerts.Last().Title == "Success");

            var location = NavigationService.GetViewModel<DriverLocationViewModel>();
            // The info button shows the map key, and the map key command hides it again.
            location.InfoClicked.Execute(null);
            Assert.True(location.ShowMapKey);
            location.MapKeyCommand.Execute(null);
            Assert.False(location.ShowMapKey);
        }
    
        // the device's camera and gallery give a picture the test wrote; the tap that takes it, then what shows it
        private static byte[] TakePicture(string name, System.Windows.Input.ICommand tap, System.Func<bool> shown)
        {
            // A fresh GUID in the content makes each picture's bytes different, so a test can't
            // pass on a picture left over from another test.
            var bytes = System.Text.Encoding.ASCII.GetBytes("picture " + System.Guid.NewGuid());
            // The camera and gallery return the file at this path, so the file is written here
            // before the tap.
            MediaPicker.DevicePicture = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllBytes(MediaPicker.DevicePicture, bytes);
            try
            {
                tap.Execute(null);
                ChauffeurApp.WaitFor(shown);
            }
            finally
            {
                // Cleared in the finally block, so later camera or gallery taps don't get this
                // file even if the wait above failed.
                MediaPicker.DevicePicture = null;
            }
            return bytes;
        }
    }
}
