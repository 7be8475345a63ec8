// Stand-in for Azure AD B2C, the sign-in service (not rebuilt here) that the chauffeur app reaches through the real MSAL package.
// It answers MSAL through MSAL's own extension points, in-process: as ICustomWebUi it plays the B2C sign-in page (the user signs in
// at once and B2C redirects back with an authorization code), and as IMsalHttpClientFactory it hands MSAL an HttpClient whose handler
// answers the B2C token endpoint (authorization code with PKCE, or refresh token). It signs in the one user it is made with.
// Any other URL fails loudly: no request leaves the process.

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensibility;

namespace B2CSignIn
{
    public sealed class B2CSignInStandIn : IMsalHttpClientFactory, ICustomWebUi
    {
        private readonly object m_syncRoot = new object();
        private readonly string m_userName;
        private readonly string m_displayName;
        private readonly string m_accessToken;
        private readonly string m_objectId = Guid.NewGuid().ToString();
        private readonly string m_tenantId = Guid.NewGuid().ToString();
        private readonly Dictionary<string, NameValueCollection> m_codes = new Dictionary<string, NameValueCollection>();
        private readonly HashSet<string> m_refreshTokens = new HashSet<string>();
        private readonly HttpClient m_httpClient;

        // The user B2C signs in, and the access token it hands out for that user.
        public B2CSignInStandIn(string userName, string displayName, string accessToken)
        {
            m_userName = userName;
            m_displayName = displayName;
            m_accessToken = accessToken;
            m_httpClient = new HttpClient(new TokenEndpointHandler(this));
        }

        // When set, the sign-in page refuses the user (access_denied) and the token endpoint refuses every grant (invalid_grant).
        public bool Refuse { get; set; }

        public HttpClient GetHttpClient()
        {
            return m_httpClient;
        }

        // The sign-in page: records the PKCE challenge and nonce for a new code and redirects back with it and the request's state.
        public Task<Uri> AcquireAuthorizationCodeAsync(Uri authorizationUri, Uri redirectUri, CancellationToken cancellationToken)
        {
            // The authorize request's client_id, redirect_uri and scope are kept but never
            // checked, so any client and redirect address get a code, whereas B2C refuses an
            // unknown client or an unregistered redirect URI.
            NameValueCollection query = HttpUtility.ParseQueryString(authorizationUri.Query);
            string state = Uri.EscapeDataString(query["state"] ?? string.Empty);
            if (Refuse)
            {
                return Task.FromResult(new Uri(redirectUri + "?error=access_denied&error_description="
                    + Uri.EscapeDataString("AADB2C90091: The user has cancelled entering self-asserted information.") + "&state=" + state));
            }

            string code = NewToken();
            lock (m_syncRoot)
            {
                m_codes[code] = query;
            }
            return Task.FromResult(new Uri(redirectUri + "?code=" + code + "&state=" + state));
        }

        private async Task<HttpResponseMessage> AnswerAsync(HttpRequestMessage request)
        {
            string path = request.RequestUri.AbsolutePath;
            if (request.Method != HttpMethod.Post || !request.RequestUri.Host.EndsWith(".b2clogin.com", StringComparison.OrdinalIgnoreCase)
                || !path.EndsWith("/oauth2/v2.0/token", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException($"The B2C sign-in stand-in does not answer {request.Method} {request.RequestUri}.");
            }

            NameValueCollection form = HttpUtility.ParseQueryString(await request.Content.ReadAsStringAsync());
            string nonce = null;
            lock (m_syncRoot)
            {
                if (Refuse)
                {
                    return Error("invalid_grant", "AADB2C90080: The provided grant has expired.");
                }
                if (form["grant_type"] == "authorization_code")
                {
                    NameValueCollection authorize;
                    // A code stays valid until it is redeemed, and it is not matched against the
                    // client_id or redirect_uri of its authorize request; B2C codes expire after a
                    // short time and must be redeemed by the same client with the same redirect
                    // URI.
                    if (form["code"] == null || !m_codes.Remove(form["code"], out authorize))
                    {
                        return Error("invalid_grant", "AADB2C90090: The provided authorization code is invalid.");
                    }
                    if (!PkceMatches(authorize["code_challenge"], authorize["code_challenge_method"], form["code_verifier"]))
                    {
                        return Error("invalid_grant", "AADB2C90183: The supplied code_verifier is invalid.");
                    }
                    nonce = authorize["nonce"];
                }
                else if (form["grant_type"] == "refresh_token")
                {
                    // A refresh token is checked only for having been issued here and not yet
                    // used, so the refresh_token_expires_in reported below is never enforced,
                    // while B2C refuses a refresh token past its lifetime.
                    if (form["refresh_token"] == null || !m_refreshTokens.Remove(form["refresh_token"]))
                    {
                        return Error("invalid_grant", "AADB2C90129: The provided grant has been revoked.");
                    }
                }
                else
                {
                    return Error("unsupported_grant_type", "AADB2C90086: The supplied grant_type is not supported.");
                }
            }

            return Tokens(request.RequestUri, form, nonce);
        }

        // The token response B2C gives: an unsigned id token, the configured access token, a fresh refresh token and client_info.
        private HttpResponseMessage Tokens(Uri tokenUri, NameValueCollection form, string nonce)
        {
            string[] segments = tokenUri.AbsolutePath.Trim('/').Split('/');
            string policy = segments.Length >= 4 ? segments[segments.Length - 4] : string.Empty;
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            const int lifetime = 3600;

            Dictionary<string, object> claims = new Dictionary<string, object>();
            claims["iss"] = $"https://{tokenUri.Host}/{m_tenantId}/v2.0/";
            claims["sub"] = m_objectId;
            claims["oid"] = m_objectId;
            claims["tid"] = m_tenantId;
            claims["aud"] = form["client_id"];
            claims["iat"] = now;
            claims["nbf"] = now;
            claims["exp"] = now + lifetime;
            claims["auth_time"] = now;
            claims["name"] = m_displayName;
            claims["emails"] = new string[] { m_userName };
            claims["tfp"] = policy;
            claims["ver"] = "1.0";
            if (nonce != null)
            {
                claims["nonce"] = nonce;
            }

            string refreshToken = NewToken();
            lock (m_syncRoot)
            {
                m_refreshTokens.Add(refreshToken);
            }

            Dictionary<string, object> body = new Dictionary<string, object>();
            body["token_type"] = "Bearer";
            body["scope"] = form["scope"];
            body["access_token"] = m_accessToken;
            body["expires_in"] = lifetime;
            body["ext_expires_in"] = lifetime;
            body["not_before"] = now;
            body["id_token"] = Base64Url(JsonSerializer.SerializeToUtf8Bytes(new { alg = "none", typ = "JWT" })) + "."
                + Base64Url(JsonSerializer.SerializeToUtf8Bytes(claims)) + ".";
            body["id_token_expires_in"] = lifetime;
            body["refresh_token"] = refreshToken;
            body["refresh_token_expires_in"] = 14 * 24 * 3600;
            body["client_info"] = Base64Url(JsonSerializer.SerializeToUtf8Bytes(new { uid = m_objectId + "-" + policy.ToLowerInvariant(), utid = m_tenantId }));
            return Json(HttpStatusCode.OK, body);
        }

        private static bool PkceMatches(string challenge, string method, string verifier)
        {
            if (challenge == null || verifier == null)
            {
                return false;
            }
            if (method == "S256")
            {
                return challenge == Base64Url(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)));
            }
            return method == "plain" && challenge == verifier;
        }

        private static HttpResponseMessage Error(string error, string description)
        {
            Dictionary<string, object> body = new Dictionary<string, object>();
            body["error"] = error;
            body["error_description"] = description;
            return Json(HttpStatusCode.BadRequest, body);
        }

        private static HttpResponseMessage Json(HttpStatusCode status, Dictionary<string, object> body)
        {
            HttpResponseMessage response = new HttpResponseMessage(status);
            response.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            return response;
        }

        private static string NewToken()
        {
            return Base64Url(RandomNumberGenerator.GetBytes(32));
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private sealed class TokenEndpointHandler : HttpMessageHandler
        {
            private readonly B2CSignInStandIn m_owner;

            public TokenEndpointHandler(B2CSignInStandIn owner)
            {
                m_owner = owner;
            }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                return m_owner.AnswerAsync(request);
            }
        }
    }
}
