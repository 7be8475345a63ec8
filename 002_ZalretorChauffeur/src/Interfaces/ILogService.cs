namespace Zalretor.Chauffeur.Interfaces
{
    // The app's logging service: RootWorkItem.Services.Get<ILogService>().Application.Info(source, message)
    public interface ILogService
    {
        IApplicationLog Application { get; }
    }
}
