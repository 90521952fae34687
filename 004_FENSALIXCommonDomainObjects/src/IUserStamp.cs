/*
 * XML-convertable stamp of a user ID and machine name; ActionDateTime may be null.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public interface IUserStamp : IXmlConvertable
	{
		int UserID { get; }
		string MachineName { get; }
		Nullable<DateTime> ActionDateTime { get; }
	}
}
