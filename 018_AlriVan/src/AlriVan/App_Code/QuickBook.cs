/*
 * Pulls records through the qbXML request processor into ADO.NET tables and reshapes one table to
 * a requested column list. GenerateXML builds a bare query request, GenerateDataSetFromXML sends
 * it in its own connection and session and parses the reply with DataSet.ReadXml, and
 * DataReadFromQuickBook2010 runs a fixed series of such queries, copying chosen result tables into
 * the static dsQuickbook. GetQuickBookData refreshes that shared set, takes one table by name,
 * aligns its columns with the SELECT list and adds BigID. DataReadFromQuickBook2010 and
 * GetQuickBookData catch and log errors through Common.ErrorLog, so callers can get partial, empty
 * or null results instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlriVan.App_Code;
using ELVIREN.MeldaZa.Data;
using System.Xml;
using System.Runtime.InteropServices;
using Interop.QBXMLRP2;
using System.Xml.Serialization;


namespace AlriVan.App_Code
{
    class QuickBook
    {
        /// <summary>
        /// Queries run in a fixed order, and each expected result table replaces any table of the
        /// same name already in dsQuickbook. A table missing from a reply is skipped, so whatever
        /// an earlier run left under that name stays. An exception stops the remaining queries; it
        /// is logged and the set is returned holding the tables loaded so far.
        /// </summary>
        public static DataSet DataReadFromQuickBook2010()
        {
            DataSet dt = GenerateDataSetFromXML("InvoiceQueryRq");
            try
            {
                if (dt.Tables.Contains("InvoiceRet"))
                {
                    // Removing first avoids the DuplicateNameException that adding a second table
                    // of the same name would raise.
                    if (dsQuickbook.Tables.Contains("InvoiceRet"))
                    {
                        dsQuickbook.Tables.Remove("InvoiceRet");
                    }

                    // Copy is needed because a table still owned by the reply's DataSet cannot be
                    // added to another DataSet.
                    dsQuickbook.Tables.Add(dt.Tables["InvoiceRet"].Copy());
                }
                if (dt.Tables.Contains("CustomerRef"))
                {
                    if (dsQuickbook.Tables.Contains("CustomerRef"))
                    {
                        dsQuickbook.Tables.Remove("CustomerRef");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["CustomerRef"].Copy());
                }


                dt = GenerateDataSetFromXML("ItemQueryRq");
                if (dt.Tables.Contains("ItemServiceRet"))
                {
                    if (dsQuickbook.Tables.Contains("ItemServiceRet"))
                    {
                        dsQuickbook.Tables.Remove("ItemServiceRet");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["ItemServiceRet"].Copy());
                }
                if (dt.Tables.Contains("ParentRef"))
                {
                    if (dsQuickbook.Tables.Contains("ParentRef"))
                    {
                        dsQuickbook.Tables.Remove("ParentRef");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["ParentRef"].Copy());
                }
                if (dt.Tables.Contains("SalesAndPurchase"))
                {
                    if (dsQuickbook.Tables.Contains("SalesAndPurchase"))
                    {
                        dsQuickbook.Tables.Remove("SalesAndPurchase");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["SalesAndPurchase"].Copy());
                }

                dt = GenerateDataSetFromXML("CustomerQueryRq");
                if (dt.Tables.Contains("CustomerRet"))
                {
                    if (dsQuickbook.Tables.Contains("CustomerRet"))
                    {
                        dsQuickbook.Tables.Remove("CustomerRet");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["CustomerRet"].Copy());
                }

                // ReadXml names each inferred table after its element, so for some requests the
                // table kept is the wrapper ending in QueryRs rather than a record table ending in
                // Ret.
                dt = GenerateDataSetFromXML("AccountQueryRq");
                if (dt.Tables.Contains("AccountQueryRs"))
                {
                    if (dsQuickbook.Tables.Contains("AccountQueryRs"))
                    {
                        dsQuickbook.Tables.Remove("AccountQueryRs");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["AccountQueryRs"].Copy());
                }
                if (dt.Tables.Contains("AccountRet"))
                {
                    if (dsQuickbook.Tables.Contains("AccountRet"))
                    {
                        dsQuickbook.Tables.Remove("AccountRet");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["AccountRet"].Copy());
                }

                dt = GenerateDataSetFromXML("EmployeeQueryRq");
                if (dt.Tables.Contains("EmployeeAddress"))
                {
                    if (dsQuickbook.Tables.Contains("EmployeeAddress"))
                    {
                        dsQuickbook.Tables.Remove("EmployeeAddress");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["EmployeeAddress"].Copy());
                }
                if (dt.Tables.Contains("EmployeeRet"))
                {
                    if (dsQuickbook.Tables.Contains("EmployeeRet"))
                    {
                        dsQuickbook.Tables.Remove("EmployeeRet");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["EmployeeRet"].Copy());
                }

                dt = GenerateDataSetFromXML("CompanyQueryRq");
                if (dt.Tables.Contains("CompanyRet"))
                {
                    if (dsQuickbook.Tables.Contains("CompanyRet"))
                    {
                        dsQuickbook.Tables.Remove("CompanyRet");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["CompanyRet"].Copy());
                }

                dt = GenerateDataSetFromXML("ItemInventoryQueryRq");
                if (dt.Tables.Contains("ItemInventoryQueryRs"))
                {
                    if (dsQuickbook.Tables.Contains("ItemInventoryQueryRs"))
                    {
                        dsQuickbook.Tables.Remove("ItemInventoryQueryRs");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["ItemInventoryQueryRs"].Copy());
                }

                dt = GenerateDataSetFromXML("ItemNonInventoryQueryRq");
                if (dt.Tables.Contains("ItemNonInventoryQueryRs"))
                {
                    if (dsQuickbook.Tables.Contains("ItemNonInventoryQueryRs"))
                    {
                        dsQuickbook.Tables.Remove("ItemNonInventoryQueryRs");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["ItemNonInventoryQueryRs"].Copy());
                }

                dt = GenerateDataSetFromXML("ChargeQueryRq");
                if (dt.Tables.Contains("ItemRef"))
                {
                    if (dsQuickbook.Tables.Contains("ItemRef"))
                    {
                        dsQuickbook.Tables.Remove("ItemRef");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["ItemRef"].Copy());
                }

                dt = GenerateDataSetFromXML("VehicleMileageQueryRq");
                if (dt.Tables.Contains("VehicleMileageQueryRs"))
                {
                    if (dsQuickbook.Tables.Contains("VehicleMileageQueryRs"))
                    {
                        dsQuickbook.Tables.Remove("VehicleMileageQueryRs");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["VehicleMileageQueryRs"].Copy());
                }

                dt = GenerateDataSetFromXML("VehicleQueryRq");
                if (dt.Tables.Contains("VehicleQueryRs"))
                {
                    if (dsQuickbook.Tables.Contains("VehicleQueryRs"))
                    {
                        dsQuickbook.Tables.Remove("VehicleQueryRs");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["VehicleQueryRs"].Copy());
                }

                dt = GenerateDataSetFromXML("VendorQueryRq");
                if (dt.Tables.Contains("VendorRet"))
                {
                    if (dsQuickbook.Tables.Contains("VendorRet"))
                    {
                        dsQuickbook.Tables.Remove("VendorRet");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["VendorRet"].Copy());
                }

                dt = GenerateDataSetFromXML("VendorTypeQueryRq");
                if (dt.Tables.Contains("VendorTypeQueryRs"))
                {
                    if (dsQuickbook.Tables.Contains("VendorTypeQueryRs"))
                    {
                        dsQuickbook.Tables.Remove("VendorTypeQueryRs");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["VendorTypeQueryRs"].Copy());
                }

                // This still reads the VendorTypeQueryRq reply, since dt was not reassigned after
                // it.
                if (dt.Tables.Contains("VendorTypeRet"))
                {
                    if (dsQuickbook.Tables.Contains("VendorTypeRet"))
                    {
                        dsQuickbook.Tables.Remove("VendorTypeRet");
                    }

                    dsQuickbook.Tables.Add(dt.Tables["VendorTypeRet"].Copy());
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog(ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
            return dsQuickbook;
        }

        /// <summary>
        /// Each call opens its own connection and session, sends one request and parses the reply.
        /// A COM failure is logged and leaves response null; LoadXml then throws on null inside the
        /// second try, which logs it and returns an empty DataSet. Other exceptions from the first
        /// try are not caught here, though the finally block still runs.
        /// </summary>
        public static DataSet GenerateDataSetFromXML(String TableRequest)
        {
            String XML = GenerateXML(TableRequest);
            Interop.QBXMLRP2.RequestProcessor2 rp = null;
            String ticket = null;
            String response = null;

            try
            {
                rp = new Interop.QBXMLRP2.RequestProcessor2();
                // OpenConnection takes an application ID, passed empty here, and an application
                // name.
                rp.OpenConnection("", "IDN CustomerAdd C# sample");
                ticket = rp.BeginSession(AlriVanSettings.Instance.ConnectionString, QBFileMode.qbFileOpenDoNotCare);
                response = rp.ProcessRequest(ticket, XML);
            }
            catch (COMException ex)
            {
                Common.ErrorLog("GenerateDataSetFromXML : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
            finally
            {
                // The session is ended before the connection is closed, and only when BeginSession
                // returned a ticket; rp is null only if the constructor failed.
                if (ticket != null)
                    rp.EndSession(ticket);
                if (rp != null)
                    rp.CloseConnection();
            }

            DataSet ds = new DataSet();
            try
            {
                XmlDocument responseDocument = new XmlDocument();
                responseDocument.LoadXml(response);
                XmlNodeReader reader = new XmlNodeReader(responseDocument);
                // ReadXml infers the schema from the reply, turning repeated or nested elements
                // such as InvoiceRet and CustomerRef into separate related tables.
                ds.ReadXml(reader);
                return ds;
            }
            catch (Exception ex)
            {
                Common.ErrorLog(ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                return ds;
            }
        }

        /// <summary>
        /// Builds a request with a single query element and no filter elements. Example:
        /// "CustomerQueryRq" yields an XML declaration, a qbxml processing instruction with version
        /// 8.0, then QBXML containing QBXMLMsgsRq onError="stopOnError", which contains
        /// CustomerQueryRq requestID="1".
        /// </summary>
        public static String GenerateXML(String TableRequest)
        {
            XmlDocument XMLDocument = new XmlDocument();
            try
            {
                XMLDocument.AppendChild(XMLDocument.CreateXmlDeclaration("1.0", null, null));
                XMLDocument.AppendChild(XMLDocument.CreateProcessingInstruction("qbxml", "version=\"8.0\""));

                XmlElement qbXML = XMLDocument.CreateElement("QBXML");
                XMLDocument.AppendChild(qbXML);
                XmlElement qbXMLMsgsRq = XMLDocument.CreateElement("QBXMLMsgsRq");
                qbXML.AppendChild(qbXMLMsgsRq);
                qbXMLMsgsRq.SetAttribute("onError", "stopOnError");
                XmlElement TableRequestXML = XMLDocument.CreateElement(TableRequest);
                qbXMLMsgsRq.AppendChild(TableRequestXML);
                TableRequestXML.SetAttribute("requestID", "1");
                return XMLDocument.OuterXml;
            }
            catch (Exception ex)
            {
                // On failure the partly built document is still serialized and returned, so the
                // caller receives whatever was appended before the error.
                Common.ErrorLog(ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                return XMLDocument.OuterXml;
            }
        }

        /// <summary>
        /// Runs a full refresh on every call, then reshapes the table named DestinationTableName in
        /// place, so the returned table is the same object held in dsQuickbook. If that table is
        /// absent, the null reference fails on first use, the error is logged and null is returned.
        /// </summary>
        public static DataTable GetQuickBookData(string ConnectionString, string Query, string DestinationTableName)
        {
            DataTable DtQuickBook = new DataTable();
            try
            {
                dsQuickbook = DataReadFromQuickBook2010();
                DtQuickBook = dsQuickbook.Tables[DestinationTableName];
                // The column list is the text between SELECT and ,@BigID. Example: "SELECT
                // [RefNumber],[TxnDate] ,@BigID FROM InvoiceRet" gives " [RefNumber]" and
                // "[TxnDate] ". Without ,@BigID the computed length is negative, Substring throws,
                // and the error is logged.
                string[] columnsList = Query.Substring((Query.IndexOf("SELECT") + 6), (Query.IndexOf(",@BigID") - (Query.IndexOf("SELECT") + 6))).Split(',');
                for (int i = 0; i < columnsList.Length; i++)
                {
                    // Brackets and spaces are removed, so "[TxnDate] " becomes TxnDate, and a
                    // requested name the table lacks is added as a string column with no values,
                    // so every requested name exists.
                    string ColumnName = columnsList[i].Replace("SELECT", "").Replace("[", "").Replace("]", "").Trim();
                    if (!DtQuickBook.Columns.Contains(ColumnName))
                    {
                        DtQuickBook.Columns.Add(ColumnName);
                    }
                }

                // Names are gathered first and removed after the scan, because removing by index
                // inside the loop would shift later columns and skip some.
                List<string> removedColumns = new List<string>();
                for (int x = 0; x < DtQuickBook.Columns.Count; x++)
                {
                    bool findColumns = false;
                    for (int i = 0; i < columnsList.Length; i++)
                    {
                        string ColumnName = columnsList[i].Replace("[", "").Replace("]", "").Trim();
                        // Matching uses Contains, so a column is kept when any requested name is
                        // part of its name; requesting Name keeps both Name and FullName.
                        if (DtQuickBook.Columns[x].ColumnName.Contains(ColumnName))
                        {
                            findColumns = true;
                        }
                    }

                    if (!findColumns)
                    {
                        removedColumns.Add(DtQuickBook.Columns[x].ColumnName);
                    }
                }

                for (int i = 0; i < removedColumns.Count; i++)
                {
                    DtQuickBook.Columns.Remove(removedColumns[i]);
                }

                // Adding a column with a DefaultValue sets that value in rows already in the
                // table, so every row carries the trimmed account ID.
                DataColumn BigID_Column = new DataColumn("BigID",typeof(String));
                BigID_Column.DefaultValue = AlriVanSettings.Instance.AccountID.Trim();
                DtQuickBook.Columns.Add(BigID_Column);
                return DtQuickBook;
            }
            catch (Exception ex)
            {
                Common.ErrorLog(ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                return DtQuickBook;
            }
        }

        /// <summary>
        /// All calls share this set. Tables handed out by GetQuickBookData stay in it and keep the
        /// column changes made to them until a later reply brings a fresh copy under the same name.
        /// </summary>
        private static DataSet dsQuickbook = new DataSet();
    }
}
