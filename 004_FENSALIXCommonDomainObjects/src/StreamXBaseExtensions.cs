/*
 * Writes records as an xBase table. It writes a 32-byte header, one descriptor per field, the
 * descriptor terminator, then each record's status byte and field bytes, and a closing end-of-file
 * marker. Field descriptors come from one record, so every record must share the same field
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {

    public static class StreamXBaseExtensions {

        private static class DBaseVersion {
            public const byte IVWithMemo = 0x8b; // 10001011
            public const byte III        = 0x03; // 00000011
        }

        
        private static class Indicators {
            public const byte EndOfFieldDescriptors = 0x0D; //00001101
            public const byte RecordIsValid         = 0x20; // 00100000
            public const byte EndOfFile             = 0x1A; // 00011010
        }


        public static void WriteXBaseFile(this Stream stream, IXBaseFileRecord xbaseFileRecord) {

            //--begin file header -------------------
            stream.Write(getFileHeader(xbaseFileRecord, 1));
            
            // Offsets start at 1 because byte 0 of every record is the status byte.
            int dataOffset = 1;
            for (int i = 0; i < xbaseFileRecord.Fields.Count; i++) {
               stream.Write(xbaseFileRecord.Fields[i].GetDescriptor(dataOffset));
               dataOffset += xbaseFileRecord.Fields[i].Length;
            } 

            stream.WriteByte(Indicators.EndOfFieldDescriptors);

            //--begin data
            stream.WriteByte(Indicators.RecordIsValid);  // this field indicates status (valid or not)

            for (int i = 0; i < xbaseFileRecord.Fields.Count; i++) {
                try {
                    stream.Write(xbaseFileRecord.Fields[i].GetData());
                } catch (Exception ex) {
                    throw new FENSALIXException(String.Format("Tag <{0}>, Value <{1}>, Original Exception message {2}", xbaseFileRecord.Fields[i].Name, xbaseFileRecord.Fields[i], ex.Message));
                }
            }

            // --end of data
            stream.WriteByte(Indicators.EndOfFile);

            stream.Flush();

        }

        public static void WriteXBaseFile<T>(this Stream stream, IList<T> xbaseFile) where T : IXBaseFileRecord {
            Asserter.AssertIsNotNull("xBaseFile", xbaseFile);

            int recordCount = xbaseFile.Count;

            // With no records, a fresh instance supplies the field layout so columns are still
            // described; Activator.CreateInstance needs a public parameterless constructor.
            T d = recordCount == 0 ? (T)Activator.CreateInstance(typeof(T)) : xbaseFile[0];

            //--begin file header -------------------
            stream.Write(getFileHeader(d, recordCount));
            
            int dataOffset = 1;
            for (int i = 0; i < d.Fields.Count; i++) {
               stream.Write(d.Fields[i].GetDescriptor(dataOffset));
               dataOffset += d.Fields[i].Length;
            }

            stream.WriteByte(Indicators.EndOfFieldDescriptors);

            //--begin data
            for (int r = 0; r < recordCount; r++) {
                // Every record is written with the valid status byte; this writer has no way to
                // mark a record deleted.
                stream.WriteByte(Indicators.RecordIsValid);  // this field indicates status (valid or not)

                for (int i = 0; i < xbaseFile[r].Fields.Count; i++) {
                    try {
                        stream.Write(xbaseFile[r].Fields[i].GetData());
                    } catch (Exception ex) {
                        throw new FENSALIXException(String.Format("Tag <{0}>, Value <{1}>, List index <{2}>, Original Exception message {3}", xbaseFile[0].Fields[i].Name, Encoding.ASCII.GetString(xbaseFile[r].Fields[i].GetData()), r, ex.Message));
                    }
                }
            }

            // --end of data
            stream.WriteByte(Indicators.EndOfFile);

            stream.Flush();
        }


        /// <summary>
        /// Writes the whole array.
        /// </summary>
        private static void Write(this Stream stream, byte[] bytes) {
            stream.Write(bytes, 0, bytes.Length);
        }



        private static byte[] getFileHeader(IXBaseFileRecord emsFileDescription, int recordCount) {
            byte[] header = new byte[32];

            header[0] = emsFileDescription.HasMemo ? DBaseVersion.IVWithMemo : DBaseVersion.III;
            
            // data version and date
            var date = DateTime.Now;
            // The year is stored as years since 1900; month and day come from the current local
            // time.
            header[1] = (byte)(date.Year - 1900);
            header[2] = (byte)(date.Month);
            header[3] = (byte)(date.Day);
            
            // quantity of records
            ByteArrayUtility.WriteInt32(header, 4, recordCount, false);
	        
            // length of the whole header
            int headerLength = 32 + (32 * emsFileDescription.Fields.Count) + 1; // 32 (min data length, with no fields); 32 (each field); 13 (end of fields indicator)
            // Example: 3 fields give 32 + 96 + 1 = 129. The Int16 cast keeps only the low 16 bits.
            ByteArrayUtility.WriteInt16(header, 8, (Int16)headerLength, false);
	        
            // length of the single record
            int recordLength = 1 + emsFileDescription.Fields.TotalDataLength;
            // The extra 1 is the record's status byte, e.g. fields totalling 50 bytes give 51.
            ByteArrayUtility.WriteInt16(header, 10, (Int16)recordLength, false);

            return header;
        }
    }

}
