namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Classification of photo attachments.
    /// Must be matched by a row in the PhotoClassification lookup table.
    /// </summary>
    public enum AttachmentClassification : byte
    {
        /// <summary>
        /// Values must match rows in the PhotoClassification table. 14, 23 and 24 are unassigned,
        /// so numbers must not be renumbered to close the gaps.
        /// </summary>
        RightFront = 1,
        RightFender = 2,
        RightTbone = 3,
        RightQuarterPanel = 4,
        RightRear = 5,
        LeftFront = 6,
        LeftFender = 7,
        LeftTbone = 8,
        LeftQuarterPanel = 9,
        LeftRear = 10,
        Front = 11,
        Rear = 12,
        VinNumber = 13,
        LicensePlate = 15,
        NamePlate = 16,
        Odometer = 17,
        OilChangeSticker = 18,
        Headrests = 19,
        Exterior = 20,
        Interior = 21,
        WalkAround = 22,
        Rollover = 25,
        Fuel = 26
    }
}
