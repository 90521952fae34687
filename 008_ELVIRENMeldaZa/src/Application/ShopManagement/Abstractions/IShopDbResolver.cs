namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    /// <summary>
    /// Resolves the IShopDataAccess implementation based on app name or DB type.
    /// </summary>
    public interface IShopDbResolver
    {
        /// <summary>
        /// Picks the data access from an application name string.
        /// </summary>
        IShopDataAccess Resolve(string appName);
        /// <summary>
        /// Picks the data access directly from the database type.
        /// </summary>
        IShopDataAccess Resolve(DatabaseType dbType);
    }
}
