/*
 * Stores review rows in one SQLite table whose columns are built from the public instance
 * properties of LocalReviewModel. The shared Columns array fixes the column order, and the same
 * order is used for the CREATE, SELECT and INSERT text, so reader index i always matches
 * Columns[i]. Each call opens its own connection and closes it before returning. The bulk insert
 * and the delete each run in one transaction and return the number of rows they affected.
 */
using ELVIREN.ReviewsSync.WindowsService.Models;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;

namespace ELVIREN.ReviewsSync.WindowsService.DatabaseAccess
{
    /// <summary>
    /// Keeps the reviews in the SQLite file named by Settings.DatabasePath, one column per
    /// LocalReviewModel property.
    /// </summary>
    public class SQLiteDatabaseAccess : IDatabaseAccess
    {
        /// <summary>
        /// Read once and reused by every statement, so the SQL column lists and the reader indexes
        /// agree.
        /// </summary>
        private static readonly PropertyInfo[] Columns = typeof(LocalReviewModel).GetProperties(BindingFlags.Public | BindingFlags.Instance);

        private SQLiteConnection Open()
        {
            var connection = new SQLiteConnection($"Data Source={Settings.Instance.GetDatabasePath()}");
            connection.Open();
            return connection;
        }

        private static string ColumnType(PropertyInfo column)
        {
            // In SQLite an INTEGER PRIMARY KEY column is the row's key, so inserting an ID that is
            // already stored fails with a constraint error.
            if (column.Name == nameof(LocalReviewModel.ID)) return "INTEGER PRIMARY KEY";
            if (column.PropertyType == typeof(int)) return "INTEGER";
            if (column.PropertyType == typeof(DateTime)) return "DATETIME";
            return "TEXT";
        }

        public void EnsureTablesCreated()
        {
            using (var connection = Open())
            using (var command = connection.CreateCommand())
            {
                // IF NOT EXISTS leaves an existing Reviews table as it is, even when its columns
                // differ from the current properties.
                command.CommandText = $"CREATE TABLE IF NOT EXISTS Reviews ({string.Join(", ", Columns.Select(x => $"{x.Name} {ColumnType(x)}"))})";
                command.ExecuteNonQuery();
            }
        }

        public IEnumerable<LocalReviewModel> GetReviews()
        {
            var reviews = new List<LocalReviewModel>();
            using (var connection = Open())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = $"SELECT {string.Join(", ", Columns.Select(x => x.Name))} FROM Reviews";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var review = new LocalReviewModel();
                        for (var i = 0; i < Columns.Length; i++)
                        {
                            // NULL columns are skipped, so the property keeps its default, for
                            // example 0 for an int or null for a string.
                            if (!reader.IsDBNull(i))
                            {
                                // SQLite hands INTEGER values back as Int64, so ChangeType
                                // converts them to the property's type, such as int.
                                Columns[i].SetValue(review, Convert.ChangeType(reader.GetValue(i), Columns[i].PropertyType));
                            }
                        }
                        reviews.Add(review);
                    }
                }
            }
            return reviews;
        }

        public bool InsertReview(LocalReviewModel review)
        {
            using (var connection = Open())
            {
                return Insert(connection, review);
            }
        }

        public int InsertReviews(IEnumerable<LocalReviewModel> reviews)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                // Count calls Insert once per review. An exception stops the loop before Commit,
                // and disposing the uncommitted transaction rolls back the rows already added.
                var count = reviews.Count(x => Insert(connection, x));
                transaction.Commit();
                return count;
            }
        }

        private static bool Insert(SQLiteConnection connection, LocalReviewModel review)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = $"INSERT INTO Reviews ({string.Join(", ", Columns.Select(x => x.Name))}) " +
                    $"VALUES ({string.Join(", ", Columns.Select(x => "@" + x.Name))})";
                foreach (var column in Columns)
                {
                    // A null property value is bound as DBNull and stored as NULL.
                    command.Parameters.AddWithValue("@" + column.Name, column.GetValue(review) ?? DBNull.Value);
                }
                return command.ExecuteNonQuery() == 1;
            }
        }

        public int RemoveReviews(IEnumerable<int> ids)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "DELETE FROM Reviews WHERE ID = @id";
                var parameter = command.Parameters.Add("@id", System.Data.DbType.Int32);
                var count = 0;
                foreach (var id in ids)
                {
                    parameter.Value = id;
                    // An ID that is not stored adds 0, so the result counts only rows that were
                    // actually deleted.
                    count += command.ExecuteNonQuery();
                }
                transaction.Commit();
                return count;
            }
        }
    }
}
