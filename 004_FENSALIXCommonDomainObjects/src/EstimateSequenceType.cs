/*
 * Byte-backed options numbered from 1, so the default value 0 matches no named member.
 */
namespace FENSALIX.Common.DomainObjects
{
	public enum EstimateSequenceType : byte
	{
		None = 1,
		FrontToBack = 2,
		BackToFront = 3,
	}
}
