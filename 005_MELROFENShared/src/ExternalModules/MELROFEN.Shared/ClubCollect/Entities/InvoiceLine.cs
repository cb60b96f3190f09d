/*
 * Describes one invoice line: an id, a type, an integer amount in cents, a description, an
 * optional date and a payment method, with no JSON attributes.
 */
using System;

namespace MELROFEN.Shared.ClubCollect.Entities
{
    public class InvoiceLine
    {
        public string invoice_line_id { get; set; }

        public string type { get; set; }

        public int amount_cents { get; set; }

        public string description { get; set; }

        public DateTime? date { get; set; }

        public string payment_method { get; set; }
    }
}
