/*
 * Holds a postal address as five settable string properties, each null until assigned.
 */
namespace MELROFEN.Shared.ClubCollect.Entities
{
    public class Address
    {
        public string street { get; set; }
        public string house_number { get; set; }
        public string zip_code { get; set; }
        public string city { get; set; }
        public string country_code { get; set; }
    }
}
