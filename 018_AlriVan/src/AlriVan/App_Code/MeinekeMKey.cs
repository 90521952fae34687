/*
 * Reads records from the first sheet of a binary .xls workbook into a table of eleven fixed
 * columns plus BigID. Each candidate record uses two neighboring sheet rows. Name, email, phone,
 * last visit, visit count and net sales come from row i, and the address comes from Column1 of row
 * i+1. A record is kept only when all seven source cells are present, and each kept row gets the
 * configured account ID.
 */
using System.Data;
using System;
using System.IO;
using ExcelDataReader;
using FENSALIX.Framework;

namespace AlriVan.App_Code
{
    public static class MeinekeMKey
    {
        public static DataTable GetMeinekeMKeyData(string FilePath)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("FirstName");
            dt.Columns.Add("LastName");
            dt.Columns.Add("Email");
            dt.Columns.Add("Phone");
            dt.Columns.Add("LastVisit");
            dt.Columns.Add("Visits");
            dt.Columns.Add("NetSales");
            dt.Columns.Add("Address");
            dt.Columns.Add("City");
            dt.Columns.Add("State");
            dt.Columns.Add("Zip");
            dt.Columns.Add("BigID");

            DataRow dr = default(DataRow);

            DataTable tempDatatable;
            // Opening the file and reading the first sheet happen outside the try below, so a
            // missing file or a workbook with no sheets throws to the caller.
            using (FileStream fs = File.Open(FilePath, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader excelReader = ExcelReaderFactory.CreateBinaryReader(fs))
            {
                // AsDataSet without configuration names columns Column0, Column1 and so on, which
                // the lookups below depend on.
                var result = excelReader.AsDataSet();
                tempDatatable = result.Tables[0];
            }
            // A blank row is appended so that Rows[i + 1] exists when i is the last real row; the
            // Count - 2 bound then stops there. Example: 5 sheet rows become 6 and i runs from 0
            // to 4.
            DataRow temp = tempDatatable.NewRow();
            tempDatatable.Rows.Add(temp);

            int i = 0;
            try
            {
                for (i = 0; i <= tempDatatable.Rows.Count - 2; i++)
                {
                    dr = dt.NewRow();

                    if (tempDatatable.Rows[i]["Column0"] != DBNull.Value)
                    {
                        var arr = tempDatatable.Rows[i]["Column0"].ToString().Split(',');

                        // A name like "Smith,John" is split into two parts. Note that arr[0] goes
                        // to LastName and arr[1] to FirstName. Any other comma count keeps the
                        // whole text in FirstName.
                        if (arr.Length > 0 && arr.Length == 2)
                        {
                            dr["LastName"] = arr[0];
                            dr["FirstName"] = arr[1];
                        }
                        else
                        {
                            dr["FirstName"] = tempDatatable.Rows[i]["Column0"].ToString();
                        }
                    }

                    if (tempDatatable.Rows[i + 1]["Column1"] != DBNull.Value)
                    {

                        // Example: "a,Town, ST 12345" splits into three parts, so City gets
                        // "Town". Splitting " ST 12345" on spaces gives an empty first piece, so
                        // State is ST and Zip is 12345. Any other part count leaves these fields
                        // null, while Address always keeps the whole cell.
                        var arrCityStateZip = tempDatatable.Rows[i + 1]["Column1"].ToString().Split(',');
                        if (arrCityStateZip.Length > 0 && arrCityStateZip.Length == 3)
                        {
                            dr["City"] = arrCityStateZip[1];

                            var arrStateZip = arrCityStateZip[2].Split(' ');
                            if (arrStateZip.Length > 0 && arrStateZip.Length == 3)
                            {
                                dr["State"] = arrStateZip[1];
                                dr["Zip"] = arrStateZip[2];
                            }
                            else
                            {
                                dr["State"] = null;
                                dr["Zip"] = null;
                            }
                        }
                        else
                        {
                            dr["City"] = null;
                            dr["State"] = null;
                            dr["Zip"] = null;
                        }

                        dr["Address"] = tempDatatable.Rows[i + 1]["Column1"].ToString();
                    }

                    if (tempDatatable.Rows[i]["Column7"] != DBNull.Value)
                    {
                        dr["Email"] = tempDatatable.Rows[i]["Column7"].ToString();
                    }

                    if (tempDatatable.Rows[i]["Column10"] != DBNull.Value)
                    {
                        dr["Phone"] = tempDatatable.Rows[i]["Column10"].ToString();
                    }

                    if (tempDatatable.Rows[i]["Column12"] != DBNull.Value)
                    {
                        dr["LastVisit"] = tempDatatable.Rows[i]["Column12"].ToString();
                    }

                    if (tempDatatable.Rows[i]["Column15"] != DBNull.Value)
                    {
                        dr["Visits"] = tempDatatable.Rows[i]["Column15"].ToString();
                    }

                    if (tempDatatable.Rows[i]["Column17"] != DBNull.Value)
                    {
                        dr["NetSales"] = tempDatatable.Rows[i]["Column17"].ToString();
                    }

                    // A row missing any of the seven cells is dropped even though its values were
                    // parsed. For the last real row, Rows[i + 1] is the appended blank row, so
                    // that row is never kept.
                    if (tempDatatable.Rows[i]["Column0"] != DBNull.Value &&
                        tempDatatable.Rows[i + 1]["Column1"] != DBNull.Value &&
                        tempDatatable.Rows[i]["Column7"] != DBNull.Value &&
                        tempDatatable.Rows[i]["Column10"] != DBNull.Value &&
                        tempDatatable.Rows[i]["Column12"] != DBNull.Value &&
                        tempDatatable.Rows[i]["Column15"] != DBNull.Value &&
                        tempDatatable.Rows[i]["Column17"] != DBNull.Value)
                    {

                        dr["BigID"] = AlriVanSettings.Instance.AccountID;
                        dt.Rows.Add(dr);
                    }

                }

                return dt;
            }
            catch (Exception ex)
            {
                // A parse error is logged, as the other shop data sources log theirs, and an empty
                // table with no columns is returned, not a partial result.
                Common.ErrorLog("GetMeinekeMKeyData : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                dt = new DataTable();
                return dt;
            }
        }
    }
}
