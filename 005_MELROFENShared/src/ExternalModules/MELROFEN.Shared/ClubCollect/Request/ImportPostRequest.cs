/*
 * Request body for creating an import, serialized under the JSON names title and company_id.
 */
using Newtonsoft.Json;

namespace MELROFEN.Shared.ClubCollect.Request
{
    public class ImportPostRequest
    {
        [JsonProperty("title")]
        public string Title { get; set; }


        [JsonProperty("company_id")]
        public string CompanyId { get; set; }
    }
}
