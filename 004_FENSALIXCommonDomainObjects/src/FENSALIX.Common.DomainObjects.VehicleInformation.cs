/*
 * Defines vehicle origin categories and the integer result codes of VIN decoding.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.Xml.Serialization;
    using FENSALIX.Framework;
    using System.Web;

    public enum VehicleOrigin {
        Domestic,
        Import,
        Generic,
        None
    }
 
    /// <summary>
    /// InvalidCheckDigitAndEngineCode equals -1 + -8, the sum of the two single-fault codes.
    /// </summary>
    public static class VinDecoderErrorCode {
        public const int Success = 0;

        public const int InvalidEngineCode = -1;
        public const int VinCheckDigitDoesNotMatch = -8;
        public const int InvalidCheckDigitAndEngineCode = -9;
    }
}
