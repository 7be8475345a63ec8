/*
 * Copies a notification's key/value data and picks its title and body from fixed keys.
 */
using System.Collections.Generic;

namespace Zalretor.Chauffeur.Entities
{
    /// <summary>
    /// A push notification's data payload.
    /// </summary>
    public class DataNotification
    {
        public DataNotification(IDictionary<string, string> data)
        {
            // The copy keeps later changes to the caller's map out of this object. Null input
            // gives an empty map, so Get never works on null.
            Data = data != null ? new Dictionary<string, string>(data) : new Dictionary<string, string>();
            Title = Get("title");
            Body = Get("body") ?? Get("message");
        }

        public IDictionary<string, string> Data { get; }
        public string Title { get; }
        public string Body { get; }

        public string Get(string key)
        {
            // A missing key returns null, which lets Body fall back from "body" to "message".
            return Data.TryGetValue(key, out var value) ? value : null;
        }
    }
}
