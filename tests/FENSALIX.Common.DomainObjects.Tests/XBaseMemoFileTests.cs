using System.IO;
using System.Text;
using FENSALIX.Framework;
using Xunit;

namespace FENSALIX.Common.DomainObjects.Tests
{
    public class XBaseMemoFileTests
    {
        private static void Put(byte[] bytes, int offset, string text)
        {
            Encoding.ASCII.GetBytes(text).CopyTo(bytes, offset);
        }

        [Fact]
        public void DbtAndFptFilesGiveTheirMemosByBlock()
        {
            // dBASE memo: a 512-byte header (next free block, block size, little-endian), then
            // 512-byte blocks with the memo length at byte 4 and the text from byte 8.
            byte[] dbt = new byte[512 * 3];
            ByteArrayUtility.WriteInt32(dbt, 0, 3, false);
            ByteArrayUtility.WriteInt32(dbt, 4, 512, false);
            ByteArrayUtility.WriteInt32(dbt, 512 + 4, 8 + 11, false);
            Put(dbt, 512 + 8, "Front right");
            ByteArrayUtility.WriteInt32(dbt, 1024 + 4, 8 + 9, false);
            Put(dbt, 1024 + 8, "Rear door");
            var dbtFile = new DbtFile(new MemoryStream(dbt));
            Assert.Equal("Front right", dbtFile.Data(1));
            Assert.Equal("Rear door", dbtFile.Data(2));

            // FoxPro memo: a 512-byte header (next free block, block size, big-endian), then
            // blocks of the header's size holding record type, length and text.
            byte[] fpt = new byte[512 + 64 * 2];
            ByteArrayUtility.WriteInt32(fpt, 0, 3, true);
            ByteArrayUtility.WriteInt16(fpt, 6, 64, true);
            ByteArrayUtility.WriteInt32(fpt, 512, 1, true);
            ByteArrayUtility.WriteInt32(fpt, 512 + 4, 5, true);
            Put(fpt, 512 + 8, "Hood.");
            ByteArrayUtility.WriteInt32(fpt, 576, 1, true);
            ByteArrayUtility.WriteInt32(fpt, 576 + 4, 12, true);
            Put(fpt, 576 + 8, "Replace trim");
            var fptFile = new FptFile(new MemoryStream(fpt));
            Assert.Equal("Hood.", fptFile.Data(1));
            Assert.Equal("Replace trim", fptFile.Data(2));
        }

        // A FoxPro memo longer than one block goes on in the next block of the header's size.
        [Fact]
        public void FptMemoLongerThanOneBlockIsReadWhole()
        {
            string memo = "Remove and replace the front bumper cover, then blend the right fender.";
            byte[] fpt = new byte[512 + 64 * 3];
            ByteArrayUtility.WriteInt32(fpt, 0, 4, true);
            ByteArrayUtility.WriteInt16(fpt, 6, 64, true);
            ByteArrayUtility.WriteInt32(fpt, 512, 1, true);
            ByteArrayUtility.WriteInt32(fpt, 512 + 4, memo.Length, true);
            Put(fpt, 512 + 8, memo);
            ByteArrayUtility.WriteInt32(fpt, 640, 1, true);
            ByteArrayUtility.WriteInt32(fpt, 640 + 4, 4, true);
            Put(fpt, 640 + 8, "Hood");
            var fptFile = new FptFile(new MemoryStream(fpt));
            Assert.Equal(memo, fptFile.Data(1));
            Assert.Equal("Hood", fptFile.Data(3));
        }

        // The maximum labor units run to 999.9, which fills the field's width exactly.
        [Fact]
        public void MaterialProfileMaximumLaborUnitsFitTheirField()
        {
            XBaseField field = new Ems201MaterialProfile { CalcLaborMaximumHours = 999.9m }.Fields["cal_lbrmax"];
            Assert.Equal(field.Length, field.GetData().Length);
        }

        [Fact]
        public void DecimalFieldIsWrittenWithAPointUnderACommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var field = new XBaseField("AMOUNT", FieldType.Number, 8, 2) { Value = 1.5m };
                Assert.Equal("    1.50", Encoding.ASCII.GetString(field.GetData()));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
