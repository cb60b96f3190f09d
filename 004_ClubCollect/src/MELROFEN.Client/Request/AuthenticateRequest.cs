using System.Runtime.InteropServices;

namespace MELROFEN.Client.Request
{
    /// <summary>
    /// Anfrage um eine Sitzung zu beginnen
    /// </summary>
    [ComVisible(false)]
    public class AuthenticateRequest
    {
        /// <summary>
        /// Benutzername im Benutzerkonto des Lizenzinhabers. Kann randomisiert abgefragt werden.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Allgemeines Passwort zur Verwendung in der Authentifizierung
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Firmen-ID in Vereinsmeister (eindeutige Kennung)
        /// </summary>
        public string CompanyID { get; set; }


        /// <summary>
        /// Öffentlicher APIKey für die Authentifizierung
        /// </summary>
        public string ApiKey { get; set; }

        /// <summary>
        /// Binärdaten für die Sitzung.
        /// </summary>
        public string Token { get; set; }

    }
}
