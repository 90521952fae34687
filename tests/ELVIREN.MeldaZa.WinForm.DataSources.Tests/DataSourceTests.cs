/*
 * Reads customer records through ShopData.GetRecords for each kind of shop source: database files,
 * dBASE files, a converted file, XML, CSV and text exports, an XLS report, and a company file with
 * a SQLite vehicle file. Each test asks the shared server fixture for a folder for one source
 * kind, writes sample files into it, and points the shared static settings at them.
 * AssertCustomers then checks the same two customers, the BigID column and the exact column set.
 * Several tests also check the error log the fixture stores when a read drops a column or fails.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using AlriVan.App_Code;
using ELVIREN.MeldaZa.Core;
using NPOI.HSSF.UserModel;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.DataSources.Tests
{
    /// <summary>
    /// One shop system of each kind that runs here, read through ShopData as AutoSendRecords reads
    /// it: the requested columns of each record, with the account's BigID.
    /// </summary>
    [Collection("server")]
    public class DataSourceTests
    {
        private const string Customers = "SELECT [CUSTNO],[NAME],@BigID FROM CUSTOMER";
        private readonly ReplacementServer _server;

        public DataSourceTests(ReplacementServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Uses the table name as both names GetRecords takes, with the settings each test has just
        /// set.
        /// </summary>
        private static DataTable Read(string query, string table)
        {
            return ShopData.GetRecords(AlriVanSettings.Instance, query, table, table);
        }

        internal static void AssertCustomers(DataTable records, params string[] columns)
        {
            // Matching the suffix without regard to case finds NAME, Name and CUS:NAME alike.
            var name = records.Columns.Cast<DataColumn>().First(c => c.ColumnName.EndsWith("NAME", StringComparison.OrdinalIgnoreCase));
            // Values are trimmed because fixed-width sources such as the 20-wide dBASE fields pad
            // with spaces, and sorted so row order does not matter.
            Assert.Equal(new[] { "Ann Lee", "Bob Stone" }, records.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[name]).Trim()).OrderBy(x => x));
            Assert.All(records.Rows.Cast<DataRow>(), r => Assert.Equal("1001", r["BigID"]));
            // The column set must match exactly, ignoring case and order: for CUSTNO and NAME it
            // must be BIGID, CUSTNO and NAME, so an unrequested NOTES column would fail the test.
            Assert.Equal(columns.Concat(new[] { "BIGID" }).Select(c => c.ToUpperInvariant()).OrderBy(x => x), records.Columns.Cast<DataColumn>().Select(c => c.ColumnName.ToUpperInvariant()).OrderBy(x => x));
        }

        private static string SqliteCustomers(string file)
        {
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                // NOTES is stored but never requested, so its absence from the result shows the
                // read keeps only the asked-for columns.
                new SQLiteCommand("CREATE TABLE CUSTOMER (CUSTNO TEXT, NAME TEXT, NOTES TEXT); INSERT INTO CUSTOMER VALUES ('C1', 'Ann Lee', 'x'), ('C2', 'Bob Stone', 'y');", connection).ExecuteNonQuery();
            }
            return file;
        }

        [Fact]
        public void SqlAnywhere_reads_the_columns_that_exist_and_reports_a_missing_one()
        {
            var folder = _server.Prepare("TireMaster");
            // The database file travels in the DBF key of the connection string, beside user and
            // password keys.
            AlriVanSettings.Instance.ConnectionString = "DBF=" + SqliteCustomers(Path.Combine(folder, "tm.db")) + ";UID=dba;PWD=sql";

            // FAX is requested but missing, yet only CUSTNO and NAME come back: the read drops the
            // column instead of failing, and the next line finds it in the error log.
            AssertCustomers(Read("SELECT [CUSTNO],[NAME],[FAX],@BigID FROM CUSTOMER", "CUSTOMER"), "CUSTNO", "NAME");
            Assert.Contains(_server.Stored("errorLogInformation"), r => ReplacementServer.Field(r, "Message") == "No FAX column exist in CUSTOMER");
        }

        [Fact]
        public void Dbf_files_are_read_by_the_AutoTracker_reader()
        {
            var folder = _server.Prepare("AutoTracker");
            // Both the source connection string and the file path point at the folder that holds
            // the .DBF file.
            AlriVanSettings.Instance.SourceConnectionString = folder;
            AlriVanSettings.Instance.FilePath = folder;
            WriteDbf(Path.Combine(folder, "CUSTOMER.DBF"), new[] { "CUSTNO", "NAME", "NOTES" }, new[] { "C1", "Ann Lee", "x" }, new[] { "C2", "Bob Stone", "y" });

            AssertCustomers(Read(Customers, "CUSTOMER"), "CUSTNO", "NAME");
        }

        [Fact]
        public void Dbf_files_of_a_FoxPro_system_are_read_by_the_Dbf_reader()
        {
            var folder = _server.Prepare("Navex");
            AlriVanSettings.Instance.FilePath = folder;
            // File and table name are lower case here, unlike the other dBASE test.
            WriteDbf(Path.Combine(folder, "customer.dbf"), new[] { "CUSTNO", "NAME", "NOTES" }, new[] { "C1", "Ann Lee", "x" }, new[] { "C2", "Bob Stone", "y" });

            AssertCustomers(Read("SELECT [CUSTNO],[NAME],@BigID FROM customer", "customer"), "CUSTNO", "NAME");
        }

        [Fact]
        public void Tps_files_are_read_through_the_converter()
        {
            var folder = _server.Prepare("TPS");
            // The sample is tab-separated text whose headers carry a CUS: prefix, and those
            // prefixed names are what the query asks for.
            File.WriteAllText(Path.Combine(folder, "CUSTOMER.TPS"), "CUS:CUSTNO\tCUS:NAME\tCUS:NOTES\nC1\tAnn Lee\tx\nC2\tBob Stone\ty\n");
            AlriVanSettings.Instance.FilePath = folder;
            // FileUserName carries the converter's jar path, resolved from the fixture's base
            // folder.
            AlriVanSettings.Instance.FileUserName = Path.GetFullPath(Path.Combine(ReplacementServer.BaseDir, "../../../../stubs/TpsConverter/bin/tps-to-csv.jar"));
            // Java where the program looks for it (under Mono, relative to the working folder).
            var java = Path.Combine(folder, "Java", "jre1.8.0_181", "bin");
            Directory.CreateDirectory(java);
            // Links the system java binary under the name the program expects; WaitForExit makes
            // sure the link exists before the read starts.
            Process.Start("ln", "-s /usr/bin/java \"" + Path.Combine(java, "java.exe") + "\"").WaitForExit();
            var current = Environment.CurrentDirectory;
            // The working folder is restored in finally so later tests do not resolve paths from
            // this test's folder.
            Environment.CurrentDirectory = folder;
            try
            {
                AssertCustomers(Read("SELECT [CUS:CUSTNO],[CUS:NAME],@BigID FROM CUSTOMER", "CUSTOMER"), "CUS:CUSTNO", "CUS:NAME");
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        [Fact]
        public void Xml_export_is_read_and_trimmed_to_the_requested_columns()
        {
            var folder = _server.Prepare("CIS");
            AlriVanSettings.Instance.ConnectionString = Path.Combine(folder, "export.xml");
            // Each CUSTOMER element is one record and its child elements are the columns.
            File.WriteAllText(AlriVanSettings.Instance.ConnectionString, "<Export><CUSTOMER><CUSTNO>C1</CUSTNO><NAME>Ann Lee</NAME><NOTES>x</NOTES></CUSTOMER>"
                + "<CUSTOMER><CUSTNO>C2</CUSTNO><NAME>Bob Stone</NAME><NOTES>y</NOTES></CUSTOMER></Export>");

            // Unlike a database source, a requested column the file lacks comes back empty.
            AssertCustomers(Read("SELECT [CUSTNO],[NAME],[FAX],@BigID FROM CUSTOMER", "CUSTOMER"), "CUSTNO", "NAME", "FAX");
        }

        [Fact]
        public void Csv_export_is_read_whole()
        {
            var folder = _server.Prepare("ShopPro");
            AlriVanSettings.Instance.ConnectionString = Path.Combine(folder, "customers.csv");
            // The header is quoted while data fields mix quoted and unquoted values; the empty
            // query reads every column in the file.
            File.WriteAllText(AlriVanSettings.Instance.ConnectionString, "\"CUSTNO\",\"NAME\"\nC1,\"Ann Lee\"\nC2,Bob Stone\n");

            AssertCustomers(Read("", "customers"), "CUSTNO", "NAME");

            // A space after a comma, before a quoted header name.
            File.WriteAllText(AlriVanSettings.Instance.ConnectionString, "\"CUSTNO\", \"NAME\"\nC1,\"Ann Lee\"\nC2,Bob Stone\n");
            AssertCustomers(Read("", "customers"), "CUSTNO", "NAME");

            // A row short of fields fails the read: no records, not those before it, and the error logged.
            File.WriteAllText(AlriVanSettings.Instance.ConnectionString, "CUSTNO,NAME\nC1,Ann Lee\nC2\n");
            Assert.Equal(0, Read("", "customers").Rows.Count);
            Assert.Contains(_server.Stored("errorLog"), r => ReplacementServer.Field(r, "V_Body").StartsWith("CheckTableExistsShopPro : "));
        }

        [Fact]
        public void Gbms_customers_export_is_read_whole()
        {
            var folder = _server.Prepare("GBMS");
            // The customers and vehicles files are both set and written, though only the customer
            // table is checked.
            AlriVanSettings.Instance.FilePath = Path.Combine(folder, "customers.txt");
            AlriVanSettings.Instance.VehicelsPath = Path.Combine(folder, "vehicles.txt");
            File.WriteAllText(AlriVanSettings.Instance.FilePath, "CUSTNO,NAME\nC1,Ann Lee\nC2,Bob Stone\n");
            File.WriteAllText(AlriVanSettings.Instance.VehicelsPath, "VIN,MAKE\nV1,Honda\n");

            AssertCustomers(Read("", "Customers"), "CUSTNO", "NAME");
        }

        [Fact]
        public void FENSALIXOnine_csv_file_is_read_with_underscores_left_out_of_the_headers()
        {
            var folder = _server.Prepare("FENSALIXOnine");
            AlriVanSettings.Instance.FilePath = Path.Combine(folder, "export.csv");
            // The header says CUST_NO, but the expected column is CUSTNO.
            File.WriteAllText(AlriVanSettings.Instance.FilePath, "CUST_NO,NAME\nC1,Ann Lee\nC2,Bob Stone\n");

            AssertCustomers(Read("", "Customers"), "CUSTNO", "NAME");
        }

        [Fact]
        public void Xls_report_gives_one_record_per_customer_and_address_row_and_reports_one_it_cannot_read()
        {
            var folder = _server.Prepare("MeimekeCRM");
            // As the settings screen saves it: the folder and the file name.
            AlriVanSettings.Instance.FilePath = folder;
            // FilePathDBName holds only the file name, which is joined to the folder in FilePath.
            AlriVanSettings.Instance.FilePathDBName = "report.xls";
            var workbook = new HSSFWorkbook();
            var sheet = workbook.CreateSheet("Report");
            var rowNumber = 0;
            // Each customer takes two rows: one with the name as last-comma-first in column 0 and
            // values in columns 7, 10, 12, 15 and 17, then one with the address in cell 1; four
            // rows give two records.
            foreach (var customer in new[] { "Lee,Ann", "Stone,Bob" })
            {
                var row = sheet.CreateRow(rowNumber++);
                foreach (var (column, value) in new[] { (0, customer), (7, "a@example.com"), (10, "5551234567"), (12, "2024-05-01"), (15, "3"), (17, "120.50") })
                {
                    row.CreateCell(column).SetCellValue(value);
                }
                sheet.CreateRow(rowNumber++).CreateCell(1).SetCellValue("12 Main St,Springfield, IL 62704");
            }
            using (var file = File.Create(Path.Combine(folder, "report.xls")))
            {
                workbook.Write(file);
            }

            var records = Read("", "Customers");

            // The last name is the part before the comma in column 0, for example Lee from
            // "Lee,Ann".
            Assert.Equal(new[] { "Lee", "Stone" }, records.Rows.Cast<DataRow>().Select(r => (string)r["LastName"]));
            // The state comes from the address row that follows each customer row.
            Assert.All(records.Rows.Cast<DataRow>(), r => Assert.Equal("IL", r["State"]));
            Assert.All(records.Rows.Cast<DataRow>(), r => Assert.Equal("1001", r["BigID"]));

            // A report of the names column alone gives no records, and says why.
            workbook = new HSSFWorkbook();
            // One row with only the name cell: no address row and none of the other columns.
            workbook.CreateSheet("Report").CreateRow(0).CreateCell(0).SetCellValue("Lee,Ann");
            using (var file = File.Create(Path.Combine(folder, "report.xls")))
            {
                workbook.Write(file);
            }
            Assert.Equal(0, Read("", "Customers").Rows.Count);
            Assert.Contains(_server.Stored("errorLog"), r => ReplacementServer.Field(r, "V_Body").StartsWith("GetMeinekeMKeyData : "));
        }

        [Fact]
        public void QuickBooks_customers_are_read_from_the_company_file()
        {
            var folder = _server.Prepare("QuickBook");
            // WriteCompanyFile returns its path, which becomes the whole connection string.
            AlriVanSettings.Instance.ConnectionString = WriteCompanyFile(Path.Combine(folder, "shop.qbw"));

            // The table and column names are the company file's element names: CustomerRet, ListID
            // and Name.
            AssertCustomers(Read("SELECT [ListID],[Name],@BigID FROM CustomerRet", "CustomerRet"), "ListID", "Name");
        }

        [Fact]
        public void FENSALIXOne_adds_the_vdb3_vehicles_to_the_QuickBooks_tables()
        {
            var folder = _server.Prepare("FENSALIXOne");
            AlriVanSettings.Instance.ConnectionString = WriteCompanyFile(Path.Combine(folder, "shop.qbw"));
            // An empty tablesBefore makes stdveh3 the only table in the vehicle file.
            WriteVdb3(folder, "");

            // This reader takes a plain column list.
            AssertCustomers(Read("[VIN],[NAME]", "stdveh3"), "VIN", "NAME");
        }

        [Fact]
        public void FENSALIXOne_reads_a_company_file_without_invoices_and_a_vdb3_of_several_tables()
        {
            var folder = _server.Prepare("FENSALIXOne");
            AlriVanSettings.Instance.ConnectionString = WriteCompanyFile(Path.Combine(folder, "shop.qbw"), withInvoice: false);
            // A recall table is created ahead of stdveh3, and the company file has no invoice.
            WriteVdb3(folder, "CREATE TABLE recall (VIN TEXT); ");

            // This time the column list comes after SELECT with no FROM, and the same two columns
            // come back.
            AssertCustomers(Read("SELECT [VIN],[NAME]", "stdveh3"), "VIN", "NAME");
        }

        private static string WriteCompanyFile(string path, bool withInvoice = true)
        {
            // Two active customers, and when withInvoice is set, an invoice whose CustomerRef
            // points at the first customer's ListID.
            File.WriteAllText(path, "<QBCompanyFile NextID=\"3\"><CompanyRet><CompanyName>Shop</CompanyName></CompanyRet>"
                + "<CustomerRet><ListID>1-1</ListID><Name>Ann Lee</Name><IsActive>true</IsActive></CustomerRet>"
                + "<CustomerRet><ListID>2-1</ListID><Name>Bob Stone</Name><IsActive>true</IsActive></CustomerRet>"
                + (withInvoice ? "<InvoiceRet><TxnID>T-1</TxnID><RefNumber>1</RefNumber><CustomerRef><ListID>1-1</ListID></CustomerRef></InvoiceRet>" : "") + "</QBCompanyFile>");
            return path;
        }

        /// <summary>
        /// The FENSALIX One vehicle file: the tables that tablesBefore creates, then stdveh3 with two vehicles.
        /// </summary>
        private static void WriteVdb3(string folder, string tablesBefore)
        {
            // Besides writing the file, this sets the database name and the vehicle file path in
            // the shared settings.
            AlriVanSettings.Instance.DatabaseName = "FENSALIX One";
            AlriVanSettings.Instance.FilePathVdb3 = Path.Combine(folder, "recall.vdb3");
            using (var connection = new SQLiteConnection("Data Source=" + AlriVanSettings.Instance.FilePathVdb3))
            {
                connection.Open();
                // tablesBefore is put in front of the same batch, so its tables exist before
                // stdveh3 is created.
                new SQLiteCommand(tablesBefore + "CREATE TABLE stdveh3 (VIN TEXT, NAME TEXT); INSERT INTO stdveh3 VALUES ('V1', 'Ann Lee'), ('V2', 'Bob Stone');", connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A dBASE III table of character columns, 20 wide.
        /// </summary>
        private static void WriteDbf(string path, string[] columns, params string[][] rows)
        {
            // Every integer below goes out as little-endian binary, and text as single ASCII
            // bytes.
            using (var writer = new BinaryWriter(File.Create(path), Encoding.ASCII))
            {
                writer.Write(new byte[] { 3, 124, 1, 1 });
                // The record count is written as a 4-byte int.
                writer.Write(rows.Length);
                // Header length: a 32-byte file header, 32 bytes per column descriptor, and one
                // end byte; for three columns this gives 32 + 96 + 1 = 129.
                writer.Write((short)(32 + 32 * columns.Length + 1));
                // Record length: one leading byte plus 20 per column; for three columns this gives
                // 61.
                writer.Write((short)(1 + 20 * columns.Length));
                // These 20 zero bytes bring the file header to 32 bytes: 4 + 4 + 2 + 2 + 20.
                writer.Write(new byte[20]);
                foreach (var column in columns)
                {
                    // The name is padded with zero bytes to 11, so a name must be at most 11
                    // characters to keep the descriptor at 32 bytes.
                    writer.Write(Encoding.ASCII.GetBytes(column.PadRight(11, '\0')));
                    writer.Write((byte)'C');
                    writer.Write(new byte[4]);
                    writer.Write((byte)20);
                    // The descriptor totals 11 + 1 + 4 + 1 + 15 = 32 bytes, matching the 32 per
                    // column in the header length.
                    writer.Write(new byte[15]);
                }
                // This single byte after the descriptors is the + 1 in the header length.
                writer.Write((byte)0x0D);
                foreach (var row in rows)
                {
                    // The leading byte of each record is the 1 in the record length.
                    writer.Write((byte)' ');
                    // Each value is padded to 20, so a value must be at most 20 characters to keep
                    // records aligned.
                    writer.Write(Encoding.ASCII.GetBytes(string.Concat(row.Select(v => v.PadRight(20)))));
                }
                // One closing byte follows the last record.
                writer.Write((byte)0x1A);
            }
        }
    }
}
