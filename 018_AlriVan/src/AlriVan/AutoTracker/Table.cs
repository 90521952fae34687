/*
 * Opens a dBASE file for reading and loads the chosen columns of its records that are not marked
 * deleted into a DataTable. Open wraps the file stream in a BinaryReader and reads the Header
 * right away. AsDataTable then seeks past the header and reads RecordCount fixed-size records, and
 * each Column decodes its own field.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace AlriVan.AutoTracker
{
    /// <summary>
    /// A dBASE (.DBF) table opened for reading; Dispose closes the file.
    /// </summary>
    public class Table : IParentTable, IDisposable
    {
        private readonly BinaryReader _reader;
        private bool _disposed;

        private Table(Stream stream)
        {
            Stream = stream;
            _reader = new BinaryReader(stream, Encoding.ASCII);
            Header = Header.Read(_reader);
        }

        public Header Header { get; private set; }

        public Stream Stream { get; private set; }

        public static Table Open(string path)
        {
            return new Table(File.OpenRead(path));
        }

        public void ThrowIfDisposed()
        {
            if (_disposed) throw new ObjectDisposedException(typeof(Table).Name);
        }

        /// <summary>
        /// Loads the records that are not marked deleted into a DataTable with the named columns
        /// (compared without case); a name the table does not hold throws.
        /// </summary>
        public DataTable AsDataTable(params string[] columnNames)
        {
            ThrowIfDisposed();
            // Each requested name is trimmed and matched without case to the first header column
            // of that name. The DataTable keeps the order in which the names were requested.
            var columns = columnNames.Select(name => Header.Columns.FirstOrDefault(c => string.Equals(c.Name, name.Trim(), StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentOutOfRangeException(nameof(columnNames), "Column " + name.Trim() + " not found.")).ToArray();

            var table = new DataTable();
            foreach (var column in columns)
            {
                table.Columns.Add(column.Name, column.Type);
            }

            // Field text is decoded with code page 1252, which is separate from the ASCII reader
            // used for the header.
            var encoding = Encoding.GetEncoding(1252);
            // Seeking to HeaderSize, rather than staying where the header parse stopped, places
            // the reader at the first record.
            Stream.Position = Header.HeaderSize;
            for (var i = 0; i < Header.RecordCount; i++)
            {
                var record = _reader.ReadBytes(Header.RecordSize);
                // A short read means the file ended early, so loading stops there. A record whose
                // first byte is '*' is marked deleted and is skipped.
                if (record.Length < Header.RecordSize) break;
                if (record[0] == '*') continue;
                table.Rows.Add(columns.Select(column => column.Read(record, encoding)).ToArray());
            }
            return table;
        }

        public void Dispose()
        {
            // Dispose may be called more than once. Disposing the BinaryReader also closes the
            // file stream it wraps.
            if (_disposed) return;
            _disposed = true;
            _reader.Dispose();
        }
    }
}
