/*
 * Byte-backed states of an accounting transaction, Ready through Deleted, numbered 1 to 4 with
 * display text.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
	public enum AccountingTransactionStatus : byte
	{
    [Description("Ready")]
		Ready = 1,

    [Description("Published")]
		Published = 2,

    [Description("Confirmed")]
		Confirmed = 3,

    [Description("Deleted")]
		Deleted = 4
	}
}
