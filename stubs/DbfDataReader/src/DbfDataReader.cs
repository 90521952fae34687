// Stand-in for the DbfDataReader package (not served): reads the records of a dBASE III/IV or
// FoxPro table (.dbf) one at a time as a DbDataReader, so Dapper can map them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;

namespace DbfDataReader
{
    public class DbfDataReaderOptions
    {
        public bool SkipDeletedRecords { get; set; }
        public Encoding Encoding { get; set; }
    }

    public class DbfHeader
    {
        public int Version { get; internal set; }
        public long RecordCount { get; internal set; }
        public int HeaderLength { get; internal set; }
        public int RecordLength { get; internal set; }
    }

    public class DbfColumn
    {
        public string ColumnName { get; internal set; }
        public char ColumnType { get; internal set; }
        public int Length { get; internal set; }
        public int DecimalCount { get; internal set; }
        public int Offset { get; internal set; }

        public Type DataType
        {
            get
            {
                switch (ColumnType)
                {
                    case 'N':
                    case 'F':
                        return DecimalCount == 0 ? typeof(long) : typeof(decimal);
                    case 'I':
                        return typeof(int);
                    case 'D':
                    // A 'T' column reports DateTime, yet Parse has no 'T' case, so its bytes come
                    // back decoded as trimmed text and GetDateTime's cast fails; the DbfDataReader
                    // package decodes such values into a DateTime.
                    case 'T':
                        return typeof(DateTime);
                    case 'L':
                        return typeof(bool);
                    default:
                        return typeof(string);
                }
            }
        }
    }

    public class DbfTable : IDisposable
    {
        private readonly BinaryReader _reader;

        public DbfTable(string path, Encoding encoding)
        {
            Encoding = encoding ?? Encoding.GetEncoding(1252);
            _reader = new BinaryReader(File.OpenRead(path));
            Header = new DbfHeader { Version = _reader.ReadByte() };
            _reader.ReadBytes(3); // date of last update
            Header.RecordCount = _reader.ReadUInt32();
            Header.HeaderLength = _reader.ReadUInt16();
            Header.RecordLength = _reader.ReadUInt16();
            _reader.ReadBytes(20);

            var offset = 1; // the deletion flag comes first in each record
            while (_reader.BaseStream.Position < Header.HeaderLength - 1)
            {
                var descriptor = _reader.ReadBytes(32);
                if (descriptor.Length == 0 || descriptor[0] == 0x0D)
                    break;
                var nameLength = Array.IndexOf(descriptor, (byte)0, 0, 11);
                var column = new DbfColumn
                {
                    ColumnName = Encoding.ASCII.GetString(descriptor, 0, nameLength < 0 ? 11 : nameLength).Trim(),
                    ColumnType = (char)descriptor[11],
                    Length = descriptor[16],
                    DecimalCount = descriptor[17],
                    Offset = offset
                };
                offset += column.Length;
                Columns.Add(column);
            }

            _reader.BaseStream.Position = Header.HeaderLength;
        }

        public Encoding Encoding { get; }
        public DbfHeader Header { get; }
        public List<DbfColumn> Columns { get; } = new List<DbfColumn>();

        /// <summary>
        /// The next raw record, or null at the end of the table.
        /// </summary>
        internal byte[] ReadRecord()
        {
            var record = _reader.ReadBytes(Header.RecordLength);
            if (record.Length < Header.RecordLength || record[0] == 0x1A)
                return null;
            return record;
        }

        public void Dispose() => _reader.Dispose();
    }

    public class DbfDataReader : DbDataReader
    {
        private readonly DbfDataReaderOptions _options;
        private object[] _values;
        private bool _closed;

        public DbfDataReader(string path) : this(path, new DbfDataReaderOptions())
        {
        }

        public DbfDataReader(string path, DbfDataReaderOptions options)
        {
            _options = options ?? new DbfDataReaderOptions();
            DbfTable = new DbfTable(path, _options.Encoding);
        }

        public DbfTable DbfTable { get; }

        public override bool Read()
        {
            while (true)
            {
                var record = DbfTable.ReadRecord();
                if (record == null)
                {
                    _values = null;
                    return false;
                }

                if (_options.SkipDeletedRecords && record[0] == (byte)'*')
                    continue;

                _values = new object[DbfTable.Columns.Count];
                for (var i = 0; i < _values.Length; i++)
                    _values[i] = Parse(DbfTable.Columns[i], record);
                return true;
            }
        }

        private object Parse(DbfColumn column, byte[] record)
        {
            if (column.ColumnType == 'I')
                return BitConverter.ToInt32(record, column.Offset);

            var text = DbfTable.Encoding.GetString(record, column.Offset, column.Length).Trim('\0', ' ');
            switch (column.ColumnType)
            {
                case 'N':
                case 'F':
                    if (text.Length == 0 || text.StartsWith("*"))
                        return DBNull.Value;
                    if (column.DecimalCount == 0 && long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number))
                        return number;
                    return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                case 'D':
                    return DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                        ? (object)date
                        : DBNull.Value;
                case 'L':
                    if (text.Length == 0 || text == "?")
                        return DBNull.Value;
                    return "TtYy".IndexOf(text[0]) >= 0;
                // Memo and every other type not listed above come back as trimmed text, and no
                // memo file is opened, so a memo field gives the block reference stored in the
                // record, whereas the package reads the memo text from its .dbt or .fpt file.
                default:
                    return text.Length == 0 ? (object)DBNull.Value : text;
            }
        }

        public override object GetValue(int ordinal) => _values[ordinal];
        public override int GetValues(object[] values)
        {
            var count = Math.Min(values.Length, _values.Length);
            Array.Copy(_values, values, count);
            return count;
        }

        public override int FieldCount => DbfTable.Columns.Count;
        public override string GetName(int ordinal) => DbfTable.Columns[ordinal].ColumnName;
        public override Type GetFieldType(int ordinal) => DbfTable.Columns[ordinal].DataType;
        public override string GetDataTypeName(int ordinal) => GetFieldType(ordinal).Name;

        public override int GetOrdinal(string name)
        {
            for (var i = 0; i < DbfTable.Columns.Count; i++)
                if (string.Equals(DbfTable.Columns[i].ColumnName, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool IsDBNull(int ordinal) => _values[ordinal] == DBNull.Value;
        public override bool GetBoolean(int ordinal) => (bool)_values[ordinal];
        public override byte GetByte(int ordinal) => Convert.ToByte(_values[ordinal]);
        public override char GetChar(int ordinal) => Convert.ToChar(_values[ordinal]);
        public override DateTime GetDateTime(int ordinal) => (DateTime)_values[ordinal];
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(_values[ordinal]);
        public override double GetDouble(int ordinal) => Convert.ToDouble(_values[ordinal]);
        public override float GetFloat(int ordinal) => Convert.ToSingle(_values[ordinal]);
        public override Guid GetGuid(int ordinal) => new Guid(GetString(ordinal));
        public override short GetInt16(int ordinal) => Convert.ToInt16(_values[ordinal]);
        public override int GetInt32(int ordinal) => Convert.ToInt32(_values[ordinal]);
        public override long GetInt64(int ordinal) => Convert.ToInt64(_values[ordinal]);
        public override string GetString(int ordinal) => Convert.ToString(_values[ordinal], CultureInfo.InvariantCulture);

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) =>
            throw new NotSupportedException();

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) =>
            throw new NotSupportedException();

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override bool NextResult() => false;
        public override int Depth => 0;
        public override bool HasRows => DbfTable.Header.RecordCount > 0;
        public override bool IsClosed => _closed;
        public override int RecordsAffected => -1;

        public override void Close()
        {
            if (_closed)
                return;
            _closed = true;
            DbfTable.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
