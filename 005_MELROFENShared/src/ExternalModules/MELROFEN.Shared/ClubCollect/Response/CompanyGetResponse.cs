/*
 * Maps a company record read from JSON onto strings for identity, contact, currency, locale and
 * postal address, plus one trial flag.
 */
using Newtonsoft.Json;

namespace MELROFEN.Shared.ClubCollect.Response
{
    public class CompanyGetResponse
    {
        [JsonProperty("company_id")]
        public string CompanyId { get; set; }
        /// <summary>
        /// The JSON field name is read into CompanyName.
        /// </summary>
        [JsonProperty("name")]
        public string CompanyName { get; set; }
        [JsonProperty("brand")]
        public string Brand { get; set; }
        /// <summary>
        /// The JSON field email is read into this property.
        /// </summary>
        [JsonProperty("email")]
        public string EMailAdress { get; set; }
        [JsonProperty("currency")]
        public string Currency { get; set; }
        [JsonProperty("locale")]
        public string Locale { get; set; }
        [JsonProperty("address1")]
        public string Address1 { get; set; }
        [JsonProperty("address2")]
        public string Address2 { get; set; }
        [JsonProperty("house_number")]
        public string HouseNumber { get; set; }
        [JsonProperty("zipcode")]
        public string ZipCode { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        [JsonProperty("country_code")]
        public string CountryCode { get; set; }
        /// <summary>
        /// A plain bool, so a missing cbio_trial field leaves it false.
        /// </summary>
        [JsonProperty("cbio_trial")]
        public bool CbioTrial { get; set; }

    }
}
