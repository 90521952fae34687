using System.Linq;

namespace ELVIREN.MeldaZa.SimpleDB
{
    /// <summary>
    /// The customer and vehicle a new estimate starts from (the portal order shown on the
    /// matching screen), handed to FormBeginEstimate.
    /// </summary>
    public class SelectInsertEstimateModel
    {
        public string AppFirstName { get; set; }
        public string AppLastName { get; set; }
        public string Appyear { get; set; }
        public string email1 { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string phone1 { get; set; }

        /// <summary>The digits of a value, as the database's udf_GetNumeric keeps them.</summary>
        public static string GetNumeric(string value)
        {
            return new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
        }
    }
}
