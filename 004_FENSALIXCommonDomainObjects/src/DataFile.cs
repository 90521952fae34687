/*
 * Parses an xBase table from a stream into typed cell objects, then optionally fills memo text
 * from a companion dbt or fpt stream. The constructor reads in a fixed order: the header block,
 * the field descriptors up to the delimiter, then the records, each led by one status byte, and
 * only after all rows are built does it resolve memo blocks. Each row holds one DataBlock per
 * field, in the same order as _fields, and field indexes are assigned in that order. GetXml and
 * both indexers rely on this position match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Security;
using System.Text;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {

    public class DataFile {

        #region Inputs

        #region Constants, Static Variables and Instance Variables

        private readonly HeaderBlock                _header;
        private readonly List<FieldHeaderBlock>     _fields;
        private readonly List<List<DataBlock>>      _dataTable;

        /// <summary>
        /// Byte values for the end of the field list, the end of the data and a deleted record;
        /// STREAM_AT_EOF is the value Stream.ReadByte returns once the stream is exhausted.
        /// </summary>
        private const byte END_OF_FIELD_HEADER_DELIMITER = 13;
        private const int  STREAM_AT_EOF                 = -1;
        private const byte END_OF_DATA_DELIMITER         = 26;
        private const byte ROW_DELETED_INDICATOR         = 42;

        #endregion


        #region Constructors and Destructors

        public DataFile(Stream dataStream) : this(dataStream, null, null, false) {}

        public DataFile(Stream dataStream, Stream dbtStream, Stream fptStream) : this(dataStream, dbtStream, fptStream, false) {}


        public DataFile(Stream dataStream, Stream dbtStream, Stream fptStream, bool ignoreInvalidDates) {

            bool hasMemoField = false;

            // Stream.Length needs a seekable stream; an empty stream is rejected here, before any
            // header parsing is attempted.
            if (dataStream.Length == 0) {
                throw new FENSALIXException("This file has no data (0 bytes).");
            }

            // Read xbase header
            _header = new HeaderBlock(dataStream);

            // Get list of fields in the header
            int fieldIndex = 0;
            _fields = new List<FieldHeaderBlock>();
            // Reads 32-byte descriptors until the field-list delimiter is the next byte;
            // fieldIndex becomes each field's Index, so Index equals its position in _fields and
            // in every row.
            while (StreamUtility.PeekByte(dataStream) != END_OF_FIELD_HEADER_DELIMITER) {
                _fields.Add(new FieldHeaderBlock(dataStream, fieldIndex));
                fieldIndex++;
            }
            dataStream.ReadByte(); //strip out the header delimeter
            int nextByte = dataStream.ReadByte(); //strip out the empty record indicator.

            // Get all data
            _dataTable = new List<List<DataBlock>>();

            // Stops at the end-of-data marker or at the physical end of the stream, whichever
            // comes first.
            while (nextByte != END_OF_DATA_DELIMITER && nextByte != STREAM_AT_EOF) {
                var row = new List<DataBlock>();
                foreach (FieldHeaderBlock field in _fields) {
                    try {
                        switch (field.Type) {
                            case FieldType.Character:
                                row.Add(new CharacterDataBlock(dataStream, field.Length));
                                break;
                            case FieldType.Date:
                                // A field named DB_DATE always tolerates unparsable dates, even
                                // when ignoreInvalidDates is false; such cells keep a null
                                // DateValue.
                                bool supressExceptionsForInvalidDates = ignoreInvalidDates || (field.FieldName == "DB_DATE");
                                row.Add(new DateDataBlock(dataStream, field.Length, supressExceptionsForInvalidDates));
                                break;
                            case FieldType.Number:
                                row.Add(new NumericDataBlock(dataStream, field.Length));
                                break;
                            case FieldType.Floating:
                                row.Add(new FloatingDataBlock(dataStream, field.Length));
                                break;
                            case FieldType.Logical:
                                row.Add(new LogicalDataBlock(dataStream, field.Length));
                                break;
                            case FieldType.Memo:
                                hasMemoField = true;
                                row.Add(new MemoDataBlock(dataStream, field.Length));
                                break;
                        }
                    } catch (Exception e) {
                        // Any parse failure aborts the whole load and is rewrapped with the field
                        // name, keeping the original exception as the inner exception.
                        throw new Exception("Error with field, \"" + field.FieldName + "\".", e);
                    }
                }
                // Deleted rows are still parsed field by field so the stream advances by one full
                // record; only the keeping of the row is skipped.
                if (nextByte != ROW_DELETED_INDICATOR) {
                    _dataTable.Add(row);
                }

                nextByte = dataStream.ReadByte();
            }


            // Get Memo/dbt data
            if (hasMemoField && ((dbtStream != null) || (fptStream !=null))) {
                // When both memo streams are supplied, the dbt stream is used and the fpt stream
                // is ignored.
                if (dbtStream != null) {
                    DbtFile dbtFile = new DbtFile(dbtStream);

                    foreach (List<DataBlock> row in _dataTable) {
                        foreach (DataBlock field in row) {
                            if (field.Type == FieldType.Memo) {
                                var memoField = field as MemoDataBlock;
                                // Blank memo cells carry BlockIndex -1 and a zero index is also
                                // skipped, so only positive block numbers are looked up; those
                                // cells keep a null MemoValue.
                                if (memoField != null && memoField.BlockIndex > 0) {
                                    // Data throws IndexOutOfRangeException when no chunk starts at
                                    // this block, which aborts construction.
                                    memoField.MemoValue = dbtFile.Data(memoField.BlockIndex);
                                }
                            }
                        }
                    }
                } else {
                    var fptFile = new FptFile(fptStream);

                    foreach (List<DataBlock> row in _dataTable) {
                        foreach (DataBlock field in row) {
                            if (field.Type == FieldType.Memo) {
                                var memoField = field as MemoDataBlock;
                                if (memoField != null && memoField.BlockIndex > 0) {
                                    memoField.MemoValue = fptFile.Data(memoField.BlockIndex);
                                }
                            }
                        }
                    }
                }
            }
        }


        #endregion


        #region Properties

        /// <summary>
        /// Gets the header block.
        /// </summary>
        public HeaderBlock Header { get { return _header; } }

        /// <summary>
        /// Gets the field descriptions.
        /// </summary>
        public List<FieldHeaderBlock> Fields { get { return _fields; } }

        /// <summary>
        /// Gets the data table.
        /// </summary>
        public List<List<DataBlock>> DataTable { get { return _dataTable; } }
        #endregion


        #region Serialization and XML

        public void GetXml(XmlTextWriter xmlWriter, string rootNodeName) {

            for (int rowIndex = 0; rowIndex < _dataTable.Count; rowIndex++) {
                // Every row is checked before anything is written, so a row whose cell count
                // differs from the field count leaves the writer untouched.
                if (_fields.Count != _dataTable[rowIndex].Count) {
                    throw new InvalidOperationException();
                }
            }

            xmlWriter.WriteStartElement(rootNodeName);

            for (int rowIndex = 0; rowIndex < _dataTable.Count; rowIndex++) {
                xmlWriter.WriteStartElement("row");
                for (int fieldIndex = 0; fieldIndex < _fields.Count; fieldIndex++) {
                    // Element names are the lowercased field names. DataBlock.ToString is declared
                    // virtual new, so the subclass overrides run here: Date cells give formatted
                    // text or empty, Number cells give "0" for blank or zero, Logical cells give
                    // True or False, and Memo cells give the memo text.
                    xmlWriter.WriteElementString(_fields[fieldIndex].FieldName.ToLower(), _dataTable[rowIndex][fieldIndex].ToString());
                }
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();
        }


        public string ToXml(string rootNodeName) {

            // The 50000-character capacity is only an initial buffer size; the builder grows as
            // needed.
            var sw = new StringWriter(new StringBuilder(50000));
            var xmlWriter = new XmlTextWriter(sw);
            GetXml(xmlWriter, rootNodeName);

            return sw.ToString();
        }

        #endregion
        /// <summary>
        /// Implements the indexer to allow the files and rows to be accessed via their names.
        /// </summary>
        public string this[int index, string fieldName] {
            get {
                try {
                    // Find matches the name exactly and case-sensitively. An unknown name yields
                    // null, so field.Index throws, and like a bad row index that failure is
                    // rewrapped with the field and row in AdditionalInfo.
                    FieldHeaderBlock field = Fields.Find(x => x.FieldName == fieldName);

                    return _dataTable[index][field.Index].StringValue;
                } catch (Exception e) {
                    throw new FENSALIXExceptionEx("Could not access field in xbase data file", e) {
                        AdditionalInfo = "Could not access field \"" + fieldName + "\" from row " + index + " xbase data file"
                    };
                }
            }
        }



        /// <summary>
        /// Implements the indexer to allow the files and rows to be accessed via their names.
        /// </summary>
        public string this[string fieldName] {
            get {
                // Shortcut for files whose useful data is in the first row; an empty table fails
                // through the row-0 lookup.
                return this[0, fieldName];
            }
        }
        #endregion
    }

}
