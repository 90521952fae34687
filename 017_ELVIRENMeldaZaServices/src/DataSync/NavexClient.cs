/*
 * Copies four dBASE tables (custinvt, t_customer, customer, roahead) from a folder to the remote
 * service through AlriVanClient. Only rows whose keys are not yet recorded in a per-account local
 * tracking table are sent. Sync runs the tables in a fixed order; each table method reads its file
 * in chunks through ReadLocalData, drops already-recorded keys, sends the rest and then records
 * their keys locally. Progress is reported as one quarter of 0–100 per table, using _initialValue
 * and _multiplier, which Sync sets before each call. Each table method logs and swallows its own
 * errors, so one failing table does not stop the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dapper;
using DbfDataReader;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Services.Models;
using Serilog;

namespace ELVIREN.MeldaZa.Services.DataSync
{
    public class NavexClient : IDataSyncService
    {
        private readonly DbfDataReaderOptions _readOptions;
        private readonly LocalDataAccess _local;
        private readonly AlriVanClient _client;
        private readonly string _custinvtDatabasePath;
        private readonly string _customerDatabasePath;
        private readonly string _customer2DatabasePath;
        private readonly string _roaheadDatabasePath;
        private readonly int _chunkSize;
        private readonly string accountId;
        /// <summary>
        /// When true, each local tracking table is deleted first, so every row in the files is
        /// treated as new and sent again.
        /// </summary>
        private readonly bool reTransfer;

        /// <summary>
        /// Called after each chunk with an empty message and an overall percentage. It may be left
        /// null.
        /// </summary>
        public Action<string, int> ReportProgress { get; set; }

        private ILogger Log { get; } = Serilog.Log.ForContext<NavexClient>();

        /// <summary>
        /// Progress base and span for the table currently being read. ReadLocalData reads them, so
        /// they must be set before each table method runs.
        /// </summary>
        private int _initialValue;
        private int _multiplier;

        /// <summary>
        /// Creates the per-account local store and resolves the four paths under filePath. The
        /// files need not exist yet, since ReadLocalData checks for them at read time.
        /// </summary>
        public NavexClient(string appName, string filePath, string accountId, bool reTransfer, int chunkSize)
        {
            this.accountId = accountId;
            this.reTransfer = reTransfer;
            _local = new LocalDataAccess(accountId);
            _client = AlriVanClient.Instance;

            // Records marked deleted in the dBASE file are skipped on read, so they are never
            // sent.
            _readOptions = new DbfDataReaderOptions { SkipDeletedRecords = true };
            _chunkSize = chunkSize;
            _custinvtDatabasePath = Path.Combine(filePath, "custinvt.dbf");
            _customerDatabasePath = Path.Combine(filePath, "t_customer.dbf");
            _customer2DatabasePath = Path.Combine(filePath, "customer.dbf");
            _roaheadDatabasePath = Path.Combine(filePath, "roahead.dbf");
        }

        public bool Sync()
        {
            try
            {
                // Four tables with a span of 25 cover 0–100: custinvt 0–25, customer 25–50,
                // customer2 50–75 and roahead 75–100.
                _multiplier = 25;
                _initialValue = 0;
                SyncCustinvtTable(reTransfer);
                _initialValue = 25;
                SyncCustomerTable(reTransfer);
                _initialValue = 50;
                SyncCustomer2Table(reTransfer);
                _initialValue = 75;
                SyncRoaheadTable(reTransfer);

                return true;
            }
            catch (Exception ex)
            {
                // Reached only for errors outside the table methods, since those catch their own;
                // Sync then returns false.
                Log.Error(ex, "Failed to sync table");
                return false;
            }
        }

        private void SyncRoaheadTable(bool isTransferAll)
        {
            try
            {
                Log.Debug("Reading table {0}", "NavexV2_roahead");

                // Dropping the tracking table leaves localData empty, so the whole file is resent.
                if (isTransferAll)
                {
                    _local.DeleteTable("NavexV2_roahead");
                }

                _local.CheckForTableExists("NavexV2_roahead", "PRIRAHID");
                // Keys are loaded once per table and not refreshed between chunks, so the Local
                // count in the log stays the starting count.
                var localData = _local.Query<RoaheadModel>("SELECT PRIRAHID FROM NavexV2_roahead").ToList();

                const string insertQuery = "INSERT INTO NavexV2_roahead (PRIRAHID) VALUES (@PRIRAHID)";

                foreach (var liveChunk in ReadLocalData<RoaheadModel>(_roaheadDatabasePath, accountId, _chunkSize))
                {
                    // Except uses Comparers.Roahead and returns distinct elements, so repeats
                    // within a chunk are sent once. Rows in later chunks are compared only with
                    // the starting key set.
                    var liveData = liveChunk.Except(localData, Comparers.Roahead).ToList();
                    var inserted = _client.InsertRoahead(liveData);

                    // If the client reports zero inserted, the keys are not recorded, and the same
                    // rows are sent again on the next sync.
                    if (inserted > 0)
                    {
                        // Only the new rows are written, so already-known keys are not inserted
                        // again.
                        _local.Execute(insertQuery, liveData);
                    }

                    Log.Debug("{0:N0} inserted. Local: {1:N0}, Live: {2:N0}, Unique: {3:N0}", inserted, localData.Count, liveChunk.Count, liveData.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync roahead");
            }
        }

        private void SyncCustomer2Table(bool isTransferAll)
        {
            try
            {
                Log.Debug("Reading table {0}", "NavexV2_customer2");

                if (isTransferAll)
                {
                    _local.DeleteTable("NavexV2_customer2");
                }

                // Stores both PRICUSRID and CUSTNO; which of them decide a match is left to
                // Comparers.Customer2.
                _local.CheckForTableExists("NavexV2_customer2", "PRICUSRID", "CUSTNO");
                var localData = _local.Query<Customer2Model>("SELECT PRICUSRID, CUSTNO FROM NavexV2_customer2").ToList();

                const string insertQuery = "INSERT INTO NavexV2_customer2 (PRICUSRID, CUSTNO) VALUES (@PRICUSRID, @CUSTNO)";

                foreach (var liveChunk in ReadLocalData<Customer2Model>(_customer2DatabasePath, accountId, _chunkSize))
                {
                    var liveData = liveChunk.Except(localData, Comparers.Customer2).ToList();
                    var inserted = _client.InsertCustomer2(liveData);
                    if (inserted > 0)
                    {
                        _local.Execute(insertQuery, liveData);
                    }

                    Log.Debug("{0:N0} inserted. Local: {1:N0}, Live: {2:N0}, Unique: {3:N0}", inserted, localData.Count, liveChunk.Count, liveData.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync customer2");
            }
        }

        private void SyncCustomerTable(bool isTransferAll)
        {
            try
            {
                Log.Debug("Reading table {0}", "NavexV2_customer");

                if (isTransferAll)
                {
                    _local.DeleteTable("NavexV2_customer");
                }

                _local.CheckForTableExists("NavexV2_customer", "CUSTNO");
                // Rows from t_customer.dbf are parsed into Customer2Model, but only CUSTNO is
                // stored and compared, through Comparers.Customer.
                var localData = _local.Query<Customer2Model>("SELECT CUSTNO FROM NavexV2_customer").ToList();

                const string insertQuery = "INSERT INTO NavexV2_customer (CUSTNO) VALUES (@CUSTNO)";

                foreach (var liveChunk in ReadLocalData<Customer2Model>(_customerDatabasePath, accountId, _chunkSize))
                {
                    var liveData = liveChunk.Except(localData, Comparers.Customer).ToList();
                    var inserted = _client.InsertCustomer(liveData);
                    if (inserted > 0)
                    {
                        _local.Execute(insertQuery, liveData);
                    }

                    Log.Debug("{0:N0} inserted. Local: {1:N0}, Live: {2:N0}, Unique: {3:N0}", inserted, localData.Count, liveChunk.Count, liveData.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync customer");
            }
        }

        /// <summary>
        /// Same flow as the other tables, keyed on PRIUNID. It runs first, so its progress spans
        /// 0–25.
        /// </summary>
        private void SyncCustinvtTable(bool isTransferAll)
        {
            try
            {
                Log.Debug("Reading table {0}", "NavexV2_custinvt");

                if (isTransferAll)
                {
                    _local.DeleteTable("NavexV2_custinvt");
                }

                _local.CheckForTableExists("NavexV2_custinvt", "PRIUNID");
                var localData = _local.Query<CustinvtModel>("SELECT PRIUNID FROM NavexV2_custinvt").ToList();

                const string insertQuery = "INSERT INTO NavexV2_custinvt (PRIUNID) VALUES (@PRIUNID)";

                foreach (var liveChunk in ReadLocalData<CustinvtModel>(_custinvtDatabasePath, accountId, _chunkSize))
                {
                    var liveData = liveChunk.Except(localData, Comparers.Custinvt).ToList();
                    var inserted = _client.InsertCustinvt(liveData);

                    if (inserted > 0)
                    {
                        _local.Execute(insertQuery, liveData);
                    }

                    Log.Debug("{0:N0} inserted. Local: {1:N0}, Live: {2:N0}, Unique: {3:N0}", inserted, localData.Count, liveChunk.Count, liveData.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync custinvt");
            }


        }

        /// <summary>
        /// Reads a dBASE file lazily as chunks of up to chunkSize rows and sets each row's BigID to
        /// bigID. A missing file yields no chunks, so that table is skipped without error. The
        /// reader is disposed when enumeration ends or the caller's loop exits.
        /// </summary>
        private IEnumerable<IList<T>> ReadLocalData<T>(string path, string bigID, int chunkSize) where T : HasBigID
        {
            if (!File.Exists(path))
            {
                yield break;
            }

            // The same list instance is yielded every time and cleared after the caller's loop
            // body runs. Callers must copy a chunk before the next iteration, as the ToList after
            // Except does.
            var output = new List<T>(chunkSize);

            using (var reader = new DbfDataReader.DbfDataReader(path, _readOptions))
            {
                long total = reader.DbfTable.Header.RecordCount;

                Log.Debug("Database: {0}, Count: {1:N0}", path, total);

                // Dapper's data reader extension, mapping columns to T's properties by name.
                var parser = reader.GetRowParser<T>();
                long count = 0;

                while (reader.Read())
                {
                    var item = parser(reader);
                    item.BigID = bigID;
                    output.Add(item);

                    // Progress is reported only after the caller has handled the chunk, because
                    // code after yield return resumes on the next MoveNext.
                    if (output.Count >= chunkSize)
                    {
                        yield return output;
                        count += output.Count;

                        // Computed in long integer arithmetic. With total 1000, a chunk of 250 and
                        // _initialValue 25, the first chunk gives 25 + 250*25/1000 = 25 + 6 = 31.
                        var progress = _initialValue + (int)(count * _multiplier / total);
                        ReportProgress?.Invoke("", progress);

                        output.Clear();
                    }
                }

                // Yields the final partial chunk. When the row count is a multiple of chunkSize,
                // nothing remains and no extra chunk is yielded.
                if (output.Count > 0)
                {
                    yield return output;
                    count += output.Count;

                    var progress = _initialValue + (int)(count * _multiplier / total);
                    ReportProgress?.Invoke("", progress);
                }
            }
        }
    }
}
