/*
 * Writes a small dBASE III custinvt file and runs NavexClient over its folder twice, rewriting the
 * file in between. It then checks what reached the replacement server and the local database for
 * account 3003. Rows flagged deleted must never be sent, and rows sent in the first run must not
 * be sent again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Services.DataSync;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    [Collection("server")]
    public class NavexClientTests
    {
        private readonly ReplacementServer _server;

        public NavexClientTests(ReplacementServer server)
        {
            _server = server;
        }

        [Fact]
        public void NavexClient_SendsDbfRowsOnceSkippingDeletedOnes()
        {
            // Deleting the local database means no row counts as already sent.
            File.Delete(Paths.LocalDbPath("3003"));
            var folder = Path.Combine(Path.GetTempPath(), "navex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "custinvt.dbf");
            WriteCustinvt(file, (false, 11, "C-1", 12.5m), (true, 12, "C-2", 3m), (false, 13, "C-3", 40m));

            Assert.True(new NavexClient("NavexV2", folder, "3003", false, 500).Sync());
            // Row 12 is gone, 11 and 13 are unchanged and 14 is new, so the second run should send
            // only 14.
            WriteCustinvt(file, (false, 11, "C-1", 12.5m), (false, 13, "C-3", 40m), (false, 14, "C-4", 7.25m));
            Assert.True(new NavexClient("NavexV2", folder, "3003", false, 500).Sync());

            var sent = _server.Stored("navexCustinvt").Where(x => ReplacementServer.Field(x, "BigID") == "3003").ToList();
            Assert.Equal(new[] { "11", "13", "14" }, sent.Select(x => ReplacementServer.Field(x, "PRIUNID")));
            Assert.Equal("C-3", ReplacementServer.Field(sent[1], "CUSTNO"));
            Assert.Equal(40m, decimal.Parse(ReplacementServer.Field(sent[1], "PURCOST")));
            // The local table name joins the client's first argument and the file name.
            Assert.Equal(new long[] { 11, 13, 14 }, new LocalDataAccess("3003").Query<long>("SELECT PRIUNID FROM NavexV2_custinvt"));
        }

        /// <summary>
        /// Writes a dBASE III table with the columns PRIUNID N(10), CUSTNO C(10) and PURCOST N(10,2).
        /// </summary>
        private static void WriteCustinvt(string path, params (bool deleted, long id, string customer, decimal cost)[] rows)
        {
            var fields = new[] { ("PRIUNID", 'N', 10, 0), ("CUSTNO", 'C', 10, 0), ("PURCOST", 'N', 10, 2) };
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write((byte)3);
                writer.Write(new byte[] { 124, 1, 1 });
                writer.Write(rows.Length);
                // Header length is 32 + 32 * 3 + 1 = 129: the fixed header, one descriptor per
                // field and the terminator byte.
                writer.Write((short)(32 + 32 * fields.Length + 1));
                // Record length is 1 + 10 + 10 + 10 = 31: the deletion flag plus the three field
                // widths.
                writer.Write((short)(1 + fields.Sum(f => f.Item3)));
                // Pads the fixed header to 32 bytes: 1 + 3 + 4 + 2 + 2 + 20.
                writer.Write(new byte[20]);
                foreach (var (name, type, length, decimals) in fields)
                {
                    // Each descriptor is 32 bytes and zero-filled, with the name from offset 0,
                    // the type at 11, the length at 16 and the decimal count at 17.
                    var descriptor = new byte[32];
                    Encoding.ASCII.GetBytes(name).CopyTo(descriptor, 0);
                    descriptor[11] = (byte)type;
                    descriptor[16] = (byte)length;
                    descriptor[17] = (byte)decimals;
                    writer.Write(descriptor);
                }
                writer.Write((byte)0x0D);
                foreach (var row in rows)
                {
                    writer.Write(row.deleted ? (byte)'*' : (byte)' ');
                    // Each value must fit its 10-character width, since padding never shortens it;
                    // a cost of 12.5 becomes 12.50, right-aligned.
                    writer.Write(Encoding.ASCII.GetBytes(row.id.ToString().PadLeft(10)));
                    writer.Write(Encoding.ASCII.GetBytes(row.customer.PadRight(10)));
                    writer.Write(Encoding.ASCII.GetBytes(row.cost.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).PadLeft(10)));
                }
                writer.Write((byte)0x1A);
            }
        }
    }
}
