/*
 * Declares the public class ExtractmnagementSystemName with no members.
 */
namespace AlriVan
{
    public class ExtractmnagementSystemName
    {

    }
}
