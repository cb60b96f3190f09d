/*
 * COM-visible entry point to the core web API that wraps ApiHttpClient's async calls in blocking
 * methods. Each method creates and disposes its own ApiHttpClient, waits on Task.Result, and
 * reports the outcome as an ApiResponse. It uses -1 when an exception is caught, and GetUpdateInfo
 * alone lets exceptions escape. RegisterProduct also gathers a MAC address from the local network
 * interfaces to send with the registration.
 */
using MELROFEN.Client.Response;
using MELROFEN.Shared.Core.Request;
using MELROFEN.Shared.Core.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace MELROFEN.Client
{
    /// <summary>
    /// Klasse WebApiClient stellt die Funktionalität des CoreAPI in Form von COM Funktionen zur Verfügung.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7C477294-211D-4206-A3FB-4D75592F6015"), ComVisible(true)]
    [ProgId("MELROFEN.WebApiClient")]
    public class WebApiClient : IWebApiClient
    {

        private AuthenticateResponse _auth;

        /// <summary>
        /// Aktiviert TLS 1.2 für die Verbindung
        /// </summary>
        public WebApiClient()
        {
            // ServicePointManager.SecurityProtocol is process-wide. Creating any instance
            // therefore restricts later HttpClient and WebRequest connections in the whole process
            // to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Authentifizieren gegen webapi
        /// </summary>
        /// <param name="apikey">Vereinsmeisterlizenzschlüssel</param>
        /// <returns></returns>
        public ApiResponse AuthenticateApiKey(string username, string apikey)
        {
            using (var client = new ApiHttpClient())
            {
                try
                {
                    Task<AuthenticateResponse> task = client.AuthenticateAsync(username, apikey);

                    if (task.Result.Success)
                    {
                        _auth = task.Result;
                    }

                    return new ApiResponse() { HttpStatusCode = task.Result.StatusCode };
                }
                catch (Exception ex)
                {
                    return new ApiResponse() { HttpStatusCode = -1, Content = ex.Message };
                }
            }
        }

        /// <summary>
        /// Hole den webinhalt einer Url im Client
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public ApiResponse GetUrl(string url)
        {
            using (var client = new ApiHttpClient())
            {
                try
                {
                    Task<HttpResponseMessage> task = client.GetUrl(url);
                    // ApiHttpClient.GetUrl throws on non-2xx, so any code other than -1 here is a
                    // success code. Error statuses, bad URLs and timeouts all become -1 with no
                    // content.
                    var response = new ApiResponse() { HttpStatusCode = (int)task.Result.StatusCode };

                    using (HttpContent content = task.Result.Content)
                    {
                        response.Content = content.ReadAsStringAsync().Result;
                    }

                    return response;
                }
                catch
                {
                    return new ApiResponse() { HttpStatusCode = -1 };
                }
            }
        }


        public ApiResponse RegisterProduct(string machineName, string version, string serialNo, string edition, string modules)
        {
            using (var client = new ApiHttpClient())
            {
                try
                {
                    var request = new RegisterProductRequest()
                    {
                        MachineName = machineName,
                        MacAddress = GetMacAddress(),
                        Version = version,
                        SerialNumber = serialNo,
                        Edition = edition,
                        Modules = modules
                    };

                    RegisterProductResponse result = client.RegisterProductAsync(request).Result;

                    // 201 Created is reported whenever no exception occurs, even when the server
                    // rejected the request and RegisterProductAsync returned an empty response.
                    // Content is the recent version and the update info URL separated by
                    // Environment.NewLine.
                    return new ApiResponse()
                    {
                        HttpStatusCode = (int)System.Net.HttpStatusCode.Created,
                        Content = $"{result.RecentVersion}{System.Environment.NewLine}{result.UpdateInfoUrl}"
                    };                    
                }
                catch
                {
                    return new ApiResponse() { HttpStatusCode = -1 };
                }
            }
        }


        public string GetUpdateInfo(string url)
        {
            using (var client = new ApiHttpClient())
            {                
                // There is no try/catch here, so a failed or non-2xx fetch throws to the COM
                // caller as an AggregateException.
                byte[] result = client.GetUrl(url).Result.Content.ReadAsByteArrayAsync().Result;
                // The raw bytes are decoded as Windows-1252, whatever charset the server declares.
                return Encoding.GetEncoding(1252).GetString(result);
            }                
        }

        private string GetMacAddress()
        {
            string result = string.Empty;

            Dictionary<string, long> interfacesDict = new Dictionary<string, long>();

            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    string phyaddr = nic.GetPhysicalAddress().ToString();
                    // PhysicalAddress.ToString gives hex digits without separators, so a 6-byte
                    // MAC is 12 characters. Shorter or empty addresses are skipped.
                    if (!String.IsNullOrEmpty(phyaddr) && phyaddr.Length >= 12)
                    {
                        // Dictionary.Add throws on a duplicate address. The empty catch swallows
                        // it, and result stays the empty string.
                        interfacesDict.Add(phyaddr, nic.Speed);
                    }
                }

                // The fastest interface wins, and ties go to the lower hex string. For example,
                // with speeds 1000000000 and 100000000 the first interface is chosen. If no
                // interface qualifies, FirstOrDefault yields a default pair whose Key is null, so
                // null is returned rather than an empty string.
                result = interfacesDict
                    .OrderByDescending(row => row.Value)
                    .ThenBy(row => row.Key)
                    .FirstOrDefault().Key;
            }
            catch
            {

            }

            return result;

        }


    }
}
