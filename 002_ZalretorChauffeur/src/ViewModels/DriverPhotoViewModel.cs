/*
 * Lets a driver take or pick a photo, keeps a local copy of it, previews it and uploads it through
 * the shared aggregator. The camera and gallery commands both go through SetDriverPhoto, which
 * writes the copy into a DriverPhoto folder under the Android app cache and records its path in
 * the photo detail. The save command uploads only when that path is set and reports success or
 * failure by alert. The back command deletes the folder and clears the preview and path, so a
 * later visit starts without a photo.
 */
using System;
using System.IO;
using System.Windows.Input;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

namespace Zalretor.Chauffeur.ViewModels
{
    class DriverPhotoViewModel : ViewModelBase
    {
        #region Data Members

        private DataAggregatorService m_aggregator;
        /// <summary>
        /// Stays null until a photo has been stored, which tells NavBackClicked whether there is a
        /// folder to delete.
        /// </summary>
        private string directoryPath;
        /// <summary>
        /// Subfolder name under the app cache; SetDriverPhoto creates it and NavBackClicked removes
        /// it.
        /// </summary>
        private const string directoryName = "DriverPhoto";       
        private const string photoUploadSucess = "Once your photo is approved, it will appear in application menu.";
        private const string photoUploadFailed = "Unable to upload photo at this time. Please try again later.";
        private const string requiredPhotoInformation = "A picture is required before you can save. Please take or select a picture before saving.";


        /// <summary>
        /// Created once per view model and reused; its DocumentFileName also serves as the check
        /// the save command uses to decide whether a photo was chosen.
        /// </summary>
        private DriverPhotoDetail m_driverPhotoDetail = new DriverPhotoDetail();

        #endregion

        #region Ctr/Init

        public DriverPhotoViewModel()
        {
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
        }

        ImageSource m_driverImage;
        public ImageSource DriverImageSource
        {
            get
            {
                return m_driverImage;
            }
            set
            {
                m_driverImage = value;
                RaisePropertyChanged("DriverImageSource");
            }
        }

        #endregion //#region Ctr

        #region Commands
        public ICommand NavBackClicked
        {
            get
            {
                return new Command(async () => 
                {
                    if (directoryPath != null)
                    {
                        var fileManager = RootWorkItem.Services.Get<ILocalFileService>();
                        fileManager.DeleteDirectory(directoryPath);
                    }
                    DriverImageSource = null;
                    // Clearing the path makes a later save without a new photo show the
                    // required-photo alert.
                    m_driverPhotoDetail.DocumentFileName = null;
                    await NavigationService.NavigateBack(true);
                });
            }
        }

        public ICommand OnCameraClicked
        {
            get
            {
                return new Command(async o =>
                {
                    await SetDriverPhoto(() => MediaPicker.Default.CapturePhotoAsync());
                });
            }
        }

        public ICommand OnGalleryClicked
        {
            get
            {
                return new Command(async () =>
                {
                    await SetDriverPhoto(() => MediaPicker.Default.PickPhotoAsync());
                });
            }
        }

        public ICommand OnSavePhotoClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // A null path means no photo was stored yet, so nothing is uploaded.
                    if (m_driverPhotoDetail.DocumentFileName != null)
                    {
                        var response = await m_aggregator.UploadDriverPhotoAsync(m_driverPhotoDetail);
                        // A null response fails this check and is handled as an upload failure.
                        if (response?.StatusCode == Status.SuccessCode)
                        {
                            await NavigationService.DisplayAlert("Success", photoUploadSucess, "OK");
                            // Only the preview is cleared here; the stored path stays set.
                            DriverImageSource = null;
                            NavigationService.NavigateBack(true);
                        }
                        else
                        {
                            await NavigationService.DisplayAlert("Error", photoUploadFailed, "OK");
                        }
                    }
                    else
                    {
                        await NavigationService.DisplayAlert("Error", requiredPhotoInformation, "OK"); 
                    }
                });
            }
        }

        #endregion  //Commands

        // keeps a copy of the photo taken or chosen in the DriverPhoto folder (NavBackClicked deletes it) and shows it;
        // a camera or gallery that fails is shown as an error
        private async Task SetDriverPhoto(Func<Task<FileResult>> taking)
        {
            try
            {
                var photo = await taking();
                // A null result, as when nothing is chosen, returns before any state changes, so
                // an earlier photo stays in place.
                if (photo == null)
                    return;

                // The path is rebuilt for every photo; Directory.CreateDirectory does nothing when
                // the folder already exists.
                directoryPath = Path.Combine(global::Android.App.Application.Context.CacheDir.AbsolutePath, directoryName);
                Directory.CreateDirectory(directoryPath);
                m_driverPhotoDetail.DocumentFileName = Path.Combine(directoryPath, photo.FileName);
                // Overwrite is on, so a photo with the same file name replaces the earlier copy,
                // while one with a different name leaves the earlier file in the folder until
                // NavBackClicked deletes it.
                File.Copy(photo.FullPath, m_driverPhotoDetail.DocumentFileName, true);
                DriverImageSource = ImageSource.FromFile(m_driverPhotoDetail.DocumentFileName);
            }
            catch (Exception ex)
            {
                await NavigationService.DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
