/*
 * Reports a connection check's result as a bool, with error text returned through the out
 * parameter.
 */
namespace AlriVan.ConnectionTest
{
    public interface IConnectionTest
    {
        bool TryCheckConnection(out string error);
    }
}
