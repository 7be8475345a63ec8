/*
 * Tests adding a vehicle through the home page's vehicle plate. AddVehicle opens the plate page,
 * fills the new-vehicle form, saves it and polls the driver's server record until the plate
 * appears. The test then checks that the app context marks exactly that plate as selected, with a
 * secure ID beginning "V-". AddVehicle is internal static so other tests can reuse it after a
 * log-in.
 */
using System;
using System.Linq;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.ViewModels;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // The vehicle plate.
    public class VehicleJobTests
    {
        [Fact]
        public void ANewVehicleIsSavedOnTheServerAndChosen()
        {
            ChauffeurApp.LogIn();
            string number = AddVehicle();

            // Single fails if no vehicle, or more than one, is marked selected.
            var chosen = ApplicationContext.FilteredUserVendorVehicleList.Single(v => v.VehicleSelected == true);
            Assert.Equal(number, chosen.PlateNumber);
            Assert.StartsWith("V-", chosen.VendorVehicleSecureID);
        }

        // the driver adds a vehicle from the home page's vehicle plate; the server has it once this returns
        internal static string AddVehicle()
        {
            NavigationService.GetViewModel<HomePageViewModel>().VehiclePlateClicked.Execute(null);
            var plate = NavigationService.GetViewModel<VehiclePlateViewModel>();
            // The null-conditional makes a list that is not yet loaded count as not ready, instead
            // of throwing.
            ChauffeurApp.WaitFor(() => plate.AllowedVehicleList?.Count > 0);
            // Takes the last five digits of the tick count, so ticks ending in 1234567 give
            // "ZT-34567"; there are no leading zeros, so ticks ending in 00042 give "ZT-42".
            string number = "ZT-" + (DateTime.UtcNow.Ticks % 100000);

            plate.AddNewVehiclePlateClicked.Execute(null);
            Assert.True(plate.NewVehicleListIsVisible);
            // Each Single requires its list to offer exactly one choice, and throws if it offers
            // none or several.
            plate.SelectedVehicleMake = plate.VehicleMakeList.Single();
            plate.SelectedVehicleModel = plate.VehicleModelList.Single();
            plate.SelectedVehicleYear = plate.VehicleYearList.Single();
            plate.SelectedVehicleColor = plate.VehicleColorList.Single();
            plate.PlateNumber = number;
            plate.VehicleIdentificationNumber = "1LNHL9FT0EG600001";
            plate.SaveVehiclePlateClicked.Execute(null);

            // Checks the server's copy of the driver, not the app's list, so the save is known to
            // have reached the server.
            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["Vehicles"].Any(v => (string)v["PlateNumber"] == number));
            return number;
        }
    }
}
