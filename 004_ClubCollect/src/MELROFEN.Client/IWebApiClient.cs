/*
 * Dual COM interface of the web API client: authenticate with a user name and API key, fetch a
 * URL, register a product installation, and read update information, which returns as a plain
 * string rather than an ApiResponse.
 */
using MELROFEN.Client.Response;
using System.Runtime.InteropServices;

namespace MELROFEN.Client
{
    /// <summary>
    /// COM-Schnittstelle von WebApiClient (CoreAPI)
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("EBBE68F2-A929-4D33-91F4-2AE9F38F4630")]
    public interface IWebApiClient
    {
        [DispId(1)]
        ApiResponse AuthenticateApiKey(string username, string apikey);

        [DispId(2)]
        ApiResponse GetUrl(string url);

        [DispId(3)]
        ApiResponse RegisterProduct(string machineName, string version, string serialNo, string edition, string modules);

        [DispId(4)]
        string GetUpdateInfo(string url);
    }
}
