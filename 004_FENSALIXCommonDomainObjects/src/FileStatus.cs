/*
 * File states whose Description attributes supply display text, so AutoClosed shows as "Auto
 * Closed".
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	public enum FileStatus : int
	{
		[Description("Open")]
		Open = 1,

		[Description("Closed")]
		Closed = 2,

		[Description("Auto Closed")]
		AutoClosed = 3
	}
}
