/*
 * Wraps the process-wide HttpClient from BaseHttpClient with three calls to the web API: fetching
 * any absolute URL, registering a product installation, and authenticating with a username and API
 * key. Each method serializes its request with Newtonsoft.Json, sends it through the shared
 * client, and turns the reply into a typed object. WebApiClient calls these methods and blocks on
 * their tasks. Relative routes such as api/coreapi/register resolve against the shared client's
 * BaseAddress.
 */
using MELROFEN.Client.Request;
using MELROFEN.Client.Response;
using MELROFEN.Shared.ClubCollect.Request;
using MELROFEN.Shared.ClubCollect.Response;
using MELROFEN.Shared.Core.Request;
using MELROFEN.Shared.Core.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace MELROFEN.Client
{
    [ComVisible(false)]
    public class ApiHttpClient : BaseHttpClient
    {
        /// <summary>
        /// Hole den webinhalte einer Url im Client
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public async Task<HttpResponseMessage> GetUrl(string url)
        {
            // UriKind.Absolute makes a relative or malformed url throw UriFormatException here, so
            // the shared BaseAddress never applies to this request.
            Uri uri = new Uri(url, UriKind.Absolute);
            HttpResponseMessage response = await Client.GetAsync(uri);
            // Any non-2xx status throws HttpRequestException, so a returned response always
            // carries a success code. The caller owns that response and must dispose it.
            response.EnsureSuccessStatusCode();
            return response;
        }


        /// <summary>
        /// Register Client at the web api
        /// </summary>
        /// <param name="request">Register Request with MachineName, MacAddress, ...</param>
        /// <returns></returns>
        public async Task<RegisterProductResponse> RegisterProductAsync(RegisterProductRequest request)
        {
            string _webApiKey = "<API_KEY>";

            var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            // The key travels as an x-api-key header on the JSON body content, not on the request
            // message headers.
            content.Headers.Add("x-api-key", _webApiKey);

            using (var response = await Client.PostAsync("api/coreapi/register", content).ConfigureAwait(false))
            {
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<RegisterProductResponse>(json);
                }

                // A failed status gives an empty response object rather than an exception, so
                // callers see default field values and no error.
                return new RegisterProductResponse();
            }
        }

        /// <summary>
        /// Authentifizierung via username und apikey.
        /// </summary>
        /// <param name="username">e-commerce username (Grundgeschäftsverwaltung)</param>
        /// <param name="apikey">e-commerce apikey (Grundgeschäftsverwaltung)</param>
        /// <returns></returns>
        public async Task<AuthenticateResponse> AuthenticateAsync(string username, string apikey)
        {
            var request = new AuthenticateRequest
            {
                Username = username,
                ApiKey = apikey
            };

            var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            using (var response = await Client.PostAsync("api/apiusers/authenticate", content).ConfigureAwait(false))
            {
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var authResponse = JsonConvert.DeserializeObject<AuthenticateResponse>(json);
                    // The HTTP status is copied in on both paths so callers can report it. Success
                    // is decided separately below, so a 200 reply with a missing Token or
                    // CompanyID still ends with Success false.
                    authResponse.StatusCode = (int)response.StatusCode;

                    //check if result contains crucial parts from response
                    if (!String.IsNullOrEmpty(authResponse.Token) && !String.IsNullOrEmpty(authResponse.CompanyID))
                    {
                        authResponse.Success = true;
                    }
                    else
                    {
                        authResponse.Success = false;
                    }

                    return authResponse;
                }
                // Non-success replies skip the body entirely, so Token and CompanyID stay null.
                return new AuthenticateResponse() { StatusCode = (int)response.StatusCode, Success = false };
            }
        }


    }
}
