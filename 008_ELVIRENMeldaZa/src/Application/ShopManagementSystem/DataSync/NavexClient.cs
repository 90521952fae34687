/*
 * Copies records from four dBASE files in a folder (custinvt, t_customer, customer and roahead) to
 * AlriVanClient, and keeps a local table of keys already sent so only new records go up. Sync runs
 * the four tables in a fixed order. Each table reads its file in chunks through ReadLocalData,
 * drops records whose keys are already recorded, sends the rest, and records their keys. The
 * shared _initialValue and _multiplier fields, set by Sync before each table, place that table's
 * progress in its own quarter of 0 to 100. With reTransfer set, each local key table is dropped
 * first so every record is sent again.
 */
using DbfDataReader;
using Dapper;
using ELVIREN.MeldaZa.Infrastructure;
using ELVIREN.MeldaZa.Domain.Contract.Service;
using System.Collections.Generic;
using Serilog;
using System.IO;
using ELVIREN.MeldaZa.Infrastructure.Clients;
using System.Linq;
using System;

namespace ELVIREN.MeldaZa.Application.ShopManagementSystem.DataSync
{
    public class NavexClient : IDataSyncService
    {
        #region fields
        /// <summary>
        /// Deleted records in the dbf are skipped, so the rows read can be fewer than the header
        /// record count used as the progress total.
        /// </summary>
        private readonly DbfDataReaderOptions _readOptions;
        private readonly LocalDataAccess _local;
        private readonly AlriVanClient _client;
        private readonly string _custinvtDatabasePath;
        private readonly string _customerDatabasePath;
        private readonly string _customer2DatabasePath;
        private readonly string _roaheadDatabasePath;
        /// <summary>
        /// Number of records per chunk read from a file and handed to one client insert call.
        /// </summary>
        private readonly int _chunkSize;
        private readonly string accountId;
        private readonly bool reTransfer;

        /// <summary>
        /// These are the progress base and span for the table being read. ReadLocalData reads them,
        /// so Sync must set both before each table call.
        /// </summary>
        private int _initialValue;
        private int _multiplier;
        #endregion

        #region properties

        /// <summary>
        /// Receives an empty message and a percentage after each chunk is consumed; it may be left
        /// null.
        /// </summary>
        public Action<string, int> ReportProgress { get; set; }
        private ILogger Log { get; } = Serilog.Log.ForContext<NavexClient>();

        #endregion
        #region constructors
        public NavexClient(string appName, string filePath, string accountId, bool reTransfer, int chunkSize)
        {
            this.accountId = accountId;
            this.reTransfer = reTransfer;
            // The local key store is built from accountId, and the same id is stamped on every
            // record as BigID.
            _local = new(accountId);
            _client = AlriVanClient.Instance;
            _readOptions = new() { SkipDeletedRecords = true };
            _chunkSize = chunkSize;

            // The file names are fixed, and a missing file makes its table sync nothing rather
            // than fail.
            _custinvtDatabasePath = Path.Combine(filePath, "custinvt.dbf");
            _customerDatabasePath = Path.Combine(filePath, "t_customer.dbf");
            _customer2DatabasePath = Path.Combine(filePath, "customer.dbf");
            _roaheadDatabasePath = Path.Combine(filePath, "roahead.dbf");
        }
        #endregion

        public bool Sync()
        {
            try
            {
                // Each table gets 25 points of progress: custinvt 0–25, customer 25–50, customer2
                // 50–75, roahead 75–100.
                _multiplier = 25;
                _initialValue = 0;
                SyncCustinvtTable(reTransfer);

                _initialValue = 25;
                SyncCustomerTable(reTransfer);

                _initialValue = 50;
                SyncCustomer2Table(reTransfer);

                _initialValue = 75;
                SyncRoaheadTable(reTransfer);

                // Each table method catches and logs its own exceptions, so a failing table does
                // not stop the later ones and true is still returned.
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync table");
                return false;
            }
        }

        private void SyncRoaheadTable(bool isTransferAll)
        {
            string table = "NavexV2_roahead";
            try
            {
                Log.Debug("Reading table {0}", table);

                if (isTransferAll)
                {
                    // Dropping the key table leaves existingData empty, so every record in the
                    // file is sent again.
                    _local.DeleteTable(table);
                }

                _local.CheckForTableExists(table, nameof(RoaheadModel.PRIRAHID));

                // Keys already sent are loaded once, before the file is read, and only PRIRAHID is
                // filled in each model.
                var existingData = _local.Query<RoaheadModel>($"SELECT {nameof(RoaheadModel.PRIRAHID)} FROM {table}").ToList();
                foreach (var data in ReadLocalData<RoaheadModel>(_roaheadDatabasePath, accountId, _chunkSize))
                {
                    // Except keeps chunk records not matched in existingData by Comparers.Roahead,
                    // and it also drops duplicates within the chunk.
                    var uniqueData = data.Except(existingData, Comparers.Roahead).ToList();
                    var count = _client.InsertRoahead(uniqueData);
                    // Keys are recorded only when the client reports at least one insert, so a
                    // chunk with a zero count is offered again on the next sync.
                    if (count > 0)
                    {
                        _local.Execute($"INSERT INTO {table} ({nameof(RoaheadModel.PRIRAHID)}) VALUES (@{nameof(RoaheadModel.PRIRAHID)})", uniqueData);
                    }

                    Log.Debug("{0:N0} inserted. Local: {1:N0}, Live: {2:N0}, Unique: {3:N0}", count, existingData.Count, data.Count, uniqueData.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync roahead");
            }
        }
   
        private void SyncCustomer2Table(bool isTransferAll)
        {
            string table = "NavexV2_customer2";
            try
            {
                Log.Debug("Reading table {0}", table);

                if (isTransferAll)
                {
                    _local.DeleteTable(table);
                }

                // This key table has two columns, PRICUSRID and CUSTNO, and Comparers.Customer2
                // decides which of them identify a record.
                _local.CheckForTableExists(table, new string[] { nameof(Customer2Model.PRICUSRID), nameof(Customer2Model.CUSTNO) });

                var existingData = _local.Query<Customer2Model>($"SELECT {nameof(Customer2Model.PRICUSRID)}, {nameof(Customer2Model.CUSTNO)} FROM {table}").ToList();
                foreach (var data in ReadLocalData<Customer2Model>(_customer2DatabasePath, accountId, _chunkSize))
                {
                    var uniqueData = data.Except(existingData, Comparers.Customer2).ToList();
                    var count = _client.InsertCustomer2(uniqueData);
                    if (count > 0)
                    {
                        _local.Execute($"INSERT INTO {table} ({nameof(Customer2Model.PRICUSRID)}, {nameof(Customer2Model.CUSTNO)}) VALUES (@{nameof(Customer2Model.PRICUSRID)}, @{nameof(Customer2Model.CUSTNO)})", uniqueData);
                    }

                    Log.Debug("{0:N0} inserted. Local: {1:N0}, Live: {2:N0}, Unique: {3:N0}", count, existingData.Count, data.Count, uniqueData.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync customer2");
            }
        }
      
        private void SyncCustomerTable(bool isTransferAll)
        {
            string table = "NavexV2_customer";
            try
            {
                Log.Debug("Reading table {0}", table);

                if (isTransferAll)
                {
                    _local.DeleteTable(table);
                }

                // t_customer.dbf is read into Customer2Model but tracked by CUSTNO alone, in its
                // own table NavexV2_customer.
                _local.CheckForTableExists(table, nameof(Customer2Model.CUSTNO));

                var existingData = _local.Query<Customer2Model>($"SELECT {nameof(Customer2Model.CUSTNO)} FROM {table}").ToList();
                foreach (var data in ReadLocalData<Customer2Model>(_customerDatabasePath, accountId, _chunkSize))
                {
                    var uniqueData = data.Except(existingData, Comparers.Customer).ToList();
                    var count = _client.InsertCustomer(uniqueData);
                    if (count > 0)
                    {
                        _local.Execute($"INSERT INTO {table} ({nameof(Customer2Model.CUSTNO)}) VALUES (@{nameof(Customer2Model.CUSTNO)})", uniqueData);
                    }

                    Log.Debug("{0:N0} inserted. Local: {1:N0}, Live: {2:N0}, Unique: {3:N0}", count, existingData.Count, data.Count, uniqueData.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync customer");
            }
        }

        private void SyncCustinvtTable(bool isTransferAll)
        {
            string table = "NavexV2_custinvt";
            try
            {
                Log.Debug("Reading table {0}", table);

                if (isTransferAll)
                {
                    _local.DeleteTable(table);
                }

                // custinvt records are tracked by PRIUNID, and this table runs first with a
                // progress base of 0.
                _local.CheckForTableExists(table, nameof(CustinvtModel.PRIUNID));

                var existingData = _local.Query<CustinvtModel>($"SELECT {nameof(CustinvtModel.PRIUNID)} FROM {table}").ToList();
                foreach (var data in ReadLocalData<CustinvtModel>(_custinvtDatabasePath, accountId, _chunkSize))
                {
                    var uniqueData = data.Except(existingData, Comparers.Custinvt).ToList();
                    var count = _client.InsertCustinvt(uniqueData);
                    if (count > 0)
                    {
                        _local.Execute($"INSERT INTO {table} ({nameof(CustinvtModel.PRIUNID)}) VALUES (@{nameof(CustinvtModel.PRIUNID)})", uniqueData);
                    }

                    Log.Debug("{0:N0} inserted. Local: {1:N0}, Live: {2:N0}, Unique: {3:N0}", count, existingData.Count, data.Count, uniqueData.Count);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to sync custinvt");
            }
        }

        /// <summary>
        /// Lazily yields the file's records in chunks of chunkSize, each stamped with bigID.
        /// Nothing is opened or read until the caller starts enumerating.
        /// </summary>
        private IEnumerable<IList<T>> ReadLocalData<T>(string path, string bigID, int chunkSize) where T : HasBigID
        {
            if (!File.Exists(path))
            {
                yield break;
            }

            // The same list instance is yielded for every chunk and cleared afterwards, so the
            // caller must finish with it or copy it before asking for the next chunk.
            var output = new List<T>(chunkSize);
            using var reader = new DbfDataReader.DbfDataReader(path, _readOptions);
            var total = reader.DbfTable.Header.RecordCount;
            Log.Debug("Database: {0}, Count: {1:N0}", path, total);

            // Dapper's row parser maps dbf columns to T's properties by name.
            var parser = reader.GetRowParser<T>();

            long count = 0;
            while (reader.Read())
            {
                var model = parser(reader);
                model.BigID = bigID;

                output.Add(model);
                if (output.Count >= chunkSize)
                {
                    // Code after the yield runs only when the caller asks for the next chunk, so
                    // progress is reported after the previous chunk has been sent.
                    yield return output;
                    count += output.Count;

                    // Example: with total 1,000, chunk 200 and roahead base 75, the first chunk
                    // gives 75 + 200*25/1000 = 80, and five chunks give 100. Because count is a
                    // long, the product cannot overflow an int.
                    var percent = _initialValue + (int)(count * _multiplier / total);
                    ReportProgress?.Invoke("", percent);
                    
                    output.Clear();
                }
            }

            // This sends the final partial chunk, for example the last 50 of 1,050 records with
            // chunkSize 200.
            if (output.Count > 0)
            {
                yield return output;
                count += output.Count;

                var percent = _initialValue + (int)(count * _multiplier / total);
                ReportProgress?.Invoke("", percent);
            }
        }
    }
}
