/*
 * Gathers customer, company, vendor and invoice data plus a vehicle table into one DataSet, then
 * returns one named table trimmed to the requested columns with a BigID column added.
 * GetFENSALIXOneData rebuilds the static dsQuickBook on every call from DataReadFromFENSALIXOne
 * and DataReadFromVdb3. The three entity lists come from ConnectionContext queries; GenerateXML
 * makes their request XML, and ToDataTable flattens the results. Invoices come from a QBXML
 * request-processor session in GenerateDataSetFromXMLForFENSALIXOne. Tables with no rows are left
 * out, so the requested table may be absent.
 */
using ELVIREN.MeldaZa.Data;
using FENSALIX.Adapters.QuickBooks;
using Interop.QBXMLRP2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using VistaDB;
using VistaDB.Provider;


namespace AlriVan.App_Code
{
    /// <summary>
    /// Builds one DataSet from FENSALIX One customers, companies, vendors, invoices and the vdb3 vehicle
    /// table. It trims it to the requested columns and adds BigID.
    /// </summary>
    class FENSALIXOne
    {
        /// <summary>
        /// Replaced on every GetFENSALIXOneData call.
        /// </summary>
        static DataSet dsQuickBook = new DataSet();
        public static DataTable GetFENSALIXOneData(string ConnectionString, string Query, string DestinationTableName)
        {
            DataTable DataTable_ImportOrExport = new DataTable();
            dsQuickBook = DataReadFromFENSALIXOne();


            DataTable DataTable_Vdb3 = new DataTable();
            DataTable_Vdb3 = DataReadFromVdb3();
            // The vehicle table joins the set only when it has rows.
            if(DataTable_Vdb3.Rows.Count>0)
            {
                dsQuickBook.Tables.Add(DataTable_Vdb3);
            }
            // Entity tables are named after their result class, and the invoice table is
            // InvoiceRet. A name with no matching table, including a table skipped for having no
            // rows, gives null, and the column code below then throws.
            DataTable_ImportOrExport = dsQuickBook.Tables[DestinationTableName];

            // No piece is dropped here: every comma-separated piece, the last one included, is
            // treated as a requested column name.
            string[] columnslist = Query.Split(',');
            for (int i = 0; i < columnslist.Length; i++)
            {
                string columnname = columnslist[i].Replace("SELECT", "").Replace("[", "").Replace("]", "").Trim();
                // Requested names that the table lacks are added as string columns with no values.
                if (!DataTable_ImportOrExport.Columns.Contains(columnname))
                {
                    DataTable_ImportOrExport.Columns.Add(columnname);
                }
            }
            List<string> removecolumns = new List<string>();
            for (int i = 0; i < DataTable_ImportOrExport.Columns.Count; i++)
            {
                bool check = false;
                for (int j = 0; j < columnslist.Length; j++)
                {
                    string columnname = columnslist[j].Replace("SELECT", "").Replace("[", "").Replace("]", "").Trim();
                    // Substring matching: a column is kept when its name contains any requested
                    // name, so requesting Name also keeps CompanyName.
                    if (DataTable_ImportOrExport.Columns[i].ColumnName.Contains(columnname))
                    {
                        check = true;
                    }
                }
                if (!check)
                {
                    removecolumns.Add(DataTable_ImportOrExport.Columns[i].ColumnName);
                }
            }
            // Columns are removed after the scan because removing them inside it would shift the
            // column indexes.
            for (int i = 0; i < removecolumns.Count; i++)
            {
                DataTable_ImportOrExport.Columns.Remove(removecolumns[i]);
            }
            // Existing rows receive the trimmed account ID as BigID through the column's default
            // value.
            DataColumn newcolumn = new DataColumn("BigID", typeof(System.String));
            newcolumn.DefaultValue = AlriVanSettings.Instance.AccountID.Trim();
            DataTable_ImportOrExport.Columns.Add(newcolumn);
            return DataTable_ImportOrExport;
        }

        public static DataTable DataReadFromVdb3()
        {
            DataTable DataSetFromVdb3 = new DataTable();
            try
            {
                // The context is built from the connection settings for the FilePathVdb3 file and
                // is disposed when the using block ends.
                using (ConnectionContextVdb3 context = DBConnectionContextFactory<VistaDBConnectionContextFactory, VistaDBDatabase>.Create(RecallDatabaseManager.Instance.ConnectionStringSettings(AlriVanSettings.Instance.FilePathVdb3)))
                {
                    string sql1 = "SELECT * from [database schema] WHERE typeid = 1";
                    using (ITextCommand command = TextCommandFactory.Create(context, sql1))
                    {
                        DataTable dt = command.ExecuteDataTable();
                        if (dt != null)
                        {
                            // Only the first schema row with typeid 1 is used, because the loop
                            // breaks after one pass; that pass loads all rows of stdveh3. No
                            // schema rows, or a null result, leaves the returned table empty.
                            foreach (DataRow dr in dt.Select())
                            {
                                // Quotes in objectId are doubled before it is embedded as a string
                                // literal.
                                string sql2 = "SELECT name from [database schema] WHERE typeid = 3 and foreignReference = '" + Convert.ToString(dr["objectId"]).Replace("'", "''") + "'";
                                using (ITextCommand command1 = TextCommandFactory.Create(context, sql2))
                                {
                                    DataTable dt1 = command1.ExecuteDataTable();
                                    string sql3 = "SELECT * from stdveh3";
                                    using (ITextCommand command2 = TextCommandFactory.Create(context, sql3))
                                    {

                                        // DataTable.Load takes both its schema and its rows from
                                        // the reader.
                                        IDataReader reader = command2.ExecuteReader();
                                        DataSetFromVdb3.Load(reader);
                                    }
                                }
                                break;
                            }

                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Serilog.Log.Error(ex, "Failed to check column exists");
                if (Common.CheckInternetConnectionExistOrNot())
                    Common.ErrorLog("DataReadFromVdb3 : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                // The error is logged and then rethrown, so GetFENSALIXOneData fails too.
                throw;
            }
            return DataSetFromVdb3;
        }

        /// <summary>
        /// Customer, company and vendor queries go through the FENSALIX adapter; invoices go through the
        /// QBXML request processor. Result tables with no rows are left out.
        /// </summary>
        public static DataSet DataReadFromFENSALIXOne()
        {
            // Built from the ConnectionString and DatabaseName settings and shared by the three
            // entity queries below.
            ConnectionContext connection = new ConnectionContext(AlriVanSettings.Instance.ConnectionString, AlriVanSettings.Instance.DatabaseName);
            string xmlData = string.Empty;
            DataTable dt = new DataTable();
            DataSet dsFENSALIXOne = new DataSet();

            xmlData = GenerateXML("CustomerQueryRq");
            QuickBooksCustomer qb = new QuickBooksCustomer();
            qb.FromQBXml(xmlData, Convert.ToDecimal(2.0));  //version
                                                            // Create an instance of the customer query request class and convert the QBXml to it.
            CustomerQueryRequest request = new CustomerQueryRequest();
            request.FromQBXml(xmlData, Convert.ToDecimal(2.0));  //version
                                                                 // Execute the query against the FENSALIX One database and get the results.
            List<QuickBooksCustomer> list = connection.ExecuteQuery<QuickBooksCustomer, CustomerQueryRequest>(request).List;
            dt = new DataTable();
            dt = (ToDataTable(list));
            // A result with no rows is not added, so the customer table is missing from the set
            // when there are no customers.
            if (dt.Rows.Count > 0)
            {
                dsFENSALIXOne.Tables.Add(dt);
            }
            xmlData = GenerateXML("CompanyQueryRq");
            CompanyQueryRequest requestForCompany = new CompanyQueryRequest();
            requestForCompany.FromQBXml(xmlData, Convert.ToDecimal(2.0));  //version
            List<QuickBooksCompany> companyList = connection.ExecuteQuery<QuickBooksCompany, CompanyQueryRequest>(requestForCompany).List;
            dt = new DataTable();
            dt = (ToDataTable(companyList));
            if (dt.Rows.Count > 0)
            {
                dsFENSALIXOne.Tables.Add(dt);
            }
            xmlData = GenerateXML("VendorRq");
            VendorQueryRequest requestVendor = new VendorQueryRequest();
            requestVendor.FromQBXml(xmlData, Convert.ToDecimal(2.0));  //version
            List<QuickBooksVendor> vendorList = connection.ExecuteQuery<QuickBooksVendor, VendorQueryRequest>(requestVendor).List;
            dt = new DataTable();
            dt = (ToDataTable(vendorList));
            if (dt.Rows.Count > 0)
            {
                dsFENSALIXOne.Tables.Add(dt);
            }
            DataSet dataset = new DataSet();
            // Invoices take a separate path through the COM request processor; if a COM failure
            // occurs, this yields an empty DataSet and no invoice table.
            dataset = GenerateDataSetFromXMLForFENSALIXOne("InvoiceQueryRq");
            // Copy is needed because a DataTable can belong to only one DataSet. If the response
            // has no InvoiceRet table, nothing is added.
            if (dataset.Tables.Contains("InvoiceRet"))
            {
                dsFENSALIXOne.Tables.Add(dataset.Tables["InvoiceRet"].Copy());
            }
            return dsFENSALIXOne;
        }
        /// <summary>
        /// Example: "VendorRq" produces &lt;?xml version="1.0"?&gt;&lt;?qbxml
        /// version="8.0"?&gt;&lt;QBXML&gt;&lt;QBXMLMsgsRq onError="stopOnError"&gt;&lt;VendorRq
        /// requestID="1" /&gt;&lt;/QBXMLMsgsRq&gt;&lt;/QBXML&gt;, a single request with no filters.
        /// </summary>
        public static string GenerateXML(string TableRequest)
        {
            XmlDocument xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", null, null));
            xml.AppendChild(xml.CreateProcessingInstruction("qbxml", "version=\"8.0\""));
            XmlElement qbXML = xml.CreateElement("QBXML");
            xml.AppendChild(qbXML);
            XmlElement qbXMLMsgsRq = xml.CreateElement("QBXMLMsgsRq");
            qbXML.AppendChild(qbXMLMsgsRq);
            qbXMLMsgsRq.SetAttribute("onError", "stopOnError");
            XmlElement CustomerQueryRq = xml.CreateElement(TableRequest);
            qbXMLMsgsRq.AppendChild(CustomerQueryRq);
            CustomerQueryRq.SetAttribute("requestID", "1");
            return xml.OuterXml;
        }
        public static DataTable ToDataTable<T>(List<T> items)
        {
            // The table is named after T's class name, which is how GetFENSALIXOneData finds it
            // later.
            DataTable dataTable = new DataTable(typeof(T).Name);

            //Get all the properties
            System.Reflection.PropertyInfo[] Props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            foreach (System.Reflection.PropertyInfo prop in Props)
            {
                // Columns.Add with only a name creates a string column, one for each public
                // instance property.
                dataTable.Columns.Add(prop.Name);
            }
            foreach (T item in items)
            {
                // Values are read in the same Props order used for the columns, so each value
                // lands under its own property's column.
                var values = new object[Props.Length];
                for (int i = 0; i < Props.Length; i++)
                {
                    //inserting property values to datatable rows
                    values[i] = Props[i].GetValue(item, null);
                }
                dataTable.Rows.Add(values);
            }
            return dataTable;
        }
        /// <summary>
        /// Builds the request with GenerateXML, sends it through one request-processor session and
        /// parses the response XML into a DataSet with inferred tables.
        /// </summary>
        public static DataSet GenerateDataSetFromXMLForFENSALIXOne(string TableRequest)
        {
            string xmlIn = GenerateXML(TableRequest);
            RequestProcessor2 rp = null;
            string ticket = null;
            string response = null;
            try
            {
                rp = new RequestProcessor2();

                // Opens the processor connection with an empty application ID and a fixed
                // application name.
                rp.OpenConnection("", "IDN CustomerAdd C# sample");

                // The ConnectionString setting serves as the company file to open, with no
                // particular file mode required.
                ticket = rp.BeginSession(AlriVanSettings.Instance.ConnectionString, QBFileMode.qbFileOpenDoNotCare);

                response = rp.ProcessRequest(ticket, xmlIn);
            }
            catch (COMException ex)
            {
                Serilog.Log.Error(ex, "Failed to generate data set from xml");
                if (Common.CheckInternetConnectionExistOrNot())
                    Common.ErrorLog("GenerateDataSetFromXMLForFENSALIXOne : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                return new DataSet();
            }
            finally
            {
                // The session ends before the connection closes, and each step runs only if its
                // matching open step was reached.
                if (ticket != null) rp.EndSession(ticket);
                if (rp != null) rp.CloseConnection();
            }

            // Reached only after a successful request; XML parse errors here are not caught.
            XmlDocument xmlOut = new XmlDocument();
            xmlOut.LoadXml(response);
            XmlNodeReader reader = new XmlNodeReader(xmlOut);
            DataSet dataset = new DataSet();
            dataset.ReadXml(reader);
            return dataset;

        }
    }
}
