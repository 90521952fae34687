namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class contains utilities for the Pathways person objects.
    /// </summary>
    public static class PathwaysContactUtility
    {
        /// <summary>
        /// Will return the full name for the PathwaysPersonName
        /// </summary>
        /// <param name="pathwaysPersonName"></param>
        /// <returns>is never null</returns>
        public static string GetFullName(PathwaysPersonName pathwaysPersonName)
        {
            // A null name yields an empty string so callers never receive null.
            if (pathwaysPersonName == null)
            {
                return string.Empty;
            }
            return GetFullName(pathwaysPersonName.FirstName, pathwaysPersonName.LastName);
        }

        /// <summary>
        /// Will return the display name for the PathwaysPersonName
        /// </summary>
        /// <param name="pathwaysPersonName"></param>
        /// <returns>is never null</returns>
        public static string GetDisplayName(PathwaysPersonName pathwaysPersonName)
        {
            if (pathwaysPersonName == null)
            {
                return string.Empty;
            }
            // No separate display name exists here, so null is passed and the display name is
            // built from first and last names.
            return GetDisplayName(null, pathwaysPersonName.FirstName, pathwaysPersonName.LastName);
        }

        /// <summary>
        /// Will check the paramaters and determine the best display name to display.
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="firstName"></param>
        /// <param name="lastName"></param>
        /// <returns>is never null</returns>
        public static string GetDisplayName(string displayName, string firstName, string lastName)
        {
            // we don't have a middle name for PathwaysPersonName
            return ContactUtility.GetDisplayName(true, null, displayName, firstName, null, lastName);
        }

        /// <summary>
        /// Will determine the best full name to display.
        /// </summary>
        /// <param name="firstName"></param>
        /// <param name="lastName"></param>
        /// <returns>is never null</returns>
        public static string GetFullName(string firstName, string lastName)
        {
            // we don't have a middle name for PathwaysPersonName
            return ContactUtility.GetFullName(firstName, null, lastName);
        }
    }
}
