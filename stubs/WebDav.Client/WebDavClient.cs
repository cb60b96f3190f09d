// Stand-in for the WebDav.Client package (not served): the WebDAV calls WebDAVservice makes
// (PROPFIND, MKCOL, PUT, GET, DELETE) sent over HttpClient, with their responses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace WebDav
{
    public class WebDavClientParams
    {
        public Uri BaseAddress { get; set; }
        public ICredentials Credentials { get; set; }
    }

    public class WebDavResponse
    {
        public int StatusCode { get; set; }
        public bool IsSuccessful => StatusCode >= 200 && StatusCode <= 299;
    }

    public class WebDavStreamResponse : WebDavResponse
    {
        public Stream Stream { get; set; }
    }

    public class PropfindResponse : WebDavResponse
    {
        public IReadOnlyCollection<WebDavResource> Resources { get; set; } = new List<WebDavResource>();
    }

    public class WebDavResource
    {
        public string Uri { get; set; }
        public string DisplayName { get; set; }
        public long? ContentLength { get; set; }
        public string ContentType { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? LastModifiedDate { get; set; }
    }

    public class WebDavClient : IDisposable
    {
        private static readonly XNamespace Dav = "DAV:";
        private readonly HttpClient _http;

        public WebDavClient(WebDavClientParams clientParams)
        {
            var handler = new HttpClientHandler { Credentials = clientParams.Credentials, PreAuthenticate = true };
            _http = new HttpClient(handler) { BaseAddress = clientParams.BaseAddress };
            // Basic-Anmeldung gleich mitsenden, damit PUT-Inhalte nicht nach einer 401-Rückfrage erneut gesendet werden müssen
            var cred = clientParams.Credentials?.GetCredential(clientParams.BaseAddress, "Basic");
            if (cred != null && !string.IsNullOrEmpty(cred.UserName))
                _http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(cred.UserName + ":" + cred.Password)));
        }

        public async Task<PropfindResponse> Propfind(string requestUri)
        {
            var request = new HttpRequestMessage(new HttpMethod("PROPFIND"), requestUri)
            {
                Content = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><D:propfind xmlns:D=\"DAV:\"><D:allprop/></D:propfind>", Encoding.UTF8, "application/xml")
            };
            // Depth is fixed at 0 here, so only the addressed resource itself comes back. The
            // package's Propfind defaults to Depth 1 and also lists a collection's children unless
            // its parameters say otherwise.
            request.Headers.Add("Depth", "0");
            using (var response = await _http.SendAsync(request).ConfigureAwait(false))
            {
                var result = new PropfindResponse { StatusCode = (int)response.StatusCode };
                if (result.IsSuccessful)
                    result.Resources = ParseMultistatus(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                return result;
            }
        }

        public Task<WebDavResponse> Mkcol(string requestUri) => Send(new HttpRequestMessage(new HttpMethod("MKCOL"), requestUri));

        public Task<WebDavResponse> PutFile(string requestUri, Stream stream) =>
            Send(new HttpRequestMessage(HttpMethod.Put, requestUri) { Content = new StreamContent(stream) });

        public Task<WebDavResponse> Delete(string requestUri) => Send(new HttpRequestMessage(HttpMethod.Delete, requestUri));

        public async Task<WebDavStreamResponse> GetRawFile(string requestUri)
        {
            var response = await _http.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
            return new WebDavStreamResponse
            {
                StatusCode = (int)response.StatusCode,
                Stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false)
            };
        }

        public void Dispose() => _http.Dispose();

        private async Task<WebDavResponse> Send(HttpRequestMessage request)
        {
            using (var response = await _http.SendAsync(request).ConfigureAwait(false))
                return new WebDavResponse { StatusCode = (int)response.StatusCode };
        }

        private static List<WebDavResource> ParseMultistatus(string xml)
        {
            var resources = new List<WebDavResource>();
            foreach (var response in XDocument.Parse(xml).Descendants(Dav + "response"))
            {
                // nur die Eigenschaften mit Status 200 zählen
                var props = response.Elements(Dav + "propstat")
                    .Where(ps => ((string)ps.Element(Dav + "status") ?? "").Contains(" 200"))
                    .SelectMany(ps => ps.Elements(Dav + "prop").Elements()).ToList();
                string Prop(string name) => (string)props.FirstOrDefault(p => p.Name == Dav + name);
                resources.Add(new WebDavResource
                {
                    Uri = (string)response.Element(Dav + "href"),
                    DisplayName = Prop("displayname"),
                    ContentType = Prop("getcontenttype"),
                    ContentLength = long.TryParse(Prop("getcontentlength"), out long length) ? length : (long?)null,
                    CreationDate = ParseDate(Prop("creationdate")),
                    LastModifiedDate = ParseDate(Prop("getlastmodified"))
                });
            }
            return resources;
        }

        private static DateTime? ParseDate(string value) =>
            DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime date) ? date : (DateTime?)null;
    }
}
