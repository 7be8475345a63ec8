using System.IO;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.LocalData;

namespace Zalretor.Chauffeur.Platform
{
    // The app's SQLite database, a file in the app's files folder; one connection shared by all its users
    public class AndroidDataService : IDataService
    {
        public const string DatabaseFileName = "ZalretorChauffeur.db3";

        private readonly object m_lock = new object();
        private SQLiteAsyncConnectionWithErrorEvent m_connection;

        public string DatabasePath => Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, DatabaseFileName);

        public SQLiteAsyncConnectionWithErrorEvent GetConnection()
        {
            lock (m_lock)
            {
                if (m_connection == null)
                {
                    m_connection = new SQLiteAsyncConnectionWithErrorEvent(DatabasePath);
                }
                return m_connection;
            }
        }
    }
}
