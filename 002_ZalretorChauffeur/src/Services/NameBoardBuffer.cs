using System;
using System.IO;
using System.Threading.Tasks;
using OpenNETCF.IoC;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Services
{
    /// <summary>
    /// Fetches a reservation's name board (the sign the chauffeur shows the passenger) from the API into a file
    /// of the app's cache folder, so the device's viewer can show it. When the API can't be reached, the file
    /// fetched earlier for the same reservation is used.
    /// </summary>
    public static class NameBoardBuffer
    {
        private const string FolderName = "NameBoards";
        private const string LogSource = "NameBoardBuffer";

        /// <summary>
        /// The path of the name board's file; null when there is none.
        /// </summary>
        public static async Task<string> GetNameBoardPath(ReservationNameBoard nameBoard)
        {
            if (nameBoard == null)
            {
                return null;
            }

            var folder = Path.Combine(Android.App.Application.Context.CacheDir.AbsolutePath, FolderName);
            var prefix = SafeName(nameBoard.SecureIDs?.ReservationSecureID ?? "NameBoard") + "_";
            string path = null;

            try
            {
                var session = RootWorkItem.Services.Get<IAPIService>()?.Session;
                if (session != null)
                {
                    Directory.CreateDirectory(folder);
                    var fetched = await session.GetNameBoardStream(nameBoard, (stream, fileName) =>
                    {
                        var target = Path.Combine(folder, prefix + SafeName(string.IsNullOrEmpty(fileName) ? "NameBoard.pdf" : fileName));
                        var temp = Path.Combine(folder, "~" + Path.GetFileName(target) + ".tmp");
                        try
                        {
                            using (var file = File.Create(temp))
                            {
                                stream.CopyTo(file);
                            }
                            File.Move(temp, target, true);
                        }
                        finally
                        {
                            File.Delete(temp);
                        }
                        path = target;
                    });
                    if (fetched && path != null)
                    {
                        return path;
                    }
                }
            }
            catch (Exception ex)
            {
                RootWorkItem.Services.Get<ILogService>()?.Application?.Warning(LogSource, "GetNameBoardPath(): " + ex.ToString());
            }

            // the one fetched before, if any
            if (Directory.Exists(folder))
            {
                var earlier = Directory.GetFiles(folder, prefix + "*");
                if (earlier.Length > 0)
                {
                    Array.Sort(earlier, (a, b) => File.GetLastWriteTimeUtc(b).CompareTo(File.GetLastWriteTimeUtc(a)));
                    return earlier[0];
                }
            }
            return null;
        }

        private static string SafeName(string name)
        {
            name = Path.GetFileName(name);
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name.Replace('*', '_').Replace('?', '_');
        }
    }
}
