/*
 * Reads a MongoDB collection into a DataTable. The collection is named by TableName, in the
 * database from the SourceDBName setting. It is read with no filter and limited to the fields in
 * the query's SELECT list. Each document is turned into JSON, parsed into a one-row DataTable and
 * merged into one result, whose columns grow to cover every field seen. Any exception yields null
 * rather than an empty table.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Core.Connections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlriVan.App_Code
{
    internal class YesMongo
    {

        public static System.Data.DataTable GetMongoDBData(string conectionstring, string Query, string TableName)
        {
            MongoClient MongoDBClient;
            var isFirst = false;
            DataTable dt = new DataTable();
            try
            {
                // Creates context
                MongoDBClient = new MongoClient(conectionstring);

                var db = MongoDBClient.GetDatabase(Convert.ToString(AlriVanSettings.Instance.SourceDBName));
                var col = db.GetCollection<BsonDocument>(TableName);

                // Filter - what to retreive
                var filter = new BsonDocument();
                var project = new FindOptions<BsonDocument, BsonDocument>();
                // Projection - which fields to retrieve
                var projection = new BsonDocument();
                if (!String.IsNullOrEmpty(Query))
                {

                    int fieldOrder = 1;
                    // The field list is the text between SELECT and ,@BigID, as in the TPS export.
                    // An empty Query leaves the projection empty, so whole documents come back.
                    Query = Query.Substring((Query.IndexOf("SELECT") + 6), (Query.IndexOf(",@BigID") - (Query.IndexOf("SELECT") + 6)));
                    List<string> colQus = Query.Replace("[", "").Replace("]", "").Replace(" ", "").Split(',').ToList();
                    foreach (var colfield in colQus)
                    {
                        // Fields get 1, 2, 3 and so on; any non-zero value marks a field for
                        // inclusion.
                        projection.Add(colfield.Replace(" ", ""), fieldOrder++);
                    }
                }

                project.Projection = projection;
                List<BsonDocument> blogDocuments = col.Find(filter, null).Project(projection).ToList();

                isFirst = true;

                blogDocuments.ForEach(document =>
                {
                    // Every ObjectId(...) and ISODate(...) wrapper is unwrapped, so the JSON text can be
                    // parsed by JArray.
                    var s = System.Text.RegularExpressions.Regex.Replace(document.ToJson(), @"(?:ObjectId|ISODate)\(([^\)]*)\)", "$1");
                    // Wrapping one document in brackets makes a one-element array, which Json.NET
                    // turns into a one-row DataTable.
                    s = "[" + s + "]";
                    JArray array = JArray.Parse(s);

                    // _id properties are dropped at every depth, not just the top level.
                    array.Descendants().OfType<JProperty>().Where(p => p.Name == "_id").ToList().ForEach(att => att.Remove());
                    //convert back to your object
                    s = array.ToString();
                    DataTable dt1 = (DataTable)(JsonConvert.DeserializeObject(s, typeof(DataTable)));
                    string[] result = dt1.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();

                    if (isFirst==true)
                    {
                        // The first document fixes the schema. Columns matching its top-level
                        // field names are retyped as string while the table is still empty.
                        dt = dt1.Clone();
                        foreach (var value in document.Elements)
                        {
                            for (int index = 0; index < dt.Columns.Count; index++)
                            {
                                if (value.Name.ToString() == dt.Columns[index].ToString())
                                {
                                    dt.Columns[index].DataType = typeof(string);
                                }

                            }
                        }
                            
                        isFirst = false;
                    }
                    else
                    {
                        var existingColumns = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                        // Fields not seen before are added as string columns; rows already
                        // imported leave them null.
                        foreach (var column in result.Except(existingColumns).ToList())
                        {
                            dt.Columns.Add(column, typeof(System.String));
                        }
                    }

                    // ImportRow copies values by column name, so the row fits even when the result
                    // has more columns than dt1.
                    dt.ImportRow(dt1.Rows[0]);
                });

                if (dt.Rows.Count > 0)
                {
                    // BigID, with the account ID as its default value, is added only when at least
                    // one document was read.
                    DataColumn column = new DataColumn("BigID", typeof(string)) { DefaultValue = AlriVanSettings.Instance.AccountID };
                    dt.Columns.Add(column);
                }

                return dt;
            }
            catch (Exception ex)
            {
                // Any failure returns null, which callers must handle separately from an empty
                // table.
                DataTable data = null;
                dt = null;
                return data;
            }
        }
    }
}
