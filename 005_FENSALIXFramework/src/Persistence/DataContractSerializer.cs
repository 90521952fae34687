namespace FENSALIX.Framework.Persistence
{
    /// <summary>
    /// implements the DataContractSerializer<T> as specified by WCF - in lieu of using the
    /// actual WCF implementation.
    /// </summary>
    public class DataContractSerializer<T>
    {
        /// <summary>
        /// deserialize an object
        /// </summary>
        public static T ReadObject(string objString)
        {
            // Both members only delegate to ObjectSerializeUtility, so the XML format is whatever
            // that class produces.
            return ObjectSerializeUtility.GetObject<T>(objString);
        }

        /// <summary>
        /// serialize an object
        /// </summary>
        public static string WriteObject(T graph)
        {
            return ObjectSerializeUtility.WriteObject<T>(graph);
        }
    }
}
