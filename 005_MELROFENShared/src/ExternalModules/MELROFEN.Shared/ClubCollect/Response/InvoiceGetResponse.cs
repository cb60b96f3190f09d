/*
 * Holds an invoice as it is read back from the service. Its lowercase snake_case property names
 * are matched to JSON fields by name, without attributes. It reuses the Customer, InvoiceLine and
 * Ticket entities and adds an invoice number, retraction data and a reference.
 */
using MELROFEN.Shared.ClubCollect.Entities;
using System;

namespace MELROFEN.Shared.ClubCollect.Response
{
    public class InvoiceGetResponse
    {
        public string invoice_id { get; set; }

        public string import_id { get; set; }

        public string external_invoice_number { get; set; }

        public string invoice_number { get; set; }

        public string direct_debit_iban { get; set; }

        public string federation_membership_number { get; set; }

        public string club_membership_number { get; set; }

        public string locale { get; set; }

        public Customer customer { get; set; }

        /// <summary>
        /// These are arrays rather than lists, and each stays null when its JSON field is absent.
        /// </summary>
        public InvoiceLine[] invoice_lines { get; set; }

        public int amount_total_cents { get; set; }

        public Message[] messages { get; set; }

        public Ticket[] tickets { get; set; }

        /// <summary>
        /// Nullable, so this is null when the field is null or absent.
        /// </summary>
        public DateTime? retracted_at { get; set; }

        public string retraction_reason { get; set; }

        public bool show_retraction_reason_to_customer { get; set; }

        public string reference { get; set; }

    }
}
