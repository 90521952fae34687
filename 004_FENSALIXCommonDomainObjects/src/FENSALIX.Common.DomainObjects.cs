/*
 * Defines shared enums for workfile request responses, search matching, team membership, upload
 * package types, variance direction, vehicle condition and worker action outcomes.
 */
namespace FENSALIX.Common.DomainObjects {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using FENSALIX.Framework;
    using System.Web;
    using FENSALIX.Framework.Tracing;

    /// <summary>
    /// The enum is marked for XML serialization under the service namespace, and the XML serializer
    /// writes each member by its name, so renaming a member changes the value on the wire.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://services.portal.example/OwnerObtainedEstimatingService")]
    public enum RequestWorkfileResponseCode {
        Success = 0,
        NotFound = 1,
        AccessDenied = 2,
        SystemFound = 3
    }

    public enum SearchMatchMode {
        [Description("Match all of the words")]
        MatchAll = 0,

        [Description("Match any of the words")]
        MatchAny = 1
    }

    public enum TeamType {
        [Description("Hourly - Includes only hourly employees")]
        HourlyEmployees = 1,

        [Description("Flat Rate/Commission - Includes any type of employee")]
        AnyEmployees = 2
    }

    /// <summary>
    /// Package types are byte-backed and numbered 1 to 7 in declaration order.
    /// </summary>
    public enum UploadPackageType : byte {
        Ems26Estimate = 1,
        Ems201Estimate = 2,
        Ems201PartPriceChange = 3,
        Pathways45Workfile = 4,
        WorkfileCopy = 5,
        Ems201Assignment = 6,
        PartUpdateRequest = 7
    }

    public enum VarianceType : byte {
        [Description("Negative")]
        Negative = 1,

        [Description("Positive")]
        Positive = 2
    }

    public enum VehicleCondition {
        [Description("Excellent")]
        EX = 1,

        [Description("Good")]
        GO = 2,

        [Description("Fair")]
        FR = 3,

        [Description("Poor")]
        PR = 4
    }

    /// <summary>
    /// Values are not contiguous: 1 and 9 are unused, SuccessExisting is 10 and UnknownError is 99.
    /// </summary>
    public enum WorkerActionResult {
        Success = 0,
        DuplicateData = 2,
        InvalidData = 3,
        DuplicateTimecardCode = 4,
        MaximumUserCountReached = 5,
        CannotDeactivateLastUser = 6,
        IncompleteUserAgreement = 7,
        ManageUsersNeeded = 8,
        SuccessExisting = 10,
        UnknownError = 99
    }
}
