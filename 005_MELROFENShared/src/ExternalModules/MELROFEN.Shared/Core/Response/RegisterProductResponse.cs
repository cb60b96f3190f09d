/*
 * Receives the registration reply as public fields: the server's most recent version string and an
 * update information URL.
 */
using Newtonsoft.Json;
using System;

namespace MELROFEN.Shared.Core.Response
{
    public class RegisterProductResponse
    {
        /// <summary>
        /// Server Aktuellste Software Version
        /// </summary>
        [JsonProperty("recentversion")]
        public string RecentVersion;
        [JsonProperty("updinfourl")]
        public string UpdateInfoUrl;
    }
}
