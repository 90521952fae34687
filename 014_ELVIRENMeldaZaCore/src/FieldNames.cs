/*
 * Gives shared column-name strings for reading DataRow fields: customer name and contact details,
 * plus vehicle year, make and model, so every caller spells them alike.
 */
namespace ELVIREN.MeldaZa.Core
{
    /// <summary>
    /// Constant strings for common DataRow names
    /// </summary>
    public static class FieldNames
    {
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
        public const string Email = "Email";
        public const string Phone = "Phone";
        public const string Year = "Year";
        public const string Make = "Make";
        public const string Model = "Model";
    }
}
