/*
 * Six states of an accounting session, numbered 1 to 6 and each with display text; Completed is
 * labelled Success.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
	public enum AccountingSessionStatus
	{
    [Description("Not Started")]
		NotStarted = 1,

    [Description("Running")]
		Running = 2,

    [Description("Success")]
		Completed = 3,

    [Description("Stopped")]
		Stopped = 4,

    [Description("Error")]
		Error = 5,

    [Description("Web Invoked")]
    WebInvoked = 6
	}
}
