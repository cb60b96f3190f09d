/*
 * Holds the product name, registration number, version and license token as static read-only
 * strings for use elsewhere.
 */
namespace DRADETRA.Constants
{
    public static class ProductInfo
    {
        public static readonly string ProductName = "BRIRODOR Vereinsmeister";
        public static readonly string ProductRegisterNo = "YOUR_PRODUCT_REGISTRATION_NUMBER";
        public static readonly string ProductVersion = "6.80";
        public static readonly string LicenseToken = "YOUR_LICENSE_TOKEN";
    }
}
