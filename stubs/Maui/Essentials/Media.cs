// Stand-in for Essentials' Microsoft.Maui.Media MediaPicker and Microsoft.Maui.Storage FileResult: the stand-in
// device's camera and gallery both give DevicePicture, an image file the host sets (null until then, as when the
// user cancels).
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;

namespace Microsoft.Maui.Media
{
    public interface IMediaPicker
    {
        Task<FileResult> CapturePhotoAsync();

        Task<FileResult> PickPhotoAsync();
    }

    public static class MediaPicker
    {
        private static readonly MediaPickerImplementation s_default = new MediaPickerImplementation();

        public static IMediaPicker Default => s_default;

        // The picture the device's camera takes and its gallery holds; the host sets it.
        public static string DevicePicture { get; set; }

        private sealed class MediaPickerImplementation : IMediaPicker
        {
            public Task<FileResult> CapturePhotoAsync()
            {
                return PickPhotoAsync();
            }

            public Task<FileResult> PickPhotoAsync()
            {
                return Task.FromResult(DevicePicture == null ? null : new FileResult(DevicePicture));
            }
        }
    }
}

namespace Microsoft.Maui.Storage
{
    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }

        public string FileName => Path.GetFileName(FullPath);
    }
}
