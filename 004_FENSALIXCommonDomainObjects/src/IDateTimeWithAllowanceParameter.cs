/*
 * Contract with one read-write boolean that callers may set on implementers.
 */
namespace FENSALIX.Common.DomainObjects
{
	public interface IDateTimeWithAllowanceParameter
	{
        bool UseRawDateTime { get; set; }
	}
}
