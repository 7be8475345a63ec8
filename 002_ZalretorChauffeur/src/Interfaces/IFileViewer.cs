namespace Zalretor.Chauffeur.Interfaces
{
    // Shows a local file (e.g. a name board PDF) in an app of the device
    public interface IFileViewer
    {
        bool CanShow(string path);

        void DisplayFile(string path);
    }
}
