/*
 * Typed async wrapper around the authenticate route and the api/clubcollect routes, sharing
 * BaseHttpClient's single HttpClient. AuthenticateAsync needs no token. Every other method needs
 * ApiToken set first: it throws a plain Exception when the token is null, and otherwise sends it
 * as a Bearer Authorization header. JSON bodies are serialized and replies deserialized with
 * Newtonsoft.Json. A non-success status gives null, except in DeleteImportAsync, which hands back
 * the raw response. ClubCollectClient copies its stored login token into ApiToken before each call
 * and blocks on the returned task.
 */
using MELROFEN.Client.Request;
using MELROFEN.Client.Response;
using MELROFEN.Shared.ClubCollect.Request;
using MELROFEN.Shared.ClubCollect.Response;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace MELROFEN.Client
{
    /// <summary>
    /// API-Client für Vereinsbeitragsabgleich API
    /// </summary>
    [ComVisible(false)]
    public class ClubCollectApiClient : BaseHttpClient
    {
        /// <summary>
        /// Session token from a successful AuthenticateAsync. Only null is rejected, so an empty
        /// string still goes out as the Bearer value.
        /// </summary>
        public string ApiToken { get; set; }


        /// <summary>
        /// Same request and Success rule as ApiHttpClient.AuthenticateAsync: Success is true only
        /// for a 2xx reply whose Token and CompanyID are both non-empty, and StatusCode is filled
        /// on every path that does not throw. Network failures surface as exceptions from the
        /// awaited PostAsync.
        /// </summary>
        public async Task<AuthenticateResponse> AuthenticateAsync(string username, string apikey)
        {
            var request = new AuthenticateRequest
            {
                Username = username,
                ApiKey = apikey
            };

            var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            using (var response = await Client.PostAsync("api/apiusers/authenticate", content))
            {
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    var authResponse = JsonConvert.DeserializeObject<AuthenticateResponse>(json);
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
                return new AuthenticateResponse() { StatusCode = (int)response.StatusCode, Success = false };
            }
        }

        /// <summary>
        /// Gibt die Companydaten des eingeloggten Vereins zurück
        /// </summary>
        /// <returns></returns>
        public async Task<CompanyGetResponse> GetCompanyAsync()
        {
            string route = "api/clubcollect/company";

            // The check runs before any request is built, so a missing token fails without
            // touching the network.
            if (ApiToken == null)
            {
                throw new Exception("Api Key must not be empty");
            }

            // A new HttpRequestMessage per call carries the Accept and Authorization headers.
            // Nothing is set on the shared client's default headers, so callers with different
            // tokens do not overwrite each other.
            var request = new HttpRequestMessage(HttpMethod.Get, route);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiToken);
            using (var response = await Client.SendAsync(request))
            {
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<CompanyGetResponse>(json);
                }
                // Any non-2xx reply gives null rather than an exception, and the status code does
                // not reach the caller.
                return null;
            }         
        }



        /// <summary>
        /// Gibt einen Import im Systen zurück. Sollte die ImportID null oder String Empty sein wird ein Importfehler zurückgegeben.
        /// </summary>
        /// <param name="importId">ImportID eines vorhandenen Imports</param>
        /// <returns><see cref="ImportGetResponse"/></returns>
        public async Task<ImportGetResponse> GetImportAsync(string importId)
        {
            // importId is inserted into the path as given. A null or empty value produces a route
            // ending in import/.
            string route = $"api/clubcollect/import/{importId}";

            if (ApiToken == null)
            {
                throw new Exception("Api Key must not be empty");
            }

            var request = new HttpRequestMessage(HttpMethod.Get, route);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiToken);
            using (var response = await Client.SendAsync(request))
            {
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<ImportGetResponse>(json);

                }
                return null;
            }
        }

        /// <summary>
        /// Erlaubt einen neuen Import einzustellen
        /// </summary>
        /// <param name="newimport"></param>
        /// <returns></returns>
        public async Task<ImportPostResponse> PostImportAsync(ImportPostRequest newimport)
        {
            string route = $"api/clubcollect/import";

            if (ApiToken == null)
            {
                throw new Exception("Api Key must not be empty");
            }

            // The whole ImportPostRequest is serialized as the JSON body;
            // ClubCollectClient.CreateImport fills only Title.
            var httpContent = new StringContent(JsonConvert.SerializeObject(newimport), Encoding.UTF8, "application/json");

            var request = new HttpRequestMessage(HttpMethod.Post, route) { Content = httpContent };
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiToken);
            using (var res = await Client.SendAsync(request).ConfigureAwait(false))
            {
                if (res.IsSuccessStatusCode)
                {
                    var json = await res.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<ImportPostResponse>(json);

                }
                // As in the GET methods, a non-2xx reply gives null.
                return null;
            }
        }

        /// <summary>
        /// Entferne einen Import mit ImportId
        /// </summary>
        /// <param name="importId"></param>
        /// <returns></returns>
        public async Task<HttpResponseMessage> DeleteImportAsync(string importId)
        {
            // Unlike GetImportAsync, the id goes into an importid query parameter, inserted as
            // given.
            string route = $"api/clubcollect/import?importid={importId}";

            if (ApiToken == null)
            {
                throw new Exception("Api Key must not be empty");
            }

            var request = new HttpRequestMessage(HttpMethod.Delete, route);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiToken);
            // The response is returned undisposed and without a status check, so the caller reads
            // StatusCode and owns disposal. No Accept header is sent on this request.
            return await Client.SendAsync(request);

        }


        /// <summary>
        /// Gibt eine Rechnung im System zurück. Sollte die Rechnungsid null oder String Empty sein wird ein Rechnungsfehler zurückgegeben.
        /// </summary>
        /// <param name="invoiceId">Rechnungsid eines vorhandenen Imports</param>
        /// <returns></returns>
        public async Task<InvoiceGetResponse> GetInvoiceAsync(string invoiceId)
        {
            // Same pattern as GetImportAsync: the id goes into the path as given, the Bearer token
            // is attached, and a non-2xx reply gives null.
            string route = $"api/clubcollect/invoice/{invoiceId}";

            if (ApiToken == null)
            {
                throw new Exception("Api Key must not be empty");
            }


            var request = new HttpRequestMessage(HttpMethod.Get, route);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiToken);
            using (var response = await Client.SendAsync(request))
            {
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<InvoiceGetResponse>(json);

                }
                return null;
            }
        }

        /// <summary>
        /// Erlaubt eine neue Rechnung anzulegen
        /// </summary>
        /// <param name="newinvoice"></param>
        /// <returns></returns>
        public async Task<InvoicePostResponse> PostInvoiceAsync(InvoicePostRequest newinvoice)
        {
            string route = $"api/clubcollect/invoice";

            if (ApiToken == null)
            {
                throw new Exception("Api Key must not be empty");
            }

            // The request comes from ComMapper.MapInvoiceRequest in
            // ClubCollectClient.CreateInvoice and is sent whole as JSON.
            var httpContent = new StringContent(JsonConvert.SerializeObject(newinvoice), Encoding.UTF8, "application/json");

            var request = new HttpRequestMessage(HttpMethod.Post, route) { Content = httpContent };
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiToken);
            using (var res = await Client.SendAsync(request).ConfigureAwait(false))
            {
                if (res.IsSuccessStatusCode)
                {
                    var json = await res.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<InvoicePostResponse>(json);

                }
                return null;
            }
        }
    }
}
