/*
 * Runs the modal where a driver picks one of their vehicles or adds a new one, then attaches that
 * vehicle to the current reservation. The vehicle list lives in ApplicationContext and is shared
 * with other screens. The add form works as cascading pickers: make, then model, then year, then
 * color, each filled when the one before it is set. All picker options come from the first entry
 * of ApplicationContext.AllowedVehicleList. Both the accept path and the save path end in
 * SaveReservationWithVehicleInfo, which writes to Composite only when a reservation has been
 * assigned, and then they close the modal.
 */
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Services;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Zalretor.Chauffeur.ViewModels
{
    public class VehiclePlateViewModel : ViewModelBase
    {
        private DataAggregatorService m_aggregator;
        private UserVendorVehicle m_SelectedVehicle;
        private bool m_isAddNewVehicleVisible = true;
        private bool m_NewVehicleListIsVisible;
        private List<string> m_VehicleMakeList;
        private string m_SelectedVehicleMake;
        private List<string> m_VehicleModelList;
        private string m_SelectedVehicleModel;
        private List<string> m_VehicleYearList;
        private string m_SelectedVehicleYear;
        private List<string> m_VehicleColorList;
        private string m_SelectedVehicleColor;
        private string m_PlateNumber;
        private string m_VehicleIdentificationNumber;
        private string m_VehicleName;
        private string m_ReservationNumber;
        private string m_VendorQCI;
        private string m_Market;
        private ObservableCollection<UserVendorVehicle> m_FilteredUserVendorVehicleList;
        private CurrentReservationComposite m_composite;
        private bool isFromAccountListOnLogin;
        private Color m_VehicleNameMissing;
        private Color m_VehicleMakeMissing;
        private Color m_VehicleModelMissing;
        private Color m_VehicleYearMissing;
        private Color m_VehicleColorMissing;
        private Color m_PlateNumberMissing;
        private Color m_VINMissing;

        /// <summary>
        /// The handler is attached to a static ApplicationContext event, so this instance stays
        /// referenced for as long as that event holds it.
        /// </summary>
        public VehiclePlateViewModel()
        {
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
            ApplicationContext.VehicleChanged += OnVehicleChanged;
        }

        /// <summary>
        /// The list property only passes through ApplicationContext, so raising its name makes
        /// bindings read the shared list again.
        /// </summary>
        private void OnVehicleChanged(object? sender, EventArgs e)
        {
            RaisePropertyChanged("FilteredUserVendorVehicleList");
        }

        public UserVendorVehicle SelectedVehicle
        {
            get => m_SelectedVehicle;
            set
            {
                m_SelectedVehicle = value;
                RaisePropertyChanged("SelectedVehicle");
            }
        }

        public bool IsAddNewVehicleVisible
        {
            get => m_isAddNewVehicleVisible;
            set
            {
                m_isAddNewVehicleVisible = value;
                RaisePropertyChanged("IsAddNewVehicleVisible");
            }
        }

        public ObservableCollection<UserVendorVehicle> FilteredUserVendorVehicleList
        {
            get => ApplicationContext.FilteredUserVendorVehicleList;
        }

        public List<VehicleCollection> AllowedVehicleList
        {
            get => ApplicationContext.AllowedVehicleList;
        }

        public bool NewVehicleListIsVisible
        {
            get => m_NewVehicleListIsVisible;
            set
            {
                m_NewVehicleListIsVisible = value;
                RaisePropertyChanged("NewVehicleListIsVisible");
            }
        }

        /// <summary>
        /// A new Command is built every time this getter is read.
        /// </summary>
        public ICommand OnAcceptVehiclePlateClicked
        {
            get => new Command(async o =>
            {
                if (SelectedVehicle != null)
                {
                    // Keeps the shared list reference from before the save so it can be written
                    // back to ApplicationContext afterwards.
                    var vehiclelist = ApplicationContext.FilteredUserVendorVehicleList;
                    AppSettings.RememberedLastVehicleSelectTime = DateTime.UtcNow;
                    // Marks exactly one vehicle as selected by reference equality. Every other
                    // vehicle has its flag and date cleared, so the list never shows two
                    // selections.
                    foreach (UserVendorVehicle existingVehicle in FilteredUserVendorVehicleList)
                    {
                        if (existingVehicle == SelectedVehicle)
                        {
                            // selected
                            existingVehicle.VehicleSelected = true;
                            existingVehicle.VehicleSelectedDate = DateTime.UtcNow;
                        }
                        else
                        {
                            existingVehicle.VehicleSelected = false;
                            existingVehicle.VehicleSelectedDate = null;
                        }
                    }

                    await SaveReservationWithVehicleInfo();

                    // Clearing Composite and ReservationNumber after the save keeps the next use
                    // of this view model from writing to a reservation it no longer edits.
                    Composite = null;
                    ReservationNumber = null;

                    ApplicationContext.FilteredUserVendorVehicleList = vehiclelist;

                    NavigationService.Navigation.PopModalAsync();
                }
            });
        }

        /// <summary>
        /// Writes the chosen vehicle into Composite and sends it with ChangeVendorVehicle. A
        /// complete new-vehicle selection of year, make and model wins over SelectedVehicle. For
        /// example, year "2021", make "Toyota" and model "Camry" give VehicleMakeModel "2021 Toyota
        /// Camry" and a null secure ID. If neither source is set, Composite is sent as it is. The
        /// selections used are cleared afterwards so they are not applied a second time.
        /// </summary>
        public async Task SaveReservationWithVehicleInfo()
        {
            // With no reservation there is nothing to send, but the new-vehicle picks are still
            // cleared so a later save does not reuse them.
            if (Composite == null)
            {
                // a new vehicle saved without a reservation is used up too
                SelectedVehicleModel = null;
                SelectedVehicleMake = null;
                SelectedVehicleYear = null;
                return;
            }

            IsBusy = true;

            if (SelectedVehicleYear != null && SelectedVehicleMake != null && SelectedVehicleModel != null)
            {
                Composite.VehicleMakeModel = $"{SelectedVehicleYear} {SelectedVehicleMake} {SelectedVehicleModel}";
                Composite.VehicleLicensePlate = PlateNumber;
                // A newly entered vehicle has no server secure ID on the reservation, so any
                // earlier ID is removed.
                Composite.VendorVehicleSecureID = null;

                // Setting these to null does not reload the picker lists, because each setter
                // fills the next list only for a non-null value.
                SelectedVehicleModel = null;
                SelectedVehicleMake = null;
                SelectedVehicleYear = null;
            }
            else if (SelectedVehicle != null)
            {
                Composite.VehicleMakeModel = $"{SelectedVehicle.VehicleYear} {SelectedVehicle.VehicleMake} {SelectedVehicle.VehicleModel}";
                Composite.VehicleLicensePlate = SelectedVehicle.PlateNumber;
                Composite.VendorVehicleSecureID = SelectedVehicle.VendorVehicleSecureID;

                SelectedVehicle = null;
            }

            GenericResponse response = await m_aggregator.ChangeVendorVehicle(Composite, null);
            // A null response and a response whose IsStatusValid is not true both show the alert.
            // The server message is used when one is present, and a fixed text otherwise.
            if (response?.IsStatusValid != true)
            {
                await NavigationService.DisplayAlert(
                    "Change Vehicle", response?.StatusMessage ?? "Couldn't update vehicle. Please try again later.", "OK");
            }

            IsBusy = false;
        }

        public ICommand OnCancelVehicleDeviceClicked
        {
            get => new Command(() =>
            {
                // pop without saving changes
                NavigationService.Navigation.PopModalAsync();
            });
        }

        /// <summary>
        /// Does nothing when AllowedVehicleList is null. Otherwise it opens the form, empties it,
        /// and fills the make options with distinct makes from the first allowed entry.
        /// </summary>
        public ICommand AddNewVehiclePlateClicked
        {
            get => new Command(async () =>
            {
                if (AllowedVehicleList != null)
                {
                    NewVehicleListIsVisible = true;

                    ResetPickers();

                    // populate vehicle make picker for first allowed vehicle (default)
                    VehicleMakeList = AllowedVehicleList[0].vehicleMakeModelCollection.Select(x => x.vehicleMake).Distinct().ToList();
                }
            });
        }

        /// <summary>
        /// Clears the text fields and all four option lists and removes any red highlights. The
        /// selected make, model, year and color keep their values here.
        /// </summary>
        public void ResetPickers()
        {
            PlateNumber = null; 
            VehicleIdentificationNumber = null;
            VehicleName = null;
            VehicleColorList = null;
            VehicleYearList = null;
            VehicleModelList = null;
            VehicleMakeList = null;

            HighlightMissingFields(true);
        }

        public List<string> VehicleMakeList
        {
            get => m_VehicleMakeList;
            set
            {
                m_VehicleMakeList = value;
                RaisePropertyChanged("VehicleMakeList");
            }
        }

        /// <summary>
        /// Choosing a make fills the model options with the distinct models of that make. A null
        /// make leaves the model list as it is.
        /// </summary>
        public string SelectedVehicleMake
        {
            get => m_SelectedVehicleMake;
            set
            {
                m_SelectedVehicleMake = value;
                RaisePropertyChanged("SelectedVehicleMake");

                if (SelectedVehicleMake != null)
                {
                    // populate vehicle model picker for first allowed vehicle (default)
                    VehicleModelList = AllowedVehicleList[0].vehicleMakeModelCollection.Where(x => x.vehicleMake == SelectedVehicleMake).Select(x => x.vehicleModel).Distinct().ToList();
                }
            }
        }

        public List<string> VehicleModelList
        {
            get => m_VehicleModelList;
            set
            {
                m_VehicleModelList = value;
                RaisePropertyChanged("VehicleModelList");
            }
        }

        /// <summary>
        /// Years are filtered by model name only, and repeats are removed with Distinct.
        /// </summary>
        public string SelectedVehicleModel
        {
            get => m_SelectedVehicleModel;
            set
            {
                m_SelectedVehicleModel = value;
                RaisePropertyChanged("SelectedVehicleModel");

                if (SelectedVehicleModel != null)
                {
                    // populate vehicle year picker for first allowed vehicle (default)
                    VehicleYearList = AllowedVehicleList[0].vehicleMakeModelCollection.Where(x => x.vehicleModel == SelectedVehicleModel).Select(x => x.vehicleYear).Distinct().ToList();
                }
            }
        }

        public List<string> VehicleYearList
        {
            get => m_VehicleYearList;
            set
            {
                m_VehicleYearList = value;
                RaisePropertyChanged("VehicleYearList");
            }
        }

        /// <summary>
        /// Any non-null year fills the color options with every color name of the first allowed
        /// entry. This list is not filtered by year or made distinct.
        /// </summary>
        public string SelectedVehicleYear
        {
            get => m_SelectedVehicleYear;
            set
            {
                m_SelectedVehicleYear = value;
                RaisePropertyChanged("SelectedVehicleYear");

                if (SelectedVehicleYear != null)
                {
                    // populate vehicle color picker for first allowed vehicle (default)
                    VehicleColorList = AllowedVehicleList[0].vehicleColorCollection.Select(x => x.colorName).ToList();
                }
            }
        }

        public List<string> VehicleColorList
        {
            get => m_VehicleColorList;
            set
            {
                m_VehicleColorList = value;
                RaisePropertyChanged("VehicleColorList");
            }
        }

        public string SelectedVehicleColor
        {
            get => m_SelectedVehicleColor;
            set
            {
                m_SelectedVehicleColor = value;
                RaisePropertyChanged("SelectedVehicleColor");
            }
        }

        public string PlateNumber
        {
            get => m_PlateNumber;
            set
            {
                m_PlateNumber = value;
                RaisePropertyChanged("PlateNumber");
            }
        }

        public string VehicleIdentificationNumber
        {
            get => m_VehicleIdentificationNumber;
            set
            {
                m_VehicleIdentificationNumber = value;
                RaisePropertyChanged("VehicleIdentificationNumber");
            }
        }

        public string ReservationNumber
        {
            get => m_ReservationNumber;
            set
            {
                m_ReservationNumber = value;
                RaisePropertyChanged("ReservationNumber");
            }
        }

        public string VendorQCI
        {
            get => m_VendorQCI;
            set
            {
                m_VendorQCI = value;
                RaisePropertyChanged("VendorQCI");
            }
        }

        public string Market
        {
            get => m_Market;
            set
            {
                m_Market = value;
                RaisePropertyChanged("Market");
            }
        }

        public CurrentReservationComposite Composite
        {
            get => m_composite;
            set
            {
                m_composite = value;
                RaisePropertyChanged("Composite");
            }
        }

        public string VehicleName
        {
            get => m_VehicleName;
            set
            {
                m_VehicleName = value;
                RaisePropertyChanged("VehicleName");
            }
        }

        public Color VehicleMakeMissing
        {
            get => m_VehicleMakeMissing;
            set
            {
                m_VehicleMakeMissing = value;
                RaisePropertyChanged("VehicleMakeMissing");
            }
        }
        public Color VehicleModelMissing
        {
            get => m_VehicleModelMissing;
            set
            {
                m_VehicleModelMissing = value;
                RaisePropertyChanged("VehicleModelMissing");
            }
        }
        public Color VehicleYearMissing
        {
            get => m_VehicleYearMissing;
            set
            {
                m_VehicleYearMissing = value;
                RaisePropertyChanged("VehicleYearMissing");
            }
        }
        public Color VehicleColorMissing
        {
            get => m_VehicleColorMissing;
            set
            {
                m_VehicleColorMissing = value;
                RaisePropertyChanged("VehicleColorMissing");
            }
        }
        public Color PlateNumberMissing
        {
            get => m_PlateNumberMissing;
            set
            {
                m_PlateNumberMissing = value;
                RaisePropertyChanged("PlateNumberMissing");
            }
        }
        public Color VINMissing
        {
            get => m_VINMissing;
            set
            {
                m_VINMissing = value;
                RaisePropertyChanged("VINMissing");
            }
        }
        /// <summary>
        /// Clears the highlights first so that, on failure, only the fields still missing turn red.
        /// All six fields are required, and a plate number or VIN made only of whitespace counts as
        /// missing.
        /// </summary>
        public ICommand SaveVehiclePlateClicked
        {
            get => new Command(async () =>
            {
                HighlightMissingFields(true);

                if (SelectedVehicleMake != null
                && SelectedVehicleModel != null
                && SelectedVehicleYear != null
                && SelectedVehicleColor != null
                && !PlateNumber.IsNullOrWhiteSpace()
                && !VehicleIdentificationNumber.IsNullOrWhiteSpace()
                )
                {
                    NewVehicleListIsVisible = false;

                    // Falls back to a new empty collection when the shared list is null, so Add
                    // below always has a target.
                    var vehicleList = new ObservableCollection<UserVendorVehicle>();
                    if (ApplicationContext.FilteredUserVendorVehicleList != null)
                        vehicleList = ApplicationContext.FilteredUserVendorVehicleList;

                    if (vehicleList != null)
                    {
                        // Clears the selection from every existing vehicle because the new vehicle
                        // becomes the only one selected.
                        foreach (UserVendorVehicle existingVehicle in vehicleList)
                        {
                            // not selected
                            existingVehicle.VehicleSelected = false;
                            existingVehicle.VehicleSelectedDate = null;
                        }
                    }

                    var vehicle = new UserVendorVehicle();
                    // Joins the account ID and the tracking driver ID into one key. Either part
                    // may be missing, since the ?. operator gives null when its object is null.
                    vehicle.AccountAndUserID = ApplicationContext.SelectedAccount?.AccountID + ApplicationContext.ActiveUser?.TrackingDriverID;
                    vehicle.VehicleMake = SelectedVehicleMake;
                    vehicle.VehicleModel = SelectedVehicleModel;
                    vehicle.VehicleYear = SelectedVehicleYear;
                    vehicle.PlateNumber = PlateNumber;
                    vehicle.Color = SelectedVehicleColor;
                    vehicle.VehicleSelected = true;
                    vehicle.VehicleSelectedDate = DateTime.UtcNow;
                    vehicle.ReservationNumber = ReservationNumber;
                    vehicle.VendorQCI = VendorQCI;
                    vehicle.Market = Market;
                    if (VehicleIdentificationNumber != null)
                        vehicle.VehicleIdentificationNumber = VehicleIdentificationNumber;

                    // post new vehicle
                    var saveResponse = await m_aggregator.SaveVendorVehicle(vehicle);

                    // Server IDs are copied only when the save succeeds. The vehicle is still
                    // added to the list either way, so it can end up without IDs.
                    if (saveResponse.IsSuccessful)
                    {
                        vehicle.VendorVehicleSecureID = saveResponse.VendorVehicleSecureID;
                        vehicle.VendorVehicleID = saveResponse.VendorVehicleID;
                    }

                    vehicleList.Add(vehicle);

                    ApplicationContext.FilteredUserVendorVehicleList = vehicleList;

                    // Runs after the new picks are set, so SaveReservationWithVehicleInfo takes
                    // the year/make/model branch and not SelectedVehicle.
                    await SaveReservationWithVehicleInfo();

                    NavigationService.Navigation.PopModalAsync();
                }
                else
                {
                    await NavigationService.DisplayAlert("Required Fields", $"All fields are required to save new vehicle.", "OK");

                    HighlightMissingFields(false);
                }
            });
        }

        public ICommand CancelVehiclePlateClicked
        {
            get => new Command(() =>
            {
                ResetPickers();
                NewVehicleListIsVisible = false;
            });
        }

        public bool IsFromAccountListOnLogin
        {
            get => isFromAccountListOnLogin;
            set => isFromAccountListOnLogin = value;
        }

        /// <summary>
        /// Passing true resets every field color to white. Passing false turns only the missing
        /// fields red and leaves the others as they were. For example, with only the VIN blank,
        /// after a call with true and then a call with false, VINMissing is red and the other five
        /// colors are white.
        /// </summary>
        public void HighlightMissingFields(bool clearHighlight)
        {
            if (clearHighlight)
            {
                VehicleMakeMissing = Colors.White;
                VehicleModelMissing = Colors.White;
                VehicleYearMissing = Colors.White;
                VehicleColorMissing = Colors.White;
                PlateNumberMissing = Colors.White;
                VINMissing = Colors.White;
            }
            else
            {
                if (SelectedVehicleMake == null)
                    VehicleMakeMissing = Colors.Red;

                if (SelectedVehicleModel == null)
                    VehicleModelMissing = Colors.Red;

                if (SelectedVehicleYear == null)
                    VehicleYearMissing = Colors.Red;

                if (SelectedVehicleColor == null)
                    VehicleColorMissing = Colors.Red;

                if (PlateNumber.IsNullOrWhiteSpace())
                    PlateNumberMissing = Colors.Red;

                if (VehicleIdentificationNumber.IsNullOrWhiteSpace())
                    VINMissing = Colors.Red;
            }
        }
    }
}
