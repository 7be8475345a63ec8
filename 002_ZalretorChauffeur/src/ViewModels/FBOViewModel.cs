/*
 * Collects on-location check-in details at an airport's FBO, then hands them to the reservation
 * detail's state handler to move the reservation to its next state. The airport is chosen from a
 * list or typed as a code. Either path clears the FBO choice and reloads that airport's FBO
 * locations through the shared aggregator, with SearchingForFbos and ZeroFbos tracking the lookup.
 * The FBO picker builds an item list from those locations, and the OK command validates the
 * fields, builds a notes string, navigates back and advances the detail view model's state before
 * clearing the form. Several flags are derived from other properties, so some setters raise extra
 * change notifications.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;
using OpenNETCF.MVVM;using Zalretor.Chauffeur.Entities;using Microsoft.Maui.Controls;using System.Collections.ObjectModel;
using System.Windows.Input;using OpenNETCF.IoC;using Zalretor.Chauffeur.Services;using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Views;using Zalretor.Chauffeur.Controls;
using Location = Zalretor.Chauffeur.Entities.API.Location;

namespace Zalretor.Chauffeur.ViewModels
{
    class FBOViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Free-text location note; OK requires it to be at least 8 characters long.
        /// </summary>
        public string OnLocationNotes
        {
            get
            {
                return m_onLocationNotes;
            }

            set
            {
                m_onLocationNotes = value;
                RaisePropertyChanged("OnLocationNotes");
            }
        }

        public string PriceLevelID
        {
            get
            {
                return m_priceLevelID;
            }

            set
            {
                m_priceLevelID = value;
                RaisePropertyChanged("PriceLevelID");
            }
        }
#endregion //#region Properties

        #region Location selection stuff

        public ICommand OnCancelAiportSearchClicked
        {
            get
            {
                return new Command(() =>
                {
                    AirportListIsVisible = false;
                }); ;
            }
        }

        public ICommand OnAcceptAirportSearchClicked
        {
            get
            {
                return new Command(async o =>
                {                    
                    // A Location from the list loads FBOs by that airport, while a string is
                    // treated as a typed code and loads FBOs by code, leaving SelectedAirport
                    // unchanged.
                    if (o is Zalretor.Chauffeur.Entities.API.Location)
                    {
                        SelectedAirport =  o as Zalretor.Chauffeur.Entities.API.Location;                        
                        SelectedAirportName = SelectedAirport.Name;
                        AirportListIsVisible = false;
                        // The previous FBO choice is cleared before loading, because it belonged
                        // to the old airport.
                        SelectedFBOName = null;
                        SelectedFBOId = null;
                        await LoadFBOData();
                    }
                    else if (o is string)
                    {                   
                        var codeSubmitted = o as string;
                        AirportListIsVisible = false;
                        SelectedFBOName = null;
                        SelectedFBOId = null;
                        // Only the displayed name is upper-cased; the code passed to LoadFBOData
                        // keeps the user's casing, so "abc" shows as "ABC" but is looked up as
                        // "abc".
                        SelectedAirportName = codeSubmitted?.ToUpper();
                        await LoadFBOData(codeSubmitted);
                    }                       
                });
            }
        }

        public ObservableCollection<Location> AirportSearchProvider
        {
            get
            {
                return m_airportSearchProvider;
            }

            set
            {
                m_airportSearchProvider = value;
                RaisePropertyChanged("AirportSearchProvider");
            }
        }

        /// <summary>
        /// The setter is private, so only this view model's airport commands open or close the
        /// list.
        /// </summary>
        public bool AirportListIsVisible
        {
            get
            {
                return m_airportListIsVisible;
            }

            private set
            {
                m_airportListIsVisible = value;
                RaisePropertyChanged("AirportListIsVisible");
            }
        }

        public ICommand AirportClicked
        {
            get
            {
                return new Command(() =>
                {
                    AirportListIsVisible = true;
                });
            }
        }

        public Location SelectedAirport
        {
            get
            {
                return m_selectedAirport;
            }

            set
            {
                m_selectedAirport = value;
                RaisePropertyChanged("SelectedAirport");
            }
        }

        public string SelectedAirportName
        {
            get
            {
                // Null or empty reads as the prompt "Select Airport", so this getter never returns
                // null.
                if (String.IsNullOrEmpty(m_selectedAirportName))
                {
                    return "Select Airport";
                }
                return m_selectedAirportName;
            }
            set
            {
                m_selectedAirportName = value;
                RaisePropertyChanged("SelectedAirportName");
                // ZeroFbos reads the name field, so it is notified here as well.
                RaisePropertyChanged("ZeroFbos");
            }
        }

        public bool AllowFboSearch
        {
            get
            {
                // True only when at least one FBO location is loaded; a null array counts as zero.
                return (FBOLocations?.Length ?? 0) != 0;
            }
        }

        public bool ZeroFbos
        {
            get
            {
                // True once an airport name is set, no lookup is running and the lookup found
                // nothing; a code with no FBOs reads false while SearchingForFbos is true and
                // switches to true when the search ends.
                return !String.IsNullOrEmpty(m_selectedAirportName) && (!SearchingForFbos && (FBOLocations == null || FBOLocations?.Length == 0));
            }
        }

        public bool SearchingForFbos
        {
            get
            {
                return m_searchingForFbos;
            }
            set
            {
                m_searchingForFbos = value;
                RaisePropertyChanged("SearchingForFbos");
                RaisePropertyChanged("ZeroFbos");
            }
        }


        public ICommand OnAcceptFBOClicked
        {
            get
            {
                return new Command(o =>
                {
                    // The parameter is expected to be an ItemList built by FBOClicked, whose
                    // ItemID is the location's AddressBookID.
                    var selectedFbo = (o as ItemList);
                    
                    SelectedFBOName = selectedFbo.ItemName;
                    SelectedFBOId = selectedFbo.ItemID;
                    FBOListIsVisible = false;
                });
            }
        }

        public ICommand OnCancelFBOClicked
        {
            get
            {
                return new Command(() =>
                {
                    FBOListIsVisible = false;
                });
            }
        }

        public ICommand FBOClicked
        {
            get
            {
                return new Command(() =>
                {                    
                    List<ItemList> list = new List<ItemList>();
                    // With no locations loaded the picker is not opened and ItemList keeps its
                    // previous value.
                    if (FBOLocations != null)
                    {
                        foreach (var location in FBOLocations)
                        {
                            // Each location becomes an item with AddressBookID as its ID and
                            // FBOName as its text; that ID later becomes SelectedFBOId.
                            list.Add(new ItemList() { ItemID = location.AddressBookID, ItemName = location.FBOName });
                        }
                        ItemList = list;
                        FBOListIsVisible = true;
                    }
                });
            }
        }

        public bool FBOListIsVisible
        {
            get
            {
                return m_fboListIsVisible;
            }

            private set
            {
                m_fboListIsVisible = value;
                RaisePropertyChanged("FBOListIsVisible");
            }
        }

        public List<ItemList> ItemList
        {
            get
            {
                return m_items;
            }

            set
            {
                m_items = value;
                RaisePropertyChanged("ItemList");
            }
        }
        #endregion //#region Location selection stuff

        #region Ok/Cancel

        public ICommand OnOKClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // Any null field stops the submit here; empty strings pass this check, and
                    // only the notes length is tested next.
                    if (OnLocationNotes == null || TailNumber == null || 
                        FBOPerson == null || SelectedAirportName == null || SelectedFBOId == null)
                    {
                        await NavigationService.DisplayAlert("Required Fields", "All fields are required.", "OK");
                    }
                    else if (OnLocationNotes.Length < 8)
                    {
                        await NavigationService.DisplayAlert("Location", "Please enter a more specific location.", "OK");
                    }
                    else if (!m_updatingStatus)
                    {   
                        m_updatingStatus = true;

                        // Builds one string with each field after a newline and a space; notes
                        // "North ramp gate" and tail "N123" give a first line "Notes: North ramp
                        // gate" and a last line " Tail#: N123".
                        string fboNotes = $"Notes: {OnLocationNotes}\n " +
                            $"Airport: {SelectedAirportName}\n " +
                            $"FBO: {SelectedFBOName}\n " +
                            $"Checked in with: {FBOPerson}\n Tail#: {TailNumber}";

                        NavigationService.NavigateBack(true);
                        var resView = NavigationService.GetViewModelForView<CurrentReservationDetailView>() as CurrentReservationDetailViewModel;
                        // Sends the notes string and SelectedFBOId to the reservation detail's
                        // state handler to move the reservation on.
                        resView.StateHandler.AdvanceToNextState(fboNotes, SelectedFBOId, false);
                        // The form is cleared after the hand-off, so the next check-in starts
                        // empty.
                        ClearData();
                        m_updatingStatus = false;
                    }
                });
            }
        }

        public ICommand OnCancelClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // Cancel discards everything entered before leaving.
                    ClearData();
                    NavigationService.NavigateBack(true);
                });
            }
        }

        public string TailNumber
        {
            get
            {
                return m_tailNumber;
            }
            set
            {
                m_tailNumber = value;
                RaisePropertyChanged("TailNumber");
            }
        }

        public string FBOPerson
        {
            get
            {
                return m_fboPerson;
            }
            set
            {
                m_fboPerson = value;
                RaisePropertyChanged("FBOPerson");
            }
        }

        public FBOLocation[] FBOLocations
        {
            get { return m_fboLocations; }
            set
            {
                m_fboLocations = value;
                RaisePropertyChanged("FBOLocations");
                // AllowFboSearch is derived from this array, so it is notified as well.
                RaisePropertyChanged("AllowFboSearch");
            }

        }

        #endregion

        #region Services

        /// <summary>
        /// Looks up FBOs for the chosen Location and does nothing when no airport is selected.
        /// FBOLocations is nulled and SearchingForFbos is set first, so the UI shows a search in
        /// progress rather than stale results.
        /// </summary>
        public async Task LoadFBOData()
        {
            if (SelectedAirport != null)
            {
                FBOLocations = null;
                SearchingForFbos = true;
                // The aggregator is fetched on each load rather than once in a constructor.
                m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
                var fboLocations = await m_aggregator.GetFBOLocation(SelectedAirport);
                // A null result leaves FBOLocations null, which ZeroFbos and AllowFboSearch treat
                // as no locations.
                FBOLocations = fboLocations?.ToArray();
                SearchingForFbos = false;
            }
        }

        /// <summary>
        /// Works like the Location overload but by airport code, with no null guard.
        /// </summary>
        public async Task LoadFBOData(string airportCode)
        {
            FBOLocations = null;
            SearchingForFbos = true;
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
            var fboLocations = await m_aggregator.GetFBOLocation(airportCode);
            FBOLocations = fboLocations?.ToArray();
            SearchingForFbos = false;
        }

#endregion //#region Services

        #region Clear

        public void ClearData()
        {
            OnLocationNotes = null;
            SelectedAirport = null;
            SelectedAirportName = null;
            SelectedFBOName = null;
            // The field is set directly, so unlike the other fields no SelectedFBOId change
            // notification is raised.
            m_selectedFBOId = null;
            TailNumber = null;
            FBOPerson = null;
            FBOLocations = null;
        }

        public string SelectedFBOId 
        { 
            get
            {
                return m_selectedFBOId;
            }
            set
            {
                m_selectedFBOId = value;
                RaisePropertyChanged("SelectedFBOId");
            }
        }
        public string SelectedFBOName
        {
            get
            {
                // Null or empty reads as the prompt "Select FBO".
                if (String.IsNullOrEmpty(m_selectedFBOName))
                {
                    return "Select FBO";
                }
                return m_selectedFBOName;
            }
            set
            {
                m_selectedFBOName = value;
                RaisePropertyChanged("SelectedFBOName");
            }

        }

        #endregion

        #region PriveateMemebers

        string m_onLocationNotes;
        Location m_selectedAirport;
        string m_selectedAirportName;

        string m_selectedFBOId;
        string m_selectedFBOName;

        string m_tailNumber;        
        string m_fboPerson;
        string m_priceLevelID;

        bool m_airportListIsVisible;
        bool m_fboListIsVisible;

        bool m_searchingForFbos;

        /// <summary>
        /// Guards the submit branch of OnOKClicked against running twice at once.
        /// </summary>
        bool m_updatingStatus = false;

        FBOLocation[] m_fboLocations;
        List<ItemList> m_items;

        ObservableCollection<Location> m_airportSearchProvider;

        DataAggregatorService m_aggregator;

#endregion

    }
}
