/*
 * Reads company rows from a SQL Server database with Dapper, opening a new connection on each call
 * from the connection string given at construction. Columns are renamed in SQL so that Dapper can
 * map them onto VastCompany properties by name.
 */
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using ELVIREN.MeldaZa.Core.Data;

namespace ELVIREN.MeldaZa.Data.Vast;

public class VastSqlRepository : IVastSqlRepository
{
    private readonly string connectionString;

    public VastSqlRepository(string connectionString)
    {
        this.connectionString = connectionString;
    }

    public VastCompany[] GetCompanies()
    {
        // The batch first checks that dbo.COMPANY exists as a user table ('U'). Only then does it
        // select, aliasing each upper-case column to the matching property name. When the table is
        // absent it only prints a message and produces no result set.
        var sql = @"IF OBJECT_ID('dbo.COMPANY', 'U') IS NOT NULL
BEGIN
    SELECT 
        COMPANY_NUMBER AS CompanyNumber,
        NAME AS Name,
        ADDRESS AS Address,
        CITY AS City,
        STATE AS State,
        ZIP_CODE AS ZipCode,
        SECURITY_CODE AS SecurityCode,
        AREA_CODE AS AreaCode,
        PHONE_NUMBER AS PhoneNumber,
        PHONE_NUMBER2 AS PhoneNumber2,
        DISTRICT AS District,
        AREA AS Area,
        RUN_DAYEND AS RunDayend,
        ADDRESS2 AS Address2,
        STATE_INSPECT_ID AS StateInspectId,
        STORE_TYPE AS StoreType,
        COMPANY_EMAIL_ADDRESS AS CompanyEmailAddress,
        COMPANY_SMTP_SERVER AS CompanySmtpServer,
        SECURITY_CODE2 AS SecurityCode2,
        SECURITY_CODE3 AS SecurityCode3,
        TAX_NUMBER AS TaxNumber,
        GST_NUMBER AS GstNumber,
        NON_SIG_NUMBER AS NonSigNumber,
        SMTP_USES_AUTHENTICATION AS SmtpUsesAuthentication,
        SMTP_LOGIN_NAME AS SmtpLoginName,
        SMTP_LOGIN_PWD AS SmtpLoginPwd,
        COMPANY_ALIAS AS CompanyAlias,
        XPLOR_SPLIT AS XplorSplit,
        ADMINISTRATOR_EMAIL AS AdministratorEmail,
        OPENWEBS_SELLERID AS OpenwebsSellerId,
        OW_SHOW_STOCKTYPE AS OwShowStocktype,
        RETREADER_ID AS RetreaderId,
        PLANT_ID AS PlantId,
        GY_VENDOR AS GyVendor,
        RETREAD_COMPANY_ID AS RetreadCompanyId,
        Conti_Account_Number AS ContiAccountNumber
    FROM dbo.COMPANY;
END
ELSE
BEGIN
    PRINT 'Table dbo.COMPANY does not exist.';
END;
";
        using var connection = new SqlConnection(connectionString);
        // Dapper opens the closed connection for the query, and the using declaration disposes it
        // when the method returns; ToArray materialises all rows before that happens.
        return connection.Query<VastCompany>(sql).ToArray();
    }
}
