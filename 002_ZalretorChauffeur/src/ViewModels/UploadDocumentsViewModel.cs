/*
 * Collects a document upload: a single pick list serves the category, vehicle, driver and type
 * choices, and m_pickList records which of them is open, so an accepted item sets the matching
 * selection. The chosen category and type decide which other fields the page shows, through the
 * Show… properties that RaiseSelectionVisibility re-announces. A picture from the camera or
 * gallery becomes the document's file. SaveDocument checks the choices, uploads the file with a
 * request built from them, then on success clears everything, refetches the expired documents and
 * goes back.
 */
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.DTO;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using VendorDocumentType = JALLALIN.RezLink.BusinessEntities.DTO.VendorDocumentType;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// Uploads a document for review (UploadDocumentsView): the user picks its category, the vehicle or driver it is for,
    /// its type and, when the type needs one, its expiration date, takes or chooses a picture of it and saves it.
    /// The page also lists the documents that have expired.
    /// </summary>
    public class UploadDocumentsViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Which list is open, so OnAcceptClicked knows what the chosen item sets; None when no
        /// list is open.
        /// </summary>
        private enum PickList
        {
            None,
            Category,
            Vehicle,
            Driver,
            DocumentType
        }

        /// <summary>
        /// Sent as the source of every upload request.
        /// </summary>
        private const string SourceSystem = "VendorApp";
        private const string UploadSucceeded = "Your document was saved. It will be reviewed shortly.";
        private const string UploadFailed = "Unable to save the document at this time. Please try again later.";
        private const string PictureRequired = "A picture of the document is required. Please take or choose a picture before saving.";

        /// <summary>
        /// Holds the data caches: categories with their types, the account's drivers and the
        /// expired documents.
        /// </summary>
        private DataAggregatorService m_aggregator;
        private PickList m_pickList;
        private List<ItemList> m_itemList;
        private bool m_listIsVisible;
        /// <summary>
        /// The vehicles last fetched, kept so a picked list item (only ID and name) maps back to
        /// the full vehicle, whose VendorVehicleID and secure ID CreateRequest sends.
        /// </summary>
        private List<UserVendorVehicle> m_vehicles = new List<UserVendorVehicle>();
        /// <summary>
        /// The category found for the picked item; null until one is picked and after
        /// ResetDocument. It decides which pickers show and which IDs the request carries.
        /// </summary>
        private VendorDocumentCategory m_category;
        private ItemList m_selectedDocumentCategory;
        private UserVendorVehicle m_selectedVehicle;
        private ItemList m_selectedDriver;
        /// <summary>
        /// Its ExpirationRequired decides whether the date field shows and is sent.
        /// </summary>
        private VendorDocumentType m_documentType;
        private ItemList m_selectedDocumentType;
        /// <summary>
        /// Starts at today and returns to today on reset; sent only when the type requires an
        /// expiration.
        /// </summary>
        private DateTime m_expirationDate = DateTime.Today;
        private ImageSource m_documentImageSource;
        /// <summary>
        /// The picked picture's full path, checked for existence again at save.
        /// </summary>
        private string m_documentFilePath;

        #endregion

        #region Constructor

        public UploadDocumentsViewModel()
            : base()
        {
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
            // The page's expired-documents list is re-read after every fetch of that cache,
            // including the forced one after a successful save.
            m_aggregator.ExpiredDocuments.Updated += (s, time) => RaisePropertyChanged(nameof(ExpiredDocuments));
        }

        #endregion

        #region Properties

        public DataCache<DmsDocument> ExpiredDocuments => m_aggregator.ExpiredDocuments;

        public List<ItemList> ItemList
        {
            get { return m_itemList; }
            set
            {
                m_itemList = value;
                RaisePropertyChanged(nameof(ItemList));
            }
        }

        public bool ListIsVisible
        {
            get { return m_listIsVisible; }
            set
            {
                m_listIsVisible = value;
                RaisePropertyChanged(nameof(ListIsVisible));
            }
        }

        public bool ShowDocumentCategory => true;

        /// <summary>
        /// False while no category is picked, because the null comparison fails.
        /// </summary>
        public bool ShowVehicleSelection => m_category?.AppliesTo == VendorDocumentCategory.VehicleList;

        // a vendor contact uploads for one of the account's drivers; a driver for himself
        public bool ShowDriverSelection => m_category?.AppliesTo == VendorDocumentCategory.DriverList
            && (ApplicationContext.ActiveUser?.IsVendorContact ?? false);

        public bool ShowDocumentType => m_category != null;

        /// <summary>
        /// False until a type is picked.
        /// </summary>
        public bool ShowExpirationDateSelection => m_documentType?.ExpirationRequired ?? false;

        public ItemList SelectedDocumentCategory
        {
            get { return m_selectedDocumentCategory; }
            set
            {
                m_selectedDocumentCategory = value;
                RaisePropertyChanged(nameof(SelectedDocumentCategory));
            }
        }

        public UserVendorVehicle SelectedVehicle
        {
            get { return m_selectedVehicle; }
            set
            {
                m_selectedVehicle = value;
                RaisePropertyChanged(nameof(SelectedVehicle));
            }
        }

        public ItemList SelectedDriver
        {
            get { return m_selectedDriver; }
            set
            {
                m_selectedDriver = value;
                RaisePropertyChanged(nameof(SelectedDriver));
            }
        }

        public ItemList SelectedDocumentType
        {
            get { return m_selectedDocumentType; }
            set
            {
                m_selectedDocumentType = value;
                RaisePropertyChanged(nameof(SelectedDocumentType));
            }
        }

        public DateTime ExpirationDate
        {
            get { return m_expirationDate; }
            set
            {
                m_expirationDate = value;
                RaisePropertyChanged(nameof(ExpirationDate));
            }
        }

        public ImageSource DocumentImageSource
        {
            get { return m_documentImageSource; }
            set
            {
                m_documentImageSource = value;
                RaisePropertyChanged(nameof(DocumentImageSource));
            }
        }

        /// <summary>
        /// Null when there is no API service or no session; callers check before using it.
        /// </summary>
        private ISession Session => RootWorkItem.Services.Get<IAPIService>()?.Session;

        #endregion

        #region Commands

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // Drops the selections and picture before leaving the page.
                    ResetDocument();
                    await NavigationService.NavigateBack(true);
                });
            }
        }

        public ICommand OnCategoryClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // Fetches again only when the cache is older than its minimum age; each
                    // category carries its own Types, which OnTypeClicked lists.
                    await m_aggregator.VendorDocumentTypes.Update(false);
                    ShowList(PickList.Category, m_aggregator.VendorDocumentTypes.Value
                        .Select(c => new ItemList() { ItemID = c.ID, ItemName = c.Category }));
                });
            }
        }

        public ICommand OnVehicleClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // Fetched on every tap; without a session, or when the call returns null, the
                    // list opens empty.
                    m_vehicles = (Session != null ? await Session.GetVendorVehicles() : null) ?? new List<UserVendorVehicle>();
                    ShowList(PickList.Vehicle, m_vehicles.Select(v => new ItemList() { ItemID = v.ItemID, ItemName = v.ItemName }));
                });
            }
        }

        public ICommand OnDriverClicked
        {
            get
            {
                return new Command(async () =>
                {
                    await m_aggregator.AccountDrivers.Update(false);
                    ShowList(PickList.Driver, m_aggregator.AccountDrivers.Value
                        .Select(d => new ItemList() { ItemID = d.DriverID, ItemName = d.DriverName }));
                });
            }
        }

        public ICommand OnTypeClicked
        {
            get
            {
                return new Command(() =>
                {
                    // Nothing opens before a category with types is picked.
                    if (m_category?.Types != null)
                    {
                        ShowList(PickList.DocumentType, m_category.Types.Select(t => new ItemList() { ItemID = t.ID, ItemName = t.Name }));
                    }
                });
            }
        }

        public ICommand OnAcceptClicked
        {
            get
            {
                return new Command((o) =>
                {
                    // A null parameter (nothing chosen) only closes the list.
                    var item = o as ItemList;
                    if (item != null)
                    {
                        Select(item);
                    }
                    // Cleared after Select, which reads it to know what the item sets.
                    m_pickList = PickList.None;
                    ListIsVisible = false;
                });
            }
        }

        public ICommand OnCancelClicked
        {
            get
            {
                return new Command(() =>
                {
                    m_pickList = PickList.None;
                    ListIsVisible = false;
                });
            }
        }

        public ICommand OnCameraClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // The camera and the gallery share the same handling of the result.
                    await PickDocumentImage(() => MediaPicker.Default.CapturePhotoAsync());
                });
            }
        }

        public ICommand OnGalleryClicked
        {
            get
            {
                return new Command(async () =>
                {
                    await PickDocumentImage(() => MediaPicker.Default.PickPhotoAsync());
                });
            }
        }

        public ICommand OnSaveDocumentClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // IsBusy is set from the start of the upload until its response comes back, so
                    // a second tap meanwhile does nothing.
                    if (!IsBusy)
                    {
                        await SaveDocument();
                    }
                });
            }
        }

        #endregion

        #region Methods

        private void ShowList(PickList pickList, IEnumerable<ItemList> items)
        {
            // The mode is set before the list appears, so an accept always meets the list it was
            // made from.
            m_pickList = pickList;
            ItemList = items.ToList();
            ListIsVisible = true;
        }

        private void Select(ItemList item)
        {
            switch (m_pickList)
            {
                case PickList.Category:
                    // If the cached categories have changed since the list opened, the lookup
                    // gives null while the item stays shown; the save then asks for a category
                    // again.
                    m_category = m_aggregator.VendorDocumentTypes.Value.FirstOrDefault(c => c.ID == item.ItemID);
                    SelectedDocumentCategory = item;
                    // the vehicle, driver and type belong to the category
                    SelectedVehicle = null;
                    SelectedDriver = null;
                    m_documentType = null;
                    SelectedDocumentType = null;
                    // The Show… properties are computed without setters, so their change must be
                    // announced by hand.
                    RaiseSelectionVisibility();
                    break;

                case PickList.Vehicle:
                    // Looked up by ItemID in the list fetched when the picker opened.
                    SelectedVehicle = m_vehicles.FirstOrDefault(v => v.ItemID == item.ItemID);
                    break;

                case PickList.Driver:
                    SelectedDriver = item;
                    break;

                case PickList.DocumentType:
                    // Looked up only among the current category's types.
                    m_documentType = m_category?.Types?.FirstOrDefault(t => t.ID == item.ItemID);
                    SelectedDocumentType = item;
                    RaiseSelectionVisibility();
                    break;
            }
        }

        private void RaiseSelectionVisibility()
        {
            RaisePropertyChanged(nameof(ShowVehicleSelection));
            RaisePropertyChanged(nameof(ShowDriverSelection));
            RaisePropertyChanged(nameof(ShowDocumentType));
            RaisePropertyChanged(nameof(ShowExpirationDateSelection));
        }

        // the picture taken or chosen (none when the user cancelled) is the document's file; a camera or gallery that fails is logged
        private async Task PickDocumentImage(Func<Task<FileResult>> picking)
        {
            try
            {
                // Null when the user cancels; the earlier picture, if any, is kept.
                var picture = await picking();
                if (picture != null)
                {
                    m_documentFilePath = picture.FullPath;
                    DocumentImageSource = ImageSource.FromFile(picture.FullPath);
                }
            }
            catch (Exception ex)
            {
                LogService?.Application?.Error(nameof(UploadDocumentsViewModel), $"PickDocumentImage: {ex}");
            }
        }

        private async Task SaveDocument()
        {
            // The checks run in order and only the first gap is reported: for a vehicle category
            // with neither vehicle nor type, the alert asks for the vehicle.
            string missing = null;
            if (m_category == null)
                missing = "Please select a document category.";
            else if (ShowVehicleSelection && SelectedVehicle == null)
                missing = "Please select a vehicle.";
            else if (ShowDriverSelection && SelectedDriver == null)
                missing = "Please select a driver.";
            else if (m_documentType == null)
                missing = "Please select a document type.";
            else if (m_documentFilePath == null || !File.Exists(m_documentFilePath))
                missing = PictureRequired;

            // Nothing is uploaded while a choice or the picture is missing.
            if (missing != null)
            {
                await NavigationService.DisplayAlert("Error", missing, "OK");
                return;
            }

            IsBusy = true;
            BaseResponse response = null;
            try
            {
                var session = Session;
                if (session != null)
                {
                    // The file stays open only for the upload call.
                    using (var stream = File.OpenRead(m_documentFilePath))
                    {
                        response = await session.UploadDocument(CreateRequest(), stream);
                    }
                }
            }
            catch (Exception ex)
            {
                LogService?.Application?.Error(nameof(UploadDocumentsViewModel), $"UploadDocument: {ex}");
            }
            finally
            {
                IsBusy = false;
            }

            // A null response (no session, or the upload threw) counts as a failure.
            if (response?.IsSuccessful == true)
            {
                await NavigationService.DisplayAlert("Success", UploadSucceeded, "OK");
                ResetDocument();
                // Forced, so the fetch runs however young the cache is.
                await m_aggregator.ExpiredDocuments.Update(true);
                await NavigationService.NavigateBack(true);
            }
            else
            {
                await NavigationService.DisplayAlert("Error", UploadFailed, "OK");
            }
        }

        private DocumentUploadRequest CreateRequest()
        {
            // With no selected account, ToInt gives 0 for the account ID and, for a driver
            // uploading for himself, for the associate ID.
            var account = ApplicationContext.SelectedAccount;
            var request = new DocumentUploadRequest()
            {
                AccountID = ToInt(account?.AccountID),
                CategoryName = m_category.Category,
                DocumentType = m_documentType.Name,
                DocumentFileName = Path.GetFileName(m_documentFilePath),
                SourceSystem = SourceSystem,
                ExpirationDate = ShowExpirationDateSelection ? ExpirationDate : (DateTime?)null
            };

            // Vehicle categories carry the vehicle's IDs; driver categories carry the associate
            // ID; other categories carry neither.
            if (ShowVehicleSelection)
            {
                request.VendorVehicleID = ToInt(SelectedVehicle.VendorVehicleID);
                request.VendorVehicleSecureID = SelectedVehicle.VendorVehicleSecureID;
            }
            else if (m_category.AppliesTo == VendorDocumentCategory.DriverList)
            {
                // A vendor contact sends the picked driver's ID (the list's ItemID is the
                // DriverID); a driver sends his own DriverID from the account.
                request.AssociateID = ToInt(ShowDriverSelection ? SelectedDriver.ItemID : account?.DriverID);
            }
            return request;
        }

        private void ResetDocument()
        {
            m_pickList = PickList.None;
            ListIsVisible = false;
            m_category = null;
            SelectedDocumentCategory = null;
            SelectedVehicle = null;
            SelectedDriver = null;
            m_documentType = null;
            SelectedDocumentType = null;
            ExpirationDate = DateTime.Today;
            m_documentFilePath = null;
            DocumentImageSource = null;
            // Raised last, after the fields it reads have been cleared, so every optional picker
            // hides again.
            RaiseSelectionVisibility();
        }

        /// <summary>
        /// "123" gives 123; null, "abc" or a value too large for an int gives 0.
        /// </summary>
        private static int ToInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }

        #endregion
    }
}
