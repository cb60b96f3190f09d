/*
 * Request body for posting one invoice into an existing import, which it points to by import_id.
 * Newtonsoft attributes map each PascalCase property to its snake_case JSON name, and the customer
 * and lines reuse the entity classes.
 */
using MELROFEN.Shared.ClubCollect.Entities;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MELROFEN.Shared.ClubCollect.Request
{
    public class InvoicePostRequest
    {
        [JsonProperty("import_id")]
        public string ImportId { get; set; }
        [JsonProperty("external_invoice_number")]
        public string ExternalInvoiceNumber { get; set; }

        [JsonProperty("direct_debit_iban")]
        public string IBAN { get; set; }

        [JsonProperty("federation_membership_number")]
        public string FederationMembershipNumber { get; set; }

        [JsonProperty("club_membership_number")]
        public string ClubMembershipNumber { get; set; }

        [JsonProperty("locale")]
        public string Locale { get; set; }

        [JsonProperty("customer")]
        public Customer Customer { get; set; }

        /// <summary>
        /// The class never computes this from InvoiceLines, so callers must set it themselves.
        /// </summary>
        [JsonProperty("amount_total_cents")]
        public int AmountTotalCents { get; set; }

        [JsonProperty("reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Starts as an empty list, so lines can be added at once; it is null only if a caller
        /// assigns null.
        /// </summary>
        [JsonProperty("invoice_lines")]
        public List<InvoiceLine> InvoiceLines { get; set; } = new List<InvoiceLine>();
    }
}
