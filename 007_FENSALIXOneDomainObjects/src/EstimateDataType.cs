/*
 * Three estimate data formats numbered from 0, so the default value is EmsBinary201.
 */
namespace FENSALIX.One.DomainObjects
{
	public enum EstimateDataType
	{
		EmsBinary201	= 0,
		EmsBinary26		= 1,
		EmsXml30		= 2
	}
}
