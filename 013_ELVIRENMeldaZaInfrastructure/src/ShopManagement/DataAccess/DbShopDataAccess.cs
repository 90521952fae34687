/*
 * Runs queries against a shop database through the ADO.NET provider factory passed in, tagged with
 * the DatabaseType passed in. Each method opens its own connection, runs one command and disposes
 * both before it returns. The only exception is ReadInChunks, which holds them open while the
 * caller enumerates. Results come back as DataTables: all rows at once from Read, or batches of
 * rows with the reader's schema from ReadInChunks. TestConnection reports failure through its out
 * message instead of throwing. GetTableColumns adds the base class's columns to the names found by
 * an empty SELECT on the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ELVIREN.MeldaZa.Application.ShopManagement.Abstractions;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.DataAccess
{
    /// <summary>
    /// Reads and writes a shop database through the ADO.NET provider of its DatabaseType.
    /// </summary>
    public class DbShopDataAccess : ShopDataAccessBase
    {
        private readonly DbProviderFactory _factory;

        public DbShopDataAccess(DatabaseType databaseType, DbProviderFactory factory)
        {
            DatabaseType = databaseType;
            _factory = factory;
        }

        public override DatabaseType DatabaseType { get; }

        /// <summary>
        /// Iterator method: the connection opens on the first MoveNext and closes when enumeration
        /// ends or the enumerator is disposed. With chunkSize 3 and 7 rows it yields tables of 3, 3
        /// and 1 rows. A chunkSize of 0 or less yields one table per row.
        /// </summary>
        public override IEnumerable<DataTable> ReadInChunks(string query, string connectionString, int chunkSize)
        {
            using var connection = Open(connectionString);
            using var command = CreateCommand(connection, query);
            using var reader = command.ExecuteReader();
            // Each chunk copies the reader's column names and types, so every batch has the same
            // schema even when the last one is short.
            var chunk = NewChunk(reader);
            while (reader.Read())
            {
                // A new array for each row, because Rows.Add copies the values into a new DataRow.
                var values = new object[reader.FieldCount];
                reader.GetValues(values);
                chunk.Rows.Add(values);
                if (chunk.Rows.Count >= chunkSize)
                {
                    yield return chunk;
                    chunk = NewChunk(reader);
                }
            }

            // The remaining rows are yielded only if there are any, so a query with no rows yields
            // no tables at all.
            if (chunk.Rows.Count > 0)
                yield return chunk;
        }

        public override DataTable Read(string query, string connectionString)
        {
            using var connection = Open(connectionString);
            using var command = CreateCommand(connection, query);
            using var reader = command.ExecuteReader();
            var table = new DataTable();
            // Load reads the whole result into memory and takes its columns from the reader's
            // schema.
            table.Load(reader);
            return table;
        }

        public override bool TestConnection(string connectionString, out string error)
        {
            try
            {
                // Opening the connection is the whole test, and it is closed right away. Any
                // failure, including a bad connection string, turns into false with the
                // exception's message.
                using (Open(connectionString))
                {
                    error = null;
                    return true;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public override int ExecuteNonQuery(string query, string connectionString)
        {
            using var connection = Open(connectionString);
            using var command = CreateCommand(connection, query);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Column names of the table, read from an empty result of the table.
        /// </summary>
        public override ISet<string> GetTableColumns(string tableName, string connectionString)
        {
            var columns = base.GetTableColumns(tableName, connectionString);
            using var connection = Open(connectionString);
            // WHERE 1 = 0 returns no rows, and SchemaOnly asks the provider for column information
            // only. The table name is inserted into the SQL exactly as given.
            using var command = CreateCommand(connection, $"SELECT * FROM {tableName} WHERE 1 = 0");
            using var reader = command.ExecuteReader(CommandBehavior.SchemaOnly);
            // Columns go into the set from the base class, so a name already in it is not added
            // twice.
            for (int i = 0; i < reader.FieldCount; i++)
                columns.Add(reader.GetName(i));
            return columns;
        }

        private DbConnection Open(string connectionString)
        {
            var connection = _factory.CreateConnection();
            connection.ConnectionString = connectionString;
            // Open throws if the server cannot be reached. Callers other than TestConnection let
            // that exception propagate.
            connection.Open();
            return connection;
        }

        private static DbCommand CreateCommand(DbConnection connection, string query)
        {
            var command = connection.CreateCommand();
            command.CommandText = query;
            return command;
        }

        private static DataTable NewChunk(DbDataReader reader)
        {
            var table = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
                table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
            return table;
        }
    }
}
