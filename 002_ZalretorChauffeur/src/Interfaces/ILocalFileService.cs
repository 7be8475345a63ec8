namespace Zalretor.Chauffeur.Interfaces
{
    // The app's own files
    public interface ILocalFileService
    {
        void DeleteDirectory(string path);
    }
}
