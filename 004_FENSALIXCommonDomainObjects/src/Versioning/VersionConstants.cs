// The version constants that the domain objects name in their XmlSchemaVersion /
// XmlVersionSchemaVersion attributes and in their version-dependent reads and writes.
// The message (XML) versions are those of FENSALIX.Framework.SerializationVersion (1..47).
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>Schema versions of the master vendor collection.</summary>
    public static class SchemaVersions
    {
        public const double Version01 = 1.0;
        public const double Version01_1 = 1.1;
    }

    /// <summary>Message versions that changed the note type schema, in the order they came.</summary>
    public enum TypeSchemaVersions
    {
        NoteCategoryTypeOptionVersion = 29,
        NoteCategoryTypePrintOnFinalBillOptionVersion = 30,
        SchemaVersion20866 = 31,
        RepairFacilityNoteTypeChanges = 33,
        EnumUpdates = 35,
        UnifiedClaimsVersion = 37,
    }

    /// <summary>Message versions by number.</summary>
    public static class Versions
    {
        public const int Version38 = 38;
        public const int Version45 = 45;
    }

    /// <summary>Message versions by number.</summary>
    public static class XmlVersionNumber
    {
        public const int Version19 = 19;
        public const int Version37 = 37;
        public const int Version42 = 42;
        public const int Version43 = 43;
    }

    /// <summary>Message versions of the customer experience changes, by release month.</summary>
    public static class VersionID
    {
        public const int ConvertChanges201106 = 40;
        public const int ConvertChanges201109 = 41;
        public const int ConvertChanges201201 = 42;
    }
    /// <summary>Message versions that changed the part price change item, by number.</summary>
    public static class CommonPartPriceChangeItemVersion
    {
        public const int Version12_OemPartsDataSource = 12;
        public const int Version13_QuantityMismatch = 13;
        public const int Version20_LornerenPhase2 = 20;
        public const int Version24_RelatedPartnerLineIdentifier = 24;
        public const int Version41_PDIEnhancements = 41;
    }
}

namespace FENSALIX.Common.DomainObjects.Constants
{
    /// <summary>Schema versions of the reference data entry collections (V1V4 is 1.4).</summary>
    public static class ReferenceDataEntryXmlSchemaVersion
    {
        public const double V1V4 = 1.4;
        public const double V1V5 = 1.5;
        public const double V1V6 = 1.6;
        public const double V1V7 = 1.7;
        public const double V1V8 = 1.8;
        public const double V1V9 = 1.9;
        public const double V2V0 = 2.0;
    }
}
