/*
 * Converts an EMS file set into one XML string and reads such a string back into a typed
 * EmsDocumentBase. Serialize walks the files and turns each recognised table into a DataFile,
 * using its .dbt or .fpt memo file when present, and appends the table's XML under an emsDocument
 * root. It then derives a type name from the EmsFileSetInfo version and transaction type through
 * getTypeAttribute. That name must be kept with the XML and passed to Deserialize, which uses it
 * to pick the concrete document class whose ReadXml consumes the root's children. No state is
 * shared between calls.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework.Tracing;
using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects
{
    public static class EmsDocumentSerializer
    {
        /// <summary>
        /// Returns the XML text and, through emsDocumentType, the type name that Deserialize needs
        /// to read it back. Any failure is wrapped in a FENSALIXException.
        /// </summary>
        public static string Serialize(string emsFileSetName, DateTime emsFileSetModifiedDateTime, EmsFileSetInfo emsFileSetInfo, LocalFile[] emsFileSet, out string emsDocumentType)
        {
            try
            {
                // This is only an initial capacity, so output of any length still fits and the
                // builder grows as needed.
                StringBuilder stringBuilder = new StringBuilder(0xc350);
                StringWriter stringWriter = new StringWriter(stringBuilder);
                XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

                // Deserialize consumes this root with ReadStartElement and ReadEndElement without
                // checking its name.
                xmlWriter.WriteStartElement("emsDocument");

                XmlUtility.WriteRequiredElement(xmlWriter, "documentFileName", emsFileSetName);
                XmlUtility.WriteRequiredElement(xmlWriter, "documentModifiedDateTime", emsFileSetModifiedDateTime);

                // Files are processed in array order, so table XML appears in the same order as in
                // emsFileSet; a null array or null entry throws and is wrapped by the catch below.
                foreach (LocalFile file in emsFileSet)
                {
                    DataFile dataFile = null;
                    string fileName = Path.GetFileNameWithoutExtension(file.FileName);
                    // Every dot is stripped, so "CLAIM.AD1" gives "AD1"; the switch lowercases it,
                    // but GetXml receives it in its original case.
                    string extension = Path.GetExtension(file.FileName).Replace(".", "");
                    // An extension that matches no case leaves dataFile null, and the file is
                    // skipped without error.
                    switch (extension.ToLower()) 
                    {
                        // Memo files produce no output of their own; they are looked up by base
                        // name when their table file is processed.
                        case "dbt":
                        case "fpt":
                            break;
                        // These tables are parsed together with a companion memo file of the same
                        // base name when one exists.
                        case "ad1":
                        case "ad2":
                        case "veh":
                            using (MemoryStream memStream = new MemoryStream(file.FileBytes))
                            {
                                // For "Claim.ad1" the lookups are "Claim.dbt" and "Claim.fpt",
                                // matched ignoring case; when both exist, the .dbt is used and the
                                // .fpt is never read.
                                byte[] dbtBin = tryGetFile(emsFileSet, fileName + ".dbt");
                                byte[] fptBin = tryGetFile(emsFileSet, fileName + ".fpt");
                                if (dbtBin != null)
                                {
                                    using (MemoryStream dbtStream = new MemoryStream(dbtBin))
                                    {
                                        try 
                                        {
                                            // The second DataFile argument takes the .dbt stream
                                            // and the third takes the .fpt stream; only one is
                                            // ever supplied here.
                                            dataFile = new DataFile(memStream, dbtStream, null, true);
                                        }
                                        catch(Exception) 
                                        {
                                            //if for some generic reason we fail parsing the files, reset the memory streams before
                                            //they are disposed and retry the parse without the memos
                                            memStream.Seek(0, SeekOrigin.Begin);
                                            dbtStream.Seek(0, SeekOrigin.Begin);
                                            dataFile = new DataFile(memStream, null, null, true);
                                        }
                                    }
                                }
                                else if (fptBin != null)
                                {
                                    using (MemoryStream fptStream = new MemoryStream(fptBin))
                                    {
                                        // The .fpt path has no retry, so a parse failure here
                                        // aborts the whole Serialize call.
                                        dataFile = new DataFile(memStream, null, fptStream, true);
                                    }
                                }
                                else
                                {
                                    // With no memo file present, the table is parsed on its own.
                                    dataFile = new DataFile(memStream, null, null, true);
                                }
                            }
                            break;
                        // These tables are always parsed without memo streams, even when a
                        // matching .dbt or .fpt file is in the set.
                        case "env":
                        case "lin":
                        case "pfh":
                        case "pfl":
                        case "pfm":
                        case "pfo":
                        case "pfp":
                        case "pft":
                        case "stl":
                        case "ttl":
                        case "ven":
                            using (MemoryStream memStream = new MemoryStream(file.FileBytes))
                            {
                                dataFile = new DataFile(memStream, null, null, true);
                            }
                            break;
                    }

                    if (dataFile != null)
                    {
                        //Write it out to the xml writer
                        dataFile.GetXml(xmlWriter, extension);
                    }
                }

                xmlWriter.WriteEndElement();

                // The type name is computed only after every file is written, so an unsupported
                // version or transaction type fails late and is wrapped by the catch below;
                // emsDocumentType stays unassigned only on that throw path.
                emsDocumentType = getTypeAttribute(emsFileSetInfo);
                return stringWriter.ToString();
            }
            catch (Exception ex)
            {
                // Every failure, including the FENSALIXEnumSwitchException from getTypeAttribute,
                // is wrapped here, whereas Deserialize lets FENSALIXException pass through
                // unwrapped.
                throw new FENSALIXException("Error composing EmsDocument XML.", ex);
            }
        }

        /// <summary>
        /// emsDocumentType must be one of the names getTypeAttribute returns, otherwise a
        /// FENSALIXEnumSwitchException is thrown. The XML must be a single root element wrapping
        /// the document content.
        /// </summary>
        public static EmsDocumentBase Deserialize(string emsDocumentXml, string emsDocumentType)
        {
            try
            {
                EmsDocumentBase emsDocument;

                using (TextReader stringReader = new StringReader(emsDocumentXml))
                {
                    // Comments and whitespace are dropped so that ReadXml sees elements directly,
                    // and turning off CheckCharacters lets text holding characters that are
                    // invalid in XML be read without an error.
                    var readerSettings = new XmlReaderSettings();
                    readerSettings.IgnoreComments = true;
                    readerSettings.IgnoreWhitespace = true;
                    readerSettings.CheckCharacters = false;
                    using (XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings))
                    {
                        // MoveToContent skips any declaration or leading nodes and stops at the
                        // root; ReadStartElement then consumes the root whatever its name, leaving
                        // the reader on the first child when ReadXml starts.
                        xmlReader.MoveToContent();
                        xmlReader.ReadStartElement();
                        // The names must match getTypeAttribute's return values exactly, including
                        // case; when an unknown name throws, the root has already been consumed.
                        switch (emsDocumentType)
                        {
                            case "Ems201Assignment":
                                emsDocument = new Ems201AssignmentDocument();
                                break;
                            case "Ems201Estimate":
                                emsDocument = new Ems201EstimateDocument();
                                break;
                            case "Ems201PartPriceChange":
                                emsDocument = new Ems201PartPriceChangeDocument();
                                break;
                            case "Ems201RepairOrderClose":
                                emsDocument = new Ems201RepairOrderCloseDocument();
                                break;
                            case "Ems26Assignment":
                                emsDocument = new Ems26AssignmentDocument();
                                break;
                            case "Ems26Estimate":
                                emsDocument = new Ems26EstimateDocument();
                                break;
                            case "Ems26PartPriceChange":
                                emsDocument = new Ems26PartPriceChangeDocument();
                                break;
                            case "Ems26RepairOrderClose":
                                emsDocument = new Ems26RepairOrderCloseDocument();
                                break;
                            default:
                                throw new FENSALIXEnumSwitchException(emsDocumentType);
                        }

                        // ReadXml must leave the reader on the root's end tag, otherwise
                        // ReadEndElement throws and the error is wrapped below.
                        emsDocument.ReadXml(xmlReader);
                        xmlReader.ReadEndElement();
                    }
                }
                return emsDocument;
            }
            catch (FENSALIXException)
            {
                // Errors that are already of this type keep their own message and type instead of
                // being wrapped a second time.
                throw;
            }
            catch (Exception ex)
            {
                throw new FENSALIXException("Error generating EmsDocument from XML.", ex);
            }
        }

        /// <summary>
        /// Maps EmsVersion and TransactionType to a document type name using exact, case-sensitive
        /// comparisons. For example, version "2.01" with type "S" gives "Ems201Estimate", and
        /// version "2.0" shares the Ems201 names. Any other version or transaction code throws
        /// FENSALIXEnumSwitchException carrying the offending value.
        /// </summary>
        static private string getTypeAttribute(EmsFileSetInfo emsFileSetInfo)
        {
            switch (emsFileSetInfo.EmsVersion)
            {
                case "2.0":
                case "2.01":
                    switch (emsFileSetInfo.TransactionType)
                    {
                        case "A":
                        case "U":
                            return "Ems201Assignment";
                        case "E":
                        case "S":
                        case "F":
                            return "Ems201Estimate";
                        case "P":
                            return "Ems201PartPriceChange";
                        case "C":
                            return "Ems201RepairOrderClose";
                        default:
                            throw new FENSALIXEnumSwitchException(emsFileSetInfo.TransactionType);
                    }
                case "2.6":
                    switch (emsFileSetInfo.TransactionType)
                    {
                        case "A":
                        case "U":
                            return "Ems26Assignment";
                        case "E":
                        case "S":
                        case "F":
                            return "Ems26Estimate";
                        case "P":
                            return "Ems26PartPriceChange";
                        case "C":
                            return "Ems26RepairOrderClose";
                        default:
                            throw new FENSALIXEnumSwitchException(emsFileSetInfo.TransactionType);
                    }
                default:
                    throw new FENSALIXEnumSwitchException(emsFileSetInfo.EmsVersion);
            }
        }

        /// <summary>
        /// A linear scan returns the bytes of the first file whose full name, extension included,
        /// equals fileName ignoring case; it returns null when none matches, which Serialize treats
        /// as no memo file.
        /// </summary>
        private static byte[] tryGetFile(LocalFile[] localFiles, string fileName)
        {
            foreach (LocalFile localFile in localFiles)
            {
                if (string.Compare(localFile.FileName, fileName, true) == 0)
                {
                    return localFile.FileBytes;
                }
            }
            return null;
        }
    }
}
