/*
 * Drives the screen for one immediate action. It loads the action's details, builds display
 * strings for the locations and for the chosen driver, greeter, device and vehicle, and makes the
 * user answer required surveys before reaching the details view. It then confirms the action with
 * the server. ShowSurveysIfNeeded loads the details and keeps routing to the survey screen while a
 * required survey for the action type has no answers; each accepted survey is added to
 * SurveyResponses and re-enters that method without reloading. ConfirmSelectedAction uploads the
 * collected answers, checks the server, copies the edited selections from Details onto
 * SelectedAction and sends them. The picker commands fill the shared ItemList and toggle a
 * visibility flag, while the vehicle picker waits for a one-shot VehicleChanged event from
 * ApplicationContext.
 */
using JALLALIN.RezLink.BusinessEntities;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Exceptions;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.Views;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Zalretor.Chauffeur.Models;
using Zalretor.Chauffeur.Interfaces;
using Microsoft.Maui.Platform;
using Survey = JALLALIN.RezLink.BusinessEntities.Survey;

namespace Zalretor.Chauffeur.ViewModels
{
    class ImmediateActionDetailsViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Service taken from the root work item; it supplies the details, saves survey responses,
        /// confirms the action and refreshes the immediate action list.
        /// </summary>
        private DataAggregatorService m_aggregator;
        /// <summary>
        /// Survey answers gathered in this round, one entry per accepted survey. Cleared when
        /// Details is replaced, on back navigation and after a successful upload.
        /// </summary>
        public List<SurveyResponse> SurveyResponses { get; } = new List<SurveyResponse>();
        private ImmediateAction m_selectedAction;
        private ImmediateActionDetails m_details;
        /// <summary>
        /// Result code ConfirmImmediateActionAsync must return for the confirmation to count as
        /// assigned; any other value shows the unavailable alert.
        /// </summary>
        private const string ImmediateActionAssigned= "3";

        private string m_pickUpLocation;
        private string m_meetLocation;
        private string m_dropOffLocation;
        private string m_stopInformation;
        private string m_licensePlate;
        private string m_driverInstructions;
        private List<Drivers> m_driverList;
        private string m_selectedDriverName;
        private bool m_driverListIsVisible;
        private List<Greeters> m_greeterContactList;
        private string m_selectedGreeterContactName;
        private bool m_greeterContactListIsVisible;
        private List<VehicleDevices> m_vehicleDeviceList;
        private string m_selectedVehicleDeviceName;
        private bool m_vehicleDeviceListIsVisible;
        private List<VendorVehicles> m_vendorVehicleList;
        private string m_selectedVendorVehicleName;
        private bool m_vendorVehicleListIsVisible;
        /// <summary>
        /// Backing list for the shared picker. The driver, greeter and device commands each
        /// overwrite it before showing their own list.
        /// </summary>
        private List<ItemList> m_items;
        private IAPIService apiService;
        /// <summary>
        /// Set once ConfirmSelectedAction has tried a survey upload, so a successful confirmation
        /// then navigates back twice. Reset whenever Details is replaced.
        /// </summary>
        private bool m_attemptedSurveyUpload;
        #endregion

        #region Public Methods

        public ImmediateActionDetailsViewModel()
        {
            // Both services come from the RootWorkItem services container through GetOrCreate.
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
            apiService = RootWorkItem.Services.GetOrCreate<IAPIService>();
            // Accepting a survey on the survey screen runs SurveyVM_Accepted, which records the
            // answers and continues the survey chain.
            NavigationService.GetViewModel<SurveyViewModel>().Accepted += SurveyVM_Accepted;
        }

        #endregion

        #region Commands

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(() =>
                {
                    // Leaving discards unsent survey answers and the typed plate, and drops the
                    // vehicle listener so a later vehicle pick cannot write into this screen's
                    // Details.
                    SurveyResponses?.Clear();
                    LicensePlate = null;
                    StopVehicleChangedListener();
                    NavigationService.NavigateBack(true);
                });
            }
        }

        #endregion

        #region Properties

        public ImmediateAction SelectedAction
        {
            get => m_selectedAction;
            set
            {
                m_selectedAction = value;
                RaisePropertyChanged(nameof(SelectedAction));
                // PriceLevelID is derived from SelectedAction, so its bindings must be notified as
                // well.
                RaisePropertyChanged(nameof(PriceLevelID));
            }
        }

        /// <summary>
        /// Null when no action is selected.
        /// </summary>
        public string PriceLevelID => SelectedAction?.PriceLevelID;

        /// <summary>
        /// Fetches details for SelectedAction and returns whether that worked. ShowDriverInfo and
        /// IsGreeterImmediateAction are raised first because they depend only on SelectedAction. On
        /// a null result a network alert is shown and the display strings keep their old values.
        /// </summary>
        private async Task<bool> LoadData()
        {
            this.IsBusy = true;

            this.RaisePropertyChanged(() => this.ShowDriverInfo);
            this.RaisePropertyChanged(() => this.IsGreeterImmediateAction);

            // Assigning through the Details setter clears SurveyResponses and the upload flag,
            // even when the fetch returns null.
            this.Details = await this.m_aggregator.GetImmediateActionDetails(this.SelectedAction);
            if (this.Details == null)
            {
                this.IsBusy = false;
                await NavigationService.DisplayAlert(
                               "Network Error",
                               "Unable to show Immediate Action Details. Check your network and try again.",
                               "Ok");

            }
            else
            {
                // Display strings are derived only on success, so UpdateData never reads a null
                // Details from this path.
                this.UpdateData();
                this.RaisePropertyChanged(() => this.Details);
                this.IsBusy = false;
            }

            return this.Details != null;
        }

        /// <summary>
        /// IDs arrive as strings, so null, empty and the literal "0" all mean nothing is selected;
        /// for example "0" gives false and "17" gives true.
        /// </summary>
        private static bool IsSet(string value) => !string.IsNullOrEmpty(value) && value != "0";

        /// <summary>
        /// True when any of stops 2 through 10 is flagged as revised; false when there are no
        /// highlight details at all.
        /// </summary>
        public bool HighlightStops => Details?.RevisionReservationHighlightDetails != null
                ? Details.RevisionReservationHighlightDetails.StopLocation2 || Details.RevisionReservationHighlightDetails.StopLocation3 || Details.RevisionReservationHighlightDetails.StopLocation4 || Details.RevisionReservationHighlightDetails.StopLocation5 || Details.RevisionReservationHighlightDetails.StopLocation6 ||
                  Details.RevisionReservationHighlightDetails.StopLocation7 || Details.RevisionReservationHighlightDetails.StopLocation8 || Details.RevisionReservationHighlightDetails.StopLocation9 || Details.RevisionReservationHighlightDetails.StopLocation10
                : false;

        /// <summary>
        /// Case-insensitive substring test on the action type; a null action or type gives false.
        /// </summary>
        public bool IsGreeterImmediateAction => SelectedAction?.ActionType?.ToLowerInvariant()?.Contains("greeter") ?? false;

        /// <summary>
        /// Copies the highlight flags onto SelectedAction and turns Details into display strings.
        /// Any exception is logged, and the fields not reached yet keep whatever values they had.
        /// </summary>
        public void UpdateData()
        {
            try
            {
                if (Details != null)
                {
                    SelectedAction.HighlightPassengerName = Details.RevisionReservationHighlightDetails?.PassengerName ?? false;
                    SelectedAction.HighlightPickupDateTime = Details.RevisionReservationHighlightDetails?.PickUpDateTime ?? false;
                    SelectedAction.HighlightTripType = Details.RevisionReservationHighlightDetails?.TripType ?? false;

                    if (Details.locationCollection != null)
                    {
                        // Reset first because stops are appended with +=, which would otherwise
                        // pile up on every reload; += on null starts from an empty string.
                        StopInformation = null;
                        foreach (var location in Details.locationCollection)
                        {
                            // Sequence number 1 is the pick-up and 999 the drop-off. Every other
                            // entry is an intermediate stop, added in collection order and
                            // followed by two newlines; for example stops A and B give A, a blank
                            // line, B, then a trailing blank line.
                            if (location.SeqNo == "1")
                            {
                                PickUpLocation = location.LocationSummary.Replace("</br>", Environment.NewLine);
                                MeetLocation = location.MeetArea;
                            }
                            else if (location.SeqNo == "999")
                            {
                                DropOffLocation = location.LocationSummary.Replace("</br>", Environment.NewLine);
                            }
                            else
                            {
                                StopInformation += location.LocationSummary.Replace("</br>", Environment.NewLine) + Environment.NewLine + Environment.NewLine;
                            }
                        }
                    }
                    // Driver instructions use <br/> rather than </br>. The converted text is also
                    // written back into Details.
                    if (Details.DriverInstructions != null)
                        DriverInstructions = Details.DriverInstructions = Details.DriverInstructions.Replace("<br/>", Environment.NewLine);

                    // A driver name is shown only when the ID passes IsSet; otherwise the picker
                    // shows its prompt text.
                    if (IsSet(Details.AscDriverID))
                    {
                        SelectedDriverName = Details.Driver;
                    }
                    else
                    {
                        SelectedDriverName = "Select Driver";
                    }

                    // The greeter name is looked up by ID in the collection. If no entry matches,
                    // the previous name stays.
                    if (IsSet(Details.AscGreeterContactID))
                    {
                        foreach (var driver in Details.GreeterContactCollection)
                        {
                            if (driver.DriverID == Details.AscGreeterContactID)
                            {
                                SelectedGreeterContactName = driver.DriverName;
                                break;
                            }
                        }
                    }
                    else
                        SelectedGreeterContactName = "Select Greeter";

                    // Same lookup for the vehicle device; with no matching ID the earlier name is
                    // kept.
                    if (IsSet(Details.VehicleDeviceID))
                    {
                        foreach (var driver in Details.VehicleDeviceCollection)
                        {
                            if (Details.VehicleDeviceID == driver.VehicleDeviceID)
                            {
                                SelectedVehicleDeviceName = driver.VehicleDeviceName;
                                break;
                            }
                        }
                    }
                    else
                        SelectedVehicleDeviceName = "Select Vehicle";

                    // A matching vendor vehicle also sets LicensePlate from Details; with no match
                    // both keep their previous values.
                    if (IsSet(Details.VendorVehicleID))
                    {
                        foreach (var driver in Details.VendorVehicleCollection)
                        {
                            if (Details.VendorVehicleID == driver.VendorVehicleID)
                            {
                                SelectedVendorVehicleName = driver.VehicleName;
                                LicensePlate = Details.VehicleLicensePlate;
                                break;
                            }
                        }
                    }
                    else
                        SelectedVendorVehicleName = "Vehicle Year Make Model";
                }
            }
            catch (Exception ex)
            {
                LogService.Application?.Error(nameof(ImmediateActionDetailsViewModel), ex.ToString());
            }
        }

        /// <summary>
        /// Driver info is shown for every action type except a reservation cancellation, including
        /// when the type is null or empty.
        /// </summary>
        public bool ShowDriverInfo => string.IsNullOrEmpty(SelectedAction?.ActionType) || SelectedAction.ActionType != "Reservation Cancellation";

        /// <summary>
        /// Replacing the details starts a fresh survey round. Collected answers and the upload flag
        /// are reset, and HighlightStops is raised again because it reads Details.
        /// </summary>
        public ImmediateActionDetails Details
        {
            get => m_details;
            set
            {
                m_details = value;
                RaisePropertyChanged(nameof(Details));
                this.RaisePropertyChanged(() => this.HighlightStops);
                this.SurveyResponses?.Clear();
                m_attemptedSurveyUpload = false;
            }
        }

        public List<ItemList> ItemList
        {
            get => m_items;
            set
            {
                m_items = value;
                RaisePropertyChanged(nameof(ItemList));
            }
        }

        public string DriverInstructions
        {
            get { return m_driverInstructions; }
            set
            {
                m_driverInstructions = value;
                RaisePropertyChanged(nameof(DriverInstructions));
            }
        }

        /// <summary>
        /// Ignored while busy, so repeated taps during a confirmation cannot start a second one.
        /// </summary>
        public ICommand ConfirmActionCommand => new Command(async () =>
        {
            if (!IsBusy)
                await ConfirmSelectedAction();
        });


        /// <summary>
        /// Entry point and loop of the survey chain. Without the bypass it reloads the details and
        /// stops if that fails. It then opens the survey screen for the first required unanswered
        /// survey, or the details view when none remain. SurveyVM_Accepted calls back with bypass
        /// true, so two required surveys produce survey, survey, then details.
        /// </summary>
        public async Task ShowSurveysIfNeeded(bool bypassRefreshDetails = false)
        {
            if (!bypassRefreshDetails)
            {
                bypassRefreshDetails = await LoadData();
            }

            if (bypassRefreshDetails)
            {
                var incompleteSurveys = GetRequiredIncompleteSurveys();
                if (incompleteSurveys != null && incompleteSurveys.Count() > 0)
                {
                    var surveyVm = NavigationService.GetViewModel<SurveyViewModel>();
                    surveyVm.SurveyData = incompleteSurveys[0];
                    // Tells the survey screen which role is answering: greeter for greeter
                    // actions, driver otherwise.
                    surveyVm.IsDriver = !IsGreeterImmediateAction;
                    surveyVm.IsGreeter = IsGreeterImmediateAction;
                    surveyVm.RefreshQuestionList();
                    NavigationService.NavigateForward<SurveyView>();
                }
                else
                    await NavigationService.NavigateForward<ImmediateActionDetailsView>(true);
            }
        }

        /// <summary>
        /// A survey counts as done when any of its question IDs is among the answered question IDs
        /// in SurveyResponses. The result holds each survey linked to the selected action type that
        /// is not done, in AggregatorService's survey data order. It is null when that data is
        /// absent.
        /// </summary>
        List<Survey> GetRequiredIncompleteSurveys()
        {
            var completedQuestionIds = SurveyResponses?
                .SelectMany(sr => sr.SurveyQuestionsResponse.Select(q => q.QuestionID));

            var completedSurveys = AggregatorService?
                .SurveyData?
                .Value?
                .Where(s => s.SurveyQuestionCollection?.Any(q => completedQuestionIds.Contains(q.QuestionID)) == true);
            var completeSurveyIDs = completedSurveys?
                .Select(s => s.SurveyID)
                .ToList();

            var incompleteSurveys = AggregatorService?
                  .SurveyData?
                  .Value?
                  .Where(s => s.SurveyActionTypeCollection != null &&
                              s.SurveyActionTypeCollection.Any(at => at.ActionType == this.SelectedAction.ActionType))
                  .Where(s => completeSurveyIDs == null || !completeSurveyIDs.Contains(s.SurveyID));
            return incompleteSurveys?.ToList();
        }

        /// <summary>
        /// Builds one SurveyResponse from the survey screen's current survey and questions and adds
        /// it to SurveyResponses. The chain then continues with the reload bypassed, because
        /// reloading would replace Details and clear the answers just collected.
        /// </summary>
        private void SurveyVM_Accepted(object sender, EventArgs e)

        {
            SurveyViewModel viewModel = NavigationService.GetViewModel<SurveyViewModel>();
            var response = new SurveyResponse()
            {
                ActionType = SelectedAction.ActionType,
                SurveyID = viewModel.SurveyData?.SurveyID ?? 0,
                ReservationSecureID = Details?.ReservationSecureID,
                ReservationNumber = SelectedAction?.ReservationNumber,
                CompanyName = Details?.CompanyName,
                Market = Details?.Market,
                SourceSystem = "VendorApp",
                SurveyQuestionsResponse = new SurveyQuestionResponseCollection()
            };
            // The pickup time is marked as UTC without converting its value.
            response.PickUpDateTime = DateTime.SpecifyKind(SelectedAction.PickupDateTime, DateTimeKind.Utc);

            // AssociateID is set only when the selected account ID parses as an integer; otherwise
            // it keeps its default.
            if (int.TryParse(ApplicationContext.SelectedAccount.AccountID, out var associateValue))
                response.AssociateID = associateValue;

            // Each question's checked state and free text are stored, whether or not the user
            // changed them.
            foreach (var q in viewModel.Questions)
            {
                response.SurveyQuestionsResponse.Add(new SurveyQuestionsResponse()
                {
                    Comments = q.UserText,
                    Response = q.IsChecked,
                    QuestionID = q.QuestionID,
                    QuestionText = q.Question
                });
            }
            SurveyResponses.Add(response);

            ShowSurveysIfNeeded(true);
        }

        /// <summary>
        /// Stamps every collected response with this action's contact, the greeter for greeter
        /// actions or the driver otherwise, then saves them all in one call. On success the list is
        /// cleared; on failure it is kept, the failure is logged and an alert is shown. The return
        /// value tells ConfirmSelectedAction whether to go on.
        /// </summary>
        async Task<bool> UploadSurveyResults()
        {
            if (SurveyResponses != null)
            {
                if (IsGreeterImmediateAction)
                {
                    // A missing or non-numeric ID leaves greeterID at 0, and then the fallback
                    // name lookup below is skipped.
                    int.TryParse(this.Details?.AscGreeterContactID, out var greeterID);
                    foreach (var response in SurveyResponses)
                    {
                        response.ContactID = greeterID;

                        response.ContactName = this.Details?.GreeterName;

                        // When Details has no name, the name is found in the collection by the
                        // ID's string form; for example ContactID 42 matches DriverID "42".
                        if (string.IsNullOrEmpty(response.ContactName) && response.ContactID != 0)
                            response.ContactName = this.Details?.GreeterContactCollection?.FirstOrDefault(g => g.DriverID == response.ContactID.ToString())?.DriverName;
                    }
                }
                else
                {
                    // Same stamping for drivers, using AscDriverID and DriverCollection.
                    int.TryParse(this.Details?.AscDriverID, out var driverID);
                    foreach (var response in SurveyResponses)
                    {
                        response.ContactID = driverID;

                        response.ContactName = this.Details?.Driver;

                        if (string.IsNullOrEmpty(response.ContactName) && response.ContactID != 0)
                            response.ContactName = this.Details?.DriverCollection?.FirstOrDefault(g => g.DriverID == response.ContactID.ToString())?.DriverName;
                    }
                }

                var didSaveResponses = await m_aggregator.SaveSurveyResponses(SurveyResponses);
                if (!didSaveResponses)
                {
                    LogService.Application.Error(nameof(ImmediateActionDetailsViewModel), "Failed to save survey responses for " + SelectedAction.ActionType
                                + " on res ID " + SelectedAction.ReservationID);
                    await NavigationService.DisplayAlert(
                               "Immediate Action Survey",
                               "Failed to upload survey responses. Please try again later.",
                               "Ok");
                }
                else
                    this.SurveyResponses?.Clear();

                return didSaveResponses;
            }
            return false;
        }

        /// <summary>
        /// Confirms the action in this order: upload any survey answers, check the server, copy the
        /// user's selections from Details onto SelectedAction, enforce the vehicle and driver
        /// rules, then send. Every early exit clears IsBusy. The vehicle listener is dropped first
        /// so a late vehicle event cannot change Details during the confirmation.
        /// </summary>
        private async Task ConfirmSelectedAction()
        {
            IsBusy = true;
            this.StopVehicleChangedListener();

            // True when the list is null or empty, because null > 0 evaluates to false. With
            // answers present, they are uploaded first and the flow goes on only if saving worked.
            var shouldConfirmSelectedAction = SurveyResponses?.Count > 0 == false;
            if (!shouldConfirmSelectedAction)
            {
                shouldConfirmSelectedAction = await UploadSurveyResults();
                m_attemptedSurveyUpload = true;
            }

            if (shouldConfirmSelectedAction)
            {
                // A failed upload skips this server check and leads to the network error alert
                // further down.
                shouldConfirmSelectedAction = await apiService.IsServerAvailable();
            }
            if (shouldConfirmSelectedAction && Details != null)
            {

                // The greeter check comes second, so a set greeter ID replaces the driver ID as
                // the associate and also sets the greeter flag.
                if (SelectedDriverName != null && Details.AscDriverID != null)
                {
                    SelectedAction.AscAssociateID = Details.AscDriverID;
                }
                if (SelectedGreeterContactName != null && IsSet(Details.AscGreeterContactID))
                {
                    SelectedAction.AscAssociateID = Details.AscGreeterContactID;
                    SelectedAction.IsGreeterFlag = true;
                }
                // When the action needs a vehicle and no make or model has been recorded, a vendor
                // vehicle ID that is null, empty or "0" stops the confirmation with a prompt.
                if (Details.VehicleFlag)
                {
                    if (string.IsNullOrEmpty(Details.VehicleModelMake))
                    {
                        if (string.IsNullOrEmpty(Details.VendorVehicleID) || (Details.VendorVehicleID == "0"))
                        {
                            await NavigationService.DisplayAlert(
                                "Immediate Action", "Please Add Vehicle", StringConstants.OK);
                            IsBusy = false;
                            return;
                        }
                    }
                }

                // A plate from Details takes precedence over the one held in LicensePlate.
                if (!string.IsNullOrEmpty(Details.VehicleLicensePlate))
                {
                    SelectedAction.VehicleLicensePlate = Details.VehicleLicensePlate;
                }
                else if (!string.IsNullOrEmpty(LicensePlate))
                {
                    SelectedAction.VehicleLicensePlate = LicensePlate;
                }

                SelectedAction.VendorVehicleSecureID = Details.VendorVehicleSecureID;
                SelectedAction.VehicleDeviceID = Details.VehicleDeviceID;

                SelectedAction.VehicleModelMake = Details.VehicleModelMake;
                SelectedAction.AssociateName = ApplicationContext.ActiveUser.DisplayName;

                SelectedAction.VendorReference = Details.VendorReference;
                SelectedAction.ConfirmedBy = Details.ConfirmedBy;

                // The send goes ahead unless a driver is required and no associate ID is set; for
                // example a DnnAndVehicleInfo action with AscAssociateID "0" shows the Add Driver
                // prompt instead.
                if (!RequiresDriverSelection || IsSet(SelectedAction.AscAssociateID))
                {
                    var result = await m_aggregator.ConfirmImmediateActionAsync(SelectedAction);
                    // Any code other than ImmediateActionAssigned only shows an alert and logs a
                    // warning. The list refresh and navigation below still run.
                    if (result != ImmediateActionAssigned)
                    {
                        await NavigationService.DisplayAlert(
                            "Immediate Action",
                            "The Immediate Action is currently unavailable. Please try again later.",
                            "Ok");
                        LogService.Application.Warning("Confirm Immediate Action", "Failed result code:" + result);
                    }

                    // The immediate action list is refreshed before leaving, and a second back
                    // step follows when surveys were part of this round.
                    await m_aggregator.ImmediateActions.Update(false);
                    NavigationService.NavigateBack(false);
                    if (m_attemptedSurveyUpload)
                        NavigationService.NavigateBack(false);
                }
                else
                {
                    await NavigationService.DisplayAlert(
                            "Immediate Action", "Please Add Driver", StringConstants.OK);
                    IsBusy = false;
                    return;
                }

            }
            else
            {
                await NavigationService.DisplayAlert(
                        "Network Error",
                        "Commit requires a network connection. Check your network and try again.",
                        "Ok");
                IsBusy = false;
                return;
            }

            // Reached only after a send attempt; clears the per-confirmation fields so the next
            // confirmation does not reuse them.
            Details.ConfirmedBy = null;
            Details.ReferenceNumber = null;
            this.LicensePlate = null;
            IsBusy = false;
        }

        public string PickUpLocation
        {
            get => m_pickUpLocation;
            set
            {
                m_pickUpLocation = value;
                RaisePropertyChanged("PickUpLocation");
            }
        }

        public string MeetLocation
        {
            get { return m_meetLocation; }
            set { m_meetLocation = value; RaisePropertyChanged("MeetLocation"); }
        }

        public string DropOffLocation
        {
            get { return m_dropOffLocation; }
            set { m_dropOffLocation = value; RaisePropertyChanged("DropOffLocation"); }
        }

        public string StopInformation
        {
            get { return m_stopInformation; }
            set { m_stopInformation = value; RaisePropertyChanged("StopInformation"); }
        }

        public string LicensePlate
        {
            get { return m_licensePlate; }
            set { m_licensePlate = value; RaisePropertyChanged("LicensePlate"); }
        }

        /// <summary>
        /// The price is shown only to vendor contacts, only when Details has a price, and never for
        /// reservation cancellations.
        /// </summary>
        public bool ShowPrice
        {
            get
            {
                if (ApplicationContext.ActiveUser.IsVendorContact)
                {
                    if (!string.IsNullOrEmpty(Details?.Price))
                    {
                        return SelectedAction.ActionType != "Reservation Cancellation";
                    }
                }
                return false;
            }

        }

        /// <summary>
        /// Only vendor contacts can open the driver picker. The shared ItemList is rebuilt from
        /// DriverCollection as ID and name pairs.
        /// </summary>
        public ICommand DriverClicked => new Command(async () =>
        {
            if (ApplicationContext.ActiveUser?.IsVendorContact ?? false)
            {
                {
                    var iL = new List<ItemList>();
                    if (Details != null)
                    {
                        foreach (var driver in Details.DriverCollection)
                        {
                            iL.Add(new ItemList() { ItemID = driver.DriverID, ItemName = driver.DriverName });
                        }
                        ItemList = iL;
                        DriverListIsVisible = true;
                    }
                }
            }
        });

        public string SelectedDriverName
        {
            get { return m_selectedDriverName; }
            set
            {
                m_selectedDriverName = value;
                RaisePropertyChanged("SelectedDriverName");
            }
        }

        public List<Drivers> DriverList
        {
            get { return m_driverList; }
            private set
            {
                m_driverList = value;
                RaisePropertyChanged("DriverList");
            }
        }

        public bool DriverListIsVisible
        {
            get { return m_driverListIsVisible; }
            private set
            {
                m_driverListIsVisible = value;
                RaisePropertyChanged("DriverListIsVisible");
            }
        }

        /// <summary>
        /// Receives the chosen ItemList entry and writes its name and ID into Details;
        /// ConfirmSelectedAction later copies that ID onto SelectedAction.
        /// </summary>
        public ICommand OnAcceptDriverClicked => new Command((o) =>
        {
            var item = o as ItemList;
            SelectedDriverName = item.ItemName;
            Details.Driver = SelectedDriverName;
            Details.AscDriverID = item.ItemID;
            DriverListIsVisible = false;
        });

        public ICommand OnCancelDriverClicked => new Command(() =>
        {
            DriverListIsVisible = false;
        });

        /// <summary>
        /// Same picker flow for greeters, but without the vendor contact check.
        /// </summary>
        public ICommand GreeterContactClicked => new Command(() =>
        {
            var iL = new List<ItemList>();
            if (Details != null)
            {
                foreach (var Greeter in Details.GreeterContactCollection)
                {
                    iL.Add(new ItemList() { ItemID = Greeter.DriverID, ItemName = Greeter.DriverName });
                }

                ItemList = iL;
                GreeterContactListIsVisible = true;
            }
        });

        public string SelectedGreeterContactName
        {
            get { return m_selectedGreeterContactName; }
            set
            {
                m_selectedGreeterContactName = value;
                RaisePropertyChanged("SelectedGreeterContactName");
            }
        }

        public List<Greeters> GreeterContactList
        {
            get { return m_greeterContactList; }
            private set
            {
                m_greeterContactList = value;
                RaisePropertyChanged("GreeterContactList");
            }
        }

        public bool GreeterContactListIsVisible
        {
            get { return m_greeterContactListIsVisible; }
            private set
            {
                m_greeterContactListIsVisible = value;
                RaisePropertyChanged("GreeterContactListIsVisible");
            }
        }

        /// <summary>
        /// Writes the greeter name and ID into Details. A set greeter ID later makes the
        /// confirmation a greeter assignment.
        /// </summary>
        public ICommand OnAcceptGreeterContactClicked => new Command((o) =>
        {
            var item = o as ItemList;
            SelectedGreeterContactName = item.ItemName;
            Details.Greeter = SelectedGreeterContactName;
            Details.AscGreeterContactID = item.ItemID;
            GreeterContactListIsVisible = false;
        });

        public ICommand OnCancelGreeterContactClicked => new Command(() =>
        {
            GreeterContactListIsVisible = false;
        });

        /// <summary>
        /// The device picker fills the same shared ItemList.
        /// </summary>
        public ICommand VehicleDeviceClicked => new Command(() =>
        {
            var iL = new List<ItemList>();
            if (Details != null)
            {
                foreach (var Vehicle in Details.VehicleDeviceCollection)
                {
                    iL.Add(new ItemList() { ItemID = Vehicle.VehicleDeviceID, ItemName = Vehicle.VehicleDeviceName });
                }

                ItemList = iL;
                VehicleDeviceListIsVisible = true;
            }
        });

        public string SelectedVehicleDeviceName
        {
            get { return m_selectedVehicleDeviceName; }
            set
            {
                m_selectedVehicleDeviceName = value;
                RaisePropertyChanged("SelectedVehicleDeviceName");
            }
        }

        public List<VehicleDevices> VehicleDeviceList
        {
            get { return m_vehicleDeviceList; }
            private set
            {
                m_vehicleDeviceList = value;
                RaisePropertyChanged("VehicleDeviceList");
            }
        }

        public bool VehicleDeviceListIsVisible
        {
            get { return m_vehicleDeviceListIsVisible; }
            private set
            {
                m_vehicleDeviceListIsVisible = value;
                RaisePropertyChanged("VehicleDeviceListIsVisible");
            }
        }

        /// <summary>
        /// Only the device ID goes into Details; ConfirmSelectedAction copies it onto
        /// SelectedAction.
        /// </summary>
        public ICommand OnAcceptVehicleDeviceClicked => new Command((o) =>
        {
            var item = o as ItemList;
            SelectedVehicleDeviceName = item.ItemName;
            Details.VehicleDeviceID = item.ItemID;
            VehicleDeviceListIsVisible = false;
        });

        public ICommand OnCancelVehicleDeviceClicked => new Command(() =>
        {
            VehicleDeviceListIsVisible = false;
        });

        /// <summary>
        /// Rebuilds the application-wide filtered vehicle list from this action's vendor vehicles,
        /// sets up the vehicle plate view model and opens it as a modal. Calling stop before start
        /// leaves a single subscription, so one vehicle change runs the handler only once.
        /// </summary>
        public ICommand VendorVehicleClicked => new Command(async () =>
        {
            StopVehicleChangedListener();
            StartVehicleChangedListener();
            var vehicleVM = NavigationService.GetViewModel<VehiclePlateViewModel>();
            if (Details != null)
            {
                // An existing list is cleared in place, so anything already holding that instance
                // sees the new contents.
                if (ApplicationContext.FilteredUserVendorVehicleList != null)
                {
                    ApplicationContext.FilteredUserVendorVehicleList.Clear();
                }
                else
                {
                    ApplicationContext.FilteredUserVendorVehicleList = new ObservableCollection<UserVendorVehicle>();
                }
                foreach (var driver in Details.VendorVehicleCollection)
                {
                    ApplicationContext.FilteredUserVendorVehicleList.Add(new UserVendorVehicle()
                    {
                        VendorVehicleSecureID = driver.VendorVehicleSecureID,
                        VehicleMake = driver.VehicleName,
                        PlateNumber = driver.PlateNumber,
                    });
                }
            }
            vehicleVM.Composite = null;
            vehicleVM.ReservationNumber = SelectedAction?.ReservationNumber;
            vehicleVM.Market = Details.Market;
            vehicleVM.VendorQCI = Details.VendorDetails.QCI;
            // The add button is hidden for the same vendor types that HideVehicleAddButton checks.
            vehicleVM.IsAddNewVehicleVisible = !HideVehicleAddButton;
            await NavigationService.ShowModal<VehiclePlateView>(true);
        });

        public void StartVehicleChangedListener()
        {
            ApplicationContext.VehicleChanged += OnVehicleChanged;
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, so this can be called at any time.
        /// </summary>
        public void StopVehicleChangedListener()
        {
            ApplicationContext.VehicleChanged -= OnVehicleChanged;
        }

        /// <summary>
        /// Copies the vehicle flagged as selected in the filtered list into Details and
        /// LicensePlate, and builds the model text as year, make and model; for example 2020, A and
        /// B give "2020 A B". Exceptions are swallowed so the unsubscribe below still runs, which
        /// makes the listener fire once per opened picker.
        /// </summary>
        private void OnVehicleChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(ApplicationContext.SelectedVehicleName))
                {
                    Details.VehicleModelMake = ApplicationContext.SelectedVehicleName;
                    var selectedVehicle = ApplicationContext.FilteredUserVendorVehicleList.FirstOrDefault(v => v.VehicleSelected ?? false);
                    Details.VendorVehicleSecureID = selectedVehicle.VendorVehicleSecureID;
                    Details.VehicleModelMake = selectedVehicle.VehicleYear + " " + selectedVehicle.VehicleMake + " " + selectedVehicle.VehicleModel;
                    Details.VehicleLicensePlate = this.LicensePlate = selectedVehicle.PlateNumber;
                    SelectedVendorVehicleName = selectedVehicle.ItemName;
                }
            }
            catch { }
            this.StopVehicleChangedListener();
        }

        public string SelectedVendorVehicleName
        {
            get { return m_selectedVendorVehicleName; }
            set
            {
                m_selectedVendorVehicleName = value;
                RaisePropertyChanged("SelectedVendorVehicleName");
            }
        }

        public List<VendorVehicles> VendorVehicleList
        {
            get { return m_vendorVehicleList; }
            private set
            {
                m_vendorVehicleList = value;
                RaisePropertyChanged("VendorVehicleList");
            }
        }

        public bool VendorVehicleListIsVisible
        {
            get { return m_vendorVehicleListIsVisible; }
            private set
            {
                m_vendorVehicleListIsVisible = value;
                RaisePropertyChanged("VendorVehicleListIsVisible");
            }
        }

        /// <summary>
        /// True for a two-hour quality call whose vendor type is one of the four listed, or for any
        /// DnnAndVehicleInfo action. Because &amp;&amp; binds tighter than ||, the vendor check
        /// applies only to the quality call.
        /// </summary>
        public bool RequiresDriverSelection => SelectedAction?.Action == ImmediateActionType.QualityCall_2Hour
            && new[] {
                VendorType.Fleetlink_Eligible,
                VendorType.Fleetlink_Fleet, VendorType.Fleetlink_Fleet_IO, VendorType.Fleetlink_IO }
            .Contains(Details.VendorDetails.VendorType)
            || SelectedAction?.Action == ImmediateActionType.DnnAndVehicleInfo;

        /// <summary>
        /// True when the vendor type is one of the same four types that RequiresDriverSelection
        /// uses.
        /// </summary>
        public bool HideVehicleAddButton => new[]{
                VendorType.Fleetlink_Eligible,
                VendorType.Fleetlink_Fleet, VendorType.Fleetlink_Fleet_IO, VendorType.Fleetlink_IO}.Contains(Details.VendorDetails.VendorType);

        #endregion
    }
}
