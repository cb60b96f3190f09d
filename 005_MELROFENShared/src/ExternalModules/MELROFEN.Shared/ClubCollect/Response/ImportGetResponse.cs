/*
 * Maps an import read from JSON: its id, title and transmission state, plus prepaid and settled
 * totals in cents, each with its currency, and the ids of its invoices.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace MELROFEN.Shared.ClubCollect.Response
{
    public class ImportGetResponse
    {
        [JsonProperty("import_id")]
        public string ImportId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("transmitted")]
        public bool Transmitted { get; set; }

        /// <summary>
        /// Nullable, so a null or absent timestamp gives null rather than DateTime.MinValue.
        /// </summary>
        [JsonProperty("transmitted_at")]
        public DateTime? TransmittedAt { get; set; }

        [JsonProperty("prepaid_amount_cents")]
        public int PrepaidAmountCents { get; set; }

        [JsonProperty("prepaid_amount_currency")]
        public string PrepaidAmountCurrency { get; set; }


        [JsonProperty("settled_amount_cents")]
        public int SettledAmountCents { get; set; }
        [JsonProperty("settled_amount_currency")]
        public string SettledAmountCurrency { get; set; }

        /// <summary>
        /// The key includes the brackets, so only a field named exactly invoice_ids[] fills this
        /// list; otherwise it stays null.
        /// </summary>
        [JsonProperty("invoice_ids[]")]
        public List<string> InvoiceIds { get; set; }
    }
}
