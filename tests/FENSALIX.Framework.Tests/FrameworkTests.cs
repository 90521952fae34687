/*
 * Tests for the framework's shared utilities: versioned XML reading and writing, required and
 * optional element helpers, argument checks, GZip and JPEG compression, a segmented memory stream,
 * text stream copying and file watchers. The nested PricedItem stands in for a domain object. It
 * writes "price" only from SerializationVersion.V2_0_0 on, so one type can show both what a
 * version gap drops on write and what it demands on read. Each test builds its own input, and
 * those that touch disk use a fresh temporary name and delete it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.DataCompression;
using FENSALIX.Framework.ImageCompression;
using FENSALIX.Framework.IO;
using FENSALIX.Framework.Security;
using FENSALIX.Framework.Xml;
using Xunit;

namespace FENSALIX.Framework.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// A versioned object as the domain objects write it: "price" was added in version 20.
        /// </summary>
        private sealed class PricedItem : XmlVersionConvertableBase
        {
            public string Name;
            /// <summary>
            /// Nullable, so an object read at a version before V2_0_0 keeps Price as null instead
            /// of a default of zero.
            /// </summary>
            public decimal? Price;
            public DateTime Created;

            public override string XmlTagRoot => "pricedItem";

            /// <summary>
            /// Reads in the same order WriteXml writes: name, created, then price only when the
            /// reading version is V2_0_0 or later.
            /// </summary>
            public override void ReadXml(XmlReader xmlReader, int versionNumber)
            {
                Name = xmlReader.ReadRequiredElement("name");
                Created = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, "created");
                // At V2_0_0 or later, price is required. XML written at Original has no such
                // element, so the read throws, as the test below checks.
                if (versionNumber >= SerializationVersion.V2_0_0)
                    Price = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, "price");
            }

            public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
            {
                xmlWriter.WriteRequiredElement("name", Name);
                XmlUtility.WriteRequiredElement(xmlWriter, "created", Created);
                // Gets both the version being written and the version that introduced the element.
                // The Original test shows that no <price> element is written below V2_0_0.
                XmlUtility.WriteRequiredElementVersionXml(xmlWriter, "price", versionNumber, SerializationVersion.V2_0_0, Price);
            }
        }

        [Fact]
        public void VersionedXmlWritesAndReadsEachVersion()
        {
            // The ampersand in the name also checks that text escaping survives the round trip.
            var item = new PricedItem { Name = "Bumper & grille", Price = 12.5m, Created = new DateTime(2020, 5, 6, 7, 8, 9, DateTimeKind.Utc) };

            var copy = new PricedItem();
            copy.Deserialize(item.Serialize(SerializationVersion.V2_0_0), SerializationVersion.V2_0_0);
            Assert.Equal(("Bumper & grille", (decimal?)12.5m, item.Created), (copy.Name, copy.Price, copy.Created));
            // Deserialize records the version it read at in CurrentXmlVersion.
            Assert.Equal(SerializationVersion.V2_0_0, copy.CurrentXmlVersion);

            string original = item.Serialize(SerializationVersion.Original);
            Assert.DoesNotContain("<price>", original);
            var old = new PricedItem();
            old.Deserialize(original, SerializationVersion.Original);
            Assert.Null(old.Price);
        }

        [Fact]
        public void ReadingWithANewerVersionThanWrittenFailsOnTheMissingElement()
        {
            // Price stays null and Original omits the element. Reading that text at V2_0_0 fails,
            // and the message names the missing "price".
            string original = new PricedItem { Name = "n" }.Serialize(SerializationVersion.Original);
            var ex = Assert.Throws<FENSALIXXmlParseException>(() => new PricedItem().Deserialize(original, SerializationVersion.V2_0_0));
            Assert.Contains("price", ex.Message);
        }

        [Fact]
        public void StreamSerializedInALatinEncodingReadsBackTheSameText()
        {
            // The accented character lies outside ASCII but inside ISO-8859-1. The name only comes
            // back equal if the declared encoding is honoured on both write and read.
            var item = new PricedItem { Name = "Pare-chocs \u00e9largi", Price = 3m, Created = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc) };

            var copy = new PricedItem();
            copy.Deserialize(item.Serialize(Encoding.GetEncoding("iso-8859-1"), 1024));
            Assert.Equal(item.Name, copy.Name);
        }

        [Fact]
        public void FactoryReadsAnIndentedCollection()
        {
            var factory = new XmlDeserializationFactory<PricedItem>();
            factory.RegisterType(typeof(PricedItem));
            // Newlines and indentation sit between the items, so the factory has to skip
            // whitespace between the items.
            string xml = "<collection>\n  " + new PricedItem { Name = "a", Price = 1m }.Serialize()
                + "\n  " + new PricedItem { Name = "b", Price = 2m }.Serialize() + "\n</collection>";

            var items = new List<PricedItem>();
            factory.Deserialize(items, xml);
            Assert.Equal(new[] { "a", "b" }, items.Select(i => i.Name));
        }

        [Fact]
        public void RequiredElementMissingThrowsAndOptionalGivesNull()
        {
            // Only <present> exists, with the value 7. Both "absent" lookups must leave the reader
            // on it, or the final read of "present" would fail.
            using (XmlReader reader = XmlReader.Create(new StringReader("<root><present>7</present></root>")))
            {
                // Moves past <root>, so the reader sits on <present>.
                reader.ReadStartElement("root");
                Assert.Null(reader.ReadOptionalElementAsInt32("absent"));
                Assert.Throws<FENSALIXXmlParseException>(() => XmlUtility.ReadRequiredElement(reader, "absent"));
                Assert.Equal(7, reader.ReadRequiredElementAsInt32("present"));
            }
        }

        [Fact]
        public void WorkerIdentityKeepsTheServiceWriterFlag()
        {
            // The final constructor argument is the service-writer flag. IdentityFactory.Create
            // must rebuild a WorkerIdentity from the root element with that flag still set.
            string xml = new WorkerIdentity("1042", 7, "J. Smith", "John", "Smith", true).Serialize();
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                // Positions the reader on the root element so the factory starts at the identity's
                // tag.
                reader.MoveToContent();
                Assert.True(((WorkerIdentity)IdentityFactory.Create(reader)).IsServiceWriter);
            }
        }

        [Fact]
        public void AsserterFailsOnBrokenRules()
        {
            Assert.Throws<ArgumentNullException>(() => Asserter.AssertIsNotNull("value", null));
            Assert.Throws<ArgumentException>(() => Asserter.AssertIsNotNullOrEmptyString("value", ""));
            // "toolong" has seven characters, beyond the maximum of 3.
            Assert.Throws<ArgumentException>(() => Asserter.AssertIsValidString("Name", "toolong", 1, 3, true));
            Assert.Throws<ArgumentNullException>(() => Asserter.AssertIsValidString("VIN", null, required: true, maxLength: 25));
            Assert.Throws<ArgumentOutOfRangeException>(() => Asserter.AssertRange("hours", 0.0m, 999.9m, 1000m));
            Assert.Throws<FENSALIXException>(() => Asserter.Assert(false, "Invalid root XML node detected."));
            // A null value with allowNull set passes and throws nothing. The next line gives the
            // other side: with allowNull false, null is an ArgumentNullException, not a length
            // failure.
            Asserter.AssertIsValidString("Comments", (string)null, 0, 1000, allowNull: true);
            Assert.Throws<ArgumentNullException>(() => Asserter.AssertIsValidString("Username", (string)null, 1, 100, false));
        }

        [Fact]
        public void GZipCompressesAndDecompresses()
        {
            // Ten thousand repeated characters compress far below their size. The "end" suffix
            // checks that the tail comes back after decompression.
            byte[] data = Encoding.UTF8.GetBytes(new string('x', 10000) + "end");
            var compressor = new GZipCompressor();
            byte[] compressed = compressor.Compress(data);
            Assert.True(compressed.Length < data.Length);
            Assert.Equal(data, compressor.Decompress(compressed));
        }

        [Fact]
        public void CompressedJpegSavesItsCompressedBytes()
        {
            byte[] png;
            using (var bitmap = new System.Drawing.Bitmap(400, 300))
            using (var stream = new MemoryStream())
            {
                // Diagonal lines every 5 pixels on a white 400 by 300 image give the encoder real
                // content. The image is encoded as PNG as input to the compressor.
                using (var g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    g.Clear(System.Drawing.Color.White);
                    for (int y = 0; y < 300; y += 5)
                        g.DrawLine(System.Drawing.Pens.DarkBlue, 0, y, 400, 300 - y);
                }
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                png = stream.ToArray();
            }
            var jpeg = JpegUtility.CreateCompressedJpeg(png, new JpegConfiguration(System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic, 200, 150, 100000));

            // A GUID in the name keeps parallel or repeated runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "fensalix-" + Guid.NewGuid().ToString("N") + ".jpg");
            jpeg.Save(file);
            // What Save writes must be exactly the bytes the object exposes.
            Assert.Equal(jpeg.Bytes, File.ReadAllBytes(file));
            File.Delete(file);
        }

        [Fact]
        public void SegmentedStreamReadsFromTheSoughtPosition()
        {
            byte[] data = Encoding.ASCII.GetBytes("0123456789abcdef");
            using (var stream = new SegmentedMemoryStream(4))
            {
                stream.Write(data, 0, data.Length);
                byte[] read = new byte[3];

                // Reading 3 bytes from position 5 of "0123456789abcdef" gives "567".
                stream.Position = 5;
                Assert.Equal(3, stream.Read(read, 0, 3));
                Assert.Equal("567", Encoding.ASCII.GetString(read));

                // Seeking -3 from the end of 16 bytes gives position 13, so the read gives "def".
                stream.Seek(-3, SeekOrigin.End);
                Assert.Equal(3, stream.Read(read, 0, 3));
                Assert.Equal("def", Encoding.ASCII.GetString(read));
            }
        }

        [Fact]
        public void TextCopyHandsOnlyTheCharactersReadToTheProcessor()
        {
            // 4096 characters plus "tail" make the text long enough to need more than one read.
            // The processed text only matches if each callback passes just the range (index,
            // count) filled by that read.
            string text = new string('a', 4096) + "tail";
            var processed = new StringBuilder();
            using (var input = new MemoryStream(Encoding.UTF8.GetBytes(text)))
            using (var output = new MemoryStream())
            {
                StreamUtility.CopyStream(input, output, Encoding.UTF8, (chars, index, count) => processed.Append(chars, index, count));
            }
            Assert.Equal(text, processed.ToString());
        }

        [Fact]
        public void FileWatchersFireOnChangeAndCreation()
        {
            string directory = Path.Combine(Path.GetTempPath(), "fensalix-watch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            string watched = Path.Combine(directory, "watched.txt");
            File.WriteAllText(watched, "first");
            var changed = new ManualResetEventSlim();
            var created = new ManualResetEventSlim();
            using (var changedWatcher = new FileChangedWatcher(directory, "*.txt"))
            using (var createdWatcher = new FileCreatedWatcher(directory, "*.txt"))
            {
                // Only the watched file counts for Changed, because creating new.txt in the same
                // directory may also raise change events.
                changedWatcher.Changed += (s, e) => { if (e.FullPath == watched) changed.Set(); };
                createdWatcher.Created += (s, e) => created.Set();
                // The watchers are started before the file writes; changes made earlier would not
                // be seen.
                changedWatcher.Start();
                createdWatcher.Start();

                File.AppendAllText(watched, " second");
                File.WriteAllText(Path.Combine(directory, "new.txt"), "new");

                // Events arrive on other threads some time after the write, so each wait allows up
                // to 15 seconds.
                Assert.True(changed.Wait(TimeSpan.FromSeconds(15)), "Changed was not raised");
                Assert.True(created.Wait(TimeSpan.FromSeconds(15)), "Created was not raised");
            }
            Directory.Delete(directory, true);
        }
    }
}
