using Newtonsoft.Json;
using System;

namespace MELROFEN.Shared.Core.Request
{
    /// <summary>
    /// Public fields rather than properties. Newtonsoft serializes them under the short keys.
    /// Modules holds a maximum count but goes out as a string.
    /// </summary>
    public class RegisterProductRequest
    {
        /// <summary>
        /// Seriennummer
        /// <remarks>Required</remarks>
        /// </summary>
        [JsonProperty("snr")]
        public string SerialNumber;

        /// <summary>
        /// Computername
        /// </summary>
        [JsonProperty("pcn")]
        public string MachineName;
        /// <summary>
        /// Mac Adresse
        /// </summary>
        [JsonProperty("mac")]
        public string MacAddress;

        /// <summary>
        /// Programmausgabe
        /// </summary>
        [JsonProperty("edt")]
        public string Edition;
        /// <summary>
        /// Programmversion
        /// </summary>
        [JsonProperty("ver")]
        public string Version;


        /// <summary>
        /// Maximale Anzahl Programmzusatzmodule
        /// </summary>
        [JsonProperty("mod")]
        public string Modules;
    }
}
