/*
 * Lists six accounting packages numbered 1 to 6, each carrying its display name in a Description
 * attribute; it is int-backed, unlike the byte-backed accounting enums beside it.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
	public enum AccountingPackageType
	{
    [Description("QuickBooks Desktop")]
		QuickBooks = 1,

    [Description("BusinessWorks")]
		BusinessWorks = 2,

    [Description("MAS 90/200")]
		MAS = 3,

    [Description("Microsoft Dynamics GP")]
    DynamicsGP = 4,

    [Description("QuickBooks Online")]
    QuickBooksOnline = 5,

    [Description("Lawson")]
    Lawson = 6
	}
}
