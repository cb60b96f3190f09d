/*
 * Carries one ticket entry with its id, message text and sender, and a date that is kept as a
 * string rather than parsed.
 */
namespace MELROFEN.Shared.ClubCollect.Entities
{
    public class Ticket
    {

        public string ticket_id { get; set; }
        public string message { get; set; }
        public string sender { get; set; }
        public string date { get; set; }

    }
}
