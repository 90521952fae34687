using System;
using System.IO;
using System.Linq;
using System.Text;

namespace AlriVan.AutoTracker
{
    /// <summary>
    /// The header of a dBASE table: its record count and sizes, then one 32-byte descriptor per
    /// column up to the 0x0D terminator.
    /// </summary>
    public class Header
    {
        public Int32 RecordCount { get; private set; }
        public Int16 HeaderSize { get; private set; }
        public Int16 RecordSize { get; private set; }
        public Column[] Columns { get; private set; }

        internal static Header Read(BinaryReader reader)
        {
            var header = new Header();
            reader.ReadBytes(4); // version and date of last update
            header.RecordCount = reader.ReadInt32();
            header.HeaderSize = reader.ReadInt16();
            header.RecordSize = reader.ReadInt16();
            reader.ReadBytes(20);

            var columns = new System.Collections.Generic.List<Column>();
            var offset = 1; // the deletion flag comes first in each record
            for (var first = reader.ReadByte(); first != 0x0D; first = reader.ReadByte())
            {
                var descriptor = new[] { first }.Concat(reader.ReadBytes(31)).ToArray();
                var name = Encoding.ASCII.GetString(descriptor, 0, 11).TrimEnd('\0', ' ');
                var column = new Column(name, descriptor[11], descriptor[16], descriptor[17], offset);
                offset += column.Size;
                columns.Add(column);
            }
            header.Columns = columns.ToArray();
            return header;
        }
    }
}
