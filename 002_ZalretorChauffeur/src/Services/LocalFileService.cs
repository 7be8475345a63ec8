using System.IO;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Services
{
    // The app's own files (e.g. the photos a driver took and didn't keep)
    public class LocalFileService : ILocalFileService
    {
        public void DeleteDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
    }
}
