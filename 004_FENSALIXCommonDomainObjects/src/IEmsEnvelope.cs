/*
 * Envelope record contract: as an IXBaseFileRecord it also exposes Fields and HasMemo, and it adds
 * settable envelope values such as identifiers, dates, version strings and content flags.
 */
using System;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Envelope record
	/// </summary>
	public interface IEmsEnvelope : IXBaseFileRecord
	{
		string EstimatingPlatform { get; set; }
		string SoftwareVersion { get; set; }
		string DatabaseVersion { get; set; }
		DateTime? DatabaseDate { get; set; }
		string UniqueFileIdentifier { get; set; }
		string RepairOrderIdentifier { get; set; }
		string EstimateFileIdentifier { get; set; }
		string EstimateSupplementNumber { get; set; }
		string CountryCode { get; set; }
		string PartnerDefinedMessage { get; set; }
		string HostTransactionIdentifier { get; set; }
		string HostControlNumber { get; set; }
		string TransactionType { get; set; }
		bool? EstimateSupplementStatus { get; set; }
		/// <summary>
		/// Dates are nullable DateTime values, while the matching times are kept as separate
		/// strings.
		/// </summary>
		DateTime? CreationDate { get; set; }
		string CreationTime { get; set; }
		DateTime? TransmitDate { get; set; }
		string TransmitTime { get; set; }
		/// <summary>
		/// These inclusion flags are nullable, so an unset flag stays distinct from false.
		/// </summary>
		bool? AdminInfoIncluded { get; set; }
		bool? VehicleInfoIncluded { get; set; }
		bool? EstimateDetailInfoIncluded { get; set; }
		bool? ProfileRatesInfoIncluded { get; set; }
		bool? TotalsInfoIncluded { get; set; }
		bool? NonOemSupplierInfoIncluded { get; set; }
		/// <summary>
		/// The version is held as a string, for example "2.6" from EmsVersion.Ems26.
		/// </summary>
		string CiecaEmsVersionNumber { get; set; }
	}
}
