/*
 * Settable tracking values for translator output; the upload user and package IDs may be null, but
 * the modified time may not.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public interface ITranslatorOutput
    {
        Nullable<int> UploadedByUserID { get; set;}
        Nullable<long> UploadPackageID { get; set;}
        string TrackingKey { get; set;}
        System.DateTime FileSetModifiedDateTime { get; set;}
    }
}
