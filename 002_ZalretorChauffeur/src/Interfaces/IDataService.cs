/*
 * Gives out the platform's error-reporting SQLite connection wrapper.
 */
using Zalretor.Chauffeur.LocalData;

namespace Zalretor.Chauffeur.Interfaces
{
    // The platform's local database
    public interface IDataService
    {
        SQLiteAsyncConnectionWithErrorEvent GetConnection();
    }
}
