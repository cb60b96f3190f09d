using System.Runtime.InteropServices;

namespace MELROFEN.Client.Response
{
    /// <summary>
    /// Antwortobjekt einer Authentifizierungsanfrage
    /// </summary>
    [ComVisible(false)]
    public class AuthenticateResponse
    {
        /// <summary>
        /// Benutzername im Administrationsmodulbereich des Lizenzinhabers
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Firmen-ID in Vereinsmeister (eindeutige Kennung)
        /// </summary>
        public string CompanyID { get; set; }

        /// <summary>
        /// Binärdaten für die Sitzung.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// WebApiClient keeps this response as its session only when Success is true; StatusCode
        /// goes back to the caller either way.
        /// </summary>
        public int StatusCode { get; set; }
        public bool Success { get; set; }
    }
}
