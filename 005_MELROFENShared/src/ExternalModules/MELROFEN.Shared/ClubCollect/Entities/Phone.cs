/*
 * Holds a phone number and its separate country code as plain strings.
 */
namespace MELROFEN.Shared.ClubCollect.Entities
{
    public class Phone
    {

        public string phone_number { get; set; }
        public string country_code { get; set; }

    }
}
