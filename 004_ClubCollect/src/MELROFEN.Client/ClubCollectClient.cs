/*
 * COM-visible facade over ClubCollectApiClient that turns its async calls into blocking ones for
 * COM callers. AuthenticateApiKey must run first, because it keeps the successful
 * AuthenticateResponse in _auth. Every other method copies _auth.Token into a new
 * ClubCollectApiClient, waits on Task.Result, and passes the reply to ComMapper to build the COM
 * types. Without a token the methods return empty objects or an ApiResponse of -1. On an exception
 * they return null, or -1 with the message. Disposing each ClubCollectApiClient also disposes the
 * shared HttpClient, so every call starts with a fresh HttpClient.
 */
using MELROFEN.Client.ClubCollectCOM;
using MELROFEN.Client.COM;
using MELROFEN.Client.Response;
using MELROFEN.Shared.ClubCollect.Request;
using MELROFEN.Shared.ClubCollect.Response;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace MELROFEN.Client
{
    /// <summary>
    /// ClassInterfaceType.None means COM callers reach the members only through IClubCollectClient,
    /// with no generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("626D2E36-2F82-419B-8576-E2FDBBBD893B"), ComVisible(true)]
    [ProgId("MELROFEN.ClubCollectClient")]
    public class ClubCollectClient : IClubCollectClient
    {
        /// <summary>
        /// Starts with a null Token and is replaced only by a login whose Success is true.
        /// </summary>
        private AuthenticateResponse _auth = new AuthenticateResponse();

        /// <summary>
        /// Authentifizieren gegen webapi. Vor allen anderen Anfragen aufrufen. Achtung Assembly muss von [ComVisible(true)] sein.
        /// </summary>
        /// <param name="apikey">Vereinsmeisterlizenzschlüssel</param>
        /// <returns></returns>
        public ApiResponse AuthenticateApiKey(string username, string apikey)
        {
            using (ClubCollectApiClient client = new ClubCollectApiClient())
            {
                try
                {
                    // Reading task.Result blocks this thread until the request ends. A failure
                    // inside the task arrives as an AggregateException, and its Message is what
                    // the catch below returns.
                    Task<AuthenticateResponse> task = client.AuthenticateAsync(username, apikey);

                    // A failed login leaves _auth unchanged, so an earlier valid token stays in
                    // use while the returned status reports the failure.
                    if (task.Result.Success)
                    {
                        _auth = task.Result;
                    }

                    // Carries the server's status. A 2xx reply lacking Token or CompanyID still
                    // reports 200 here even though _auth was not updated.
                    return new ApiResponse() { HttpStatusCode = task.Result.StatusCode };
                }
                catch (Exception ex)
                {
                    return new ApiResponse() { HttpStatusCode = -1, Content = ex.Message };
                }
            }
        }

        /// <summary>
        /// Returns the company for the login user
        /// </summary>
        /// <returns></returns>
        public ClubCollectCompany GetCompany()
        {
            using (ClubCollectApiClient client = new ClubCollectApiClient())
            {
                try
                {
                    // Without a prior successful login an empty ClubCollectCompany comes back, not
                    // null. Null means an exception was caught.
                    if (_auth.Token != null)
                    {
                        client.ApiToken = _auth.Token;
                        Task<CompanyGetResponse> task = client.GetCompanyAsync();
                        ComMapper comMapper = new ComMapper();
                        // GetCompanyAsync gives null for a non-2xx reply, and that null is passed
                        // straight to MapCompany.
                        return comMapper.MapCompany(task.Result);
                    }

                    return new ClubCollectCompany();
                }
                catch
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Gets a specific Import with id. Auth must be given.
        /// </summary>
        /// <param name="importId"></param>
        /// <returns></returns>
        public ClubCollectImport GetImport(string importId)
        {
            using (ClubCollectApiClient client = new ClubCollectApiClient())
            {
                try
                {
                    if (_auth.Token != null)
                    {
                        client.ApiToken = _auth.Token;
                        Task<ImportGetResponse> task = client.GetImportAsync(importId);
                        ComMapper comMapper = new ComMapper();
                        return comMapper.MapImport(task.Result);
                    }

                    return new ClubCollectImport();
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Create a Import. Returns the complete clubcollect Import
        /// </summary>
        /// <param name="importname"></param>
        /// <returns></returns>
        public ClubCollectImport CreateImport(string importname)
        {
            using (ClubCollectApiClient client = new ClubCollectApiClient())
            {
                try
                {
                    if (_auth.Token != null)
                    {
                        client.ApiToken = _auth.Token;
                        // Only Title is set on the request; the other ImportPostRequest fields
                        // keep their defaults.
                        ImportPostRequest request = new ImportPostRequest() { Title = importname };
                        Task<ImportPostResponse> task = client.PostImportAsync(request);
                        ComMapper comMapper = new ComMapper();
                        return comMapper.MapImportPostResponse(task.Result);
                    }

                    return new ClubCollectImport();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// DeleteImport
        /// </summary>
        /// <param name="importId"></param>
        /// <returns></returns>
        public ApiResponse DeleteImport(string importId)
        {
            using (ClubCollectApiClient client = new ClubCollectApiClient())
            {
                try
                {
                    if (_auth.Token != null)
                    {
                        client.ApiToken = _auth.Token;
                        Task<System.Net.Http.HttpResponseMessage> task = client.DeleteImportAsync(importId);

                        // The status of the DELETE reply is passed through whatever it is. A
                        // missing token gives -1 with an "Auth required" message instead.
                        return new ApiResponse() { HttpStatusCode = (int)task.Result.StatusCode };
                    }

                    return new ApiResponse() { HttpStatusCode = -1, Content = "Auth required" };
                }
                catch (Exception ex)
                {
                    return new ApiResponse() { HttpStatusCode = -1, Content = ex.Message };
                }
            }
        }

        /// <summary>
        /// Holt eine Rechnung aus Mail Vereinsbeitragsabgleich
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public ClubCollectInvoice GetInvoice(string invoiceId)
        {
            using (ClubCollectApiClient client = new ClubCollectApiClient())
            {
                try
                {
                    if (_auth.Token != null)
                    {
                        client.ApiToken = _auth.Token;
                        Task<InvoiceGetResponse> task = client.GetInvoiceAsync(invoiceId);
                        ComMapper comMapper = new ComMapper();
                        return comMapper.MapInvoice(task.Result);
                    }

                    return new ClubCollectInvoice();
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Schickt eine Invoice als Rechnung in MVBA
        /// </summary>
        /// <param name="invoice"></param>
        public ClubCollectInvoice CreateInvoice(ClubCollectInvoice invoice)
        {
            using (ClubCollectApiClient client = new ClubCollectApiClient())
            {
                try
                {
                    if (_auth.Token != null)
                    {
                        client.ApiToken = _auth.Token;
                        ComMapper comMapper = new ComMapper();
                        // The COM invoice is mapped to a request, posted, and the reply mapped
                        // back with the same ComMapper instance.
                        InvoicePostRequest request = comMapper.MapInvoiceRequest(invoice);
                        Task<InvoicePostResponse> task = client.PostInvoiceAsync(request);
                        return comMapper.MapInvoice(task.Result);
                    }

                    return new ClubCollectInvoice();
                }
                catch
                {
                    return null;
                }
            }
        }

    }
}
