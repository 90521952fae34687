/*
 * Lists the kinds of data source a shop reader can target. Unknown comes first, so the default
 * value 0 maps to it.
 */
namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    public enum DatabaseType
    {
        Unknown,
        MSSQL,
        MDB,
        VDB3,
        FoxPro,
        QuickBooks,
        Navex,
        Vast,
        TakeCharge,
        Firebird,
        MongoDB,
        Sybase,
        Advantage,
        OleDb,
        ODBC,
        FileExtract
    }
}
