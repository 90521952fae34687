/*
 * Field-name strings for a customer's contact details and vehicle; each value is spelled exactly
 * like its constant name.
 */
namespace ELVIREN.MeldaZa.Core.Constants
{
    public static class FieldNames
    {
        public const string FirstName    = "FirstName";
        public const string LastName     = "LastName";
        public const string Email        = "Email";
        public const string Phone        = "Phone";
        public const string Year         = "Year";
        public const string Make         = "Make";
        public const string Model        = "Model";
    }
}
