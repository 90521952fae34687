/*
 * Loads a comma-separated text file into the static dtShopPro and stamps it with the account ID.
 * GetShopProData calls CheckTableExistsShopPro, which rebuilds the table from the file. It uses
 * the first non-blank line as column names and every later non-blank line as a row of string
 * values. GetShopProData then adds BigID and returns that same static table.
 */
using System;
using System.Data;
using ELVIREN.MeldaZa.Data;
using System.IO;

namespace AlriVan.App_Code
{
    public class ShopPro
    {
        /// <summary>
        /// The BigID account column is added only when the file parsed and produced at least one
        /// data row. Otherwise the returned table has no BigID column, and a file that failed to
        /// parse gives an empty table, not the rows read before the failure.
        /// </summary>
        public static DataTable GetShopProData(String ConnectionString)
        {
            if ((CheckTableExistsShopPro(ConnectionString)) && dtShopPro != null && dtShopPro.Rows.Count > 0) 
            {
                if (dtShopPro != null && dtShopPro.Rows.Count > 0)
                {
                    DataColumn BigID_Column = new DataColumn("BigID", typeof(String));
                    BigID_Column.DefaultValue = AlriVanSettings.Instance.AccountID.Trim();
                    dtShopPro.Columns.Add(BigID_Column);
                }
            }
            return dtShopPro;
        }


        /// <summary>
        /// Each line is trimmed and split on every comma, then quotes and spaces are trimmed from
        /// each field. A row with fewer fields than the header throws on the missing index; the
        /// error is logged, the table is reset to empty and false is returned. Fields past the
        /// header count are ignored.
        /// </summary>
        public static bool CheckTableExistsShopPro(String path)
        {
            try
            {
                dtShopPro = new DataTable();
                StreamReader sr = new StreamReader(path);
                int iscolume = 0;
                string[] columns = null;
                string[] columnValue = null;
                while (!sr.EndOfStream)
                {
                    String Line = sr.ReadLine().Trim();
                    if (Line.Length > 0)
                    {
                        columnValue = Line.Split(',');
                        if (iscolume == 0)
                        {
                            iscolume = 1;
                            columns = columnValue;
                            foreach (String column in columns)
                            {
                                // Names lose all spaces and outer quotes, e.g. a quoted "Part No"
                                // becomes PartNo. A repeated name makes Add throw, which is caught
                                // like any other failure.
                                DataColumn dc = new DataColumn(column.Replace(" ", String.Empty).Trim('"').Trim(), typeof(String)) { DefaultValue = String.Empty };
                                dtShopPro.Columns.Add(dc);
                            }
                        }
                        else
                        {
                            DataRow dataRow = dtShopPro.NewRow();

                            for (int i = 0; i < columns.Length; i++)
                            {
                                string columnName = columns[i].Replace(" ", string.Empty).Trim('"').Trim();
                                dataRow[columnName] = (columnValue[i] == null) ? string.Empty : columnValue[i].ToString().Trim('"').Trim();
                            }
                            dtShopPro.Rows.Add(dataRow);
                        }
                    }
                }
                sr.Close();
                sr.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                Common.ErrorLog("CheckTableExistsShopPro : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                dtShopPro = new DataTable();
                return false;
            }
        }




        /// <summary>
        /// Each load assigns a new table, so a table returned earlier is not changed by later
        /// loads.
        /// </summary>
        private static DataTable dtShopPro = new DataTable();
    }
}
