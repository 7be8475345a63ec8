/*
 * Checks whether an LLM API server is reachable and keeps an ISession for it, and JsonContent
 * builds JSON request bodies. A null Uri puts the service into mock mode: a MockSession is used,
 * ServerAddress reads "MOCK", and the availability check succeeds after a short delay. Otherwise
 * IsServerAvailable sends a GET to the server's help path. It logs only when the cached
 * availability flips, so repeated checks with the same outcome stay quiet.
 */
using Zalretor.Chauffeur.Interfaces;
using Newtonsoft.Json;
using OpenNETCF.IoC;
using System.Net;
using System.Net.Http;
using System.Text;

namespace Zalretor.Chauffeur.Services.LLMAPI;

class ApiInfo
{
    public string? Version { get; set; }

    /// <summary>
    /// Maps the JSON "date" field onto ServerTime, since the property name differs from the field
    /// name.
    /// </summary>
    [JsonProperty("date")]
    public DateTime ServerTime { get; set; }
}

public class LLMAPIService: IAPIService
{
    private Uri m_serverUri;

    private ILogService? m_logService;

    /// <summary>
    /// Last known availability, used so that only transitions between reachable and unreachable are
    /// logged.
    /// </summary>
    private bool m_isAvailable = false;

    public ISession Session { get; private set; }

    public LLMAPIService(Uri serviceUri)
    {
        // Assigned before the session is built because ServerAddress reads this field.
        m_serverUri = serviceUri;
        if (serviceUri is null)
            Session = new MockSession();
        else
            Session = new Session(ServerAddress);
    }

    public string ServerAddress
        => m_serverUri is null ? "MOCK" : m_serverUri.AbsoluteUri;

    public async Task<bool> IsServerAvailable()
    {
        if (m_serverUri == null)
        {
            await Task.Delay(200);

            return await Task.Run(() =>
           {
               return true;
           });
        }
        else
        {
            string url = ServerAddress + "help";
            HttpWebRequest webRequest = GenerateWebRequest(url, "GET");
            try
            {
                // Any failure here, including a non-success status or unparsable JSON, falls
                // through to the catch and marks the server unavailable.
                using (var webResponse = await webRequest.GetResponseAsync())
                {
                    using (var stream = new StreamReader(webResponse.GetResponseStream()))
                    {
                        var result = JsonConvert.DeserializeObject<ApiInfo>(stream.ReadToEnd());

                    }
                }

                if (!m_isAvailable)
                {
                    m_isAvailable = true;
                    LogService.Application.Info("LLMAPIService", "IsServerAvailable(): " + m_isAvailable);
                }
                return m_isAvailable;
            }
            catch (Exception ex)
            {
                LogService.Application.Error("LLMAPIService", "IsServerAvailable(): " + ex.ToString());
            }

            if (m_isAvailable)
            {
                m_isAvailable = false;
                LogService.Application.Warning("LLMAPIService", "IsServerAvailable(): " + m_isAvailable);
            }
            return m_isAvailable;
        }
    }

    private HttpWebRequest GenerateWebRequest(string path, string method)
    {
        var webRequest = (HttpWebRequest)WebRequest.Create(path);
        webRequest.Method = method;
        webRequest.ContentType = "application/json";

        return webRequest;
    }

    private ILogService LogService
    {
        get
        {
            // Resolved from the service container on first use and cached once found, so a service
            // registered later is still picked up.
            if (m_logService == null)
                m_logService = RootWorkItem.Services.Get<ILogService>() as ILogService;
            return m_logService;
        }
    }
}

public class JsonContent : StringContent
{
    public JsonContent(string content, string sessionID)
    : base(content, Encoding.UTF8, "application/json")
    {
        // The LLM_SESSION header carries the session id on every request built with this overload.
        Headers.Add("LLM_SESSION", sessionID);
    }

    public JsonContent(object content)
    : base(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json")
    {
    }
}
