/*
 * Exception for a switch missing a case: the Enum overload names the value's type and member, the
 * string overload shows the text after "String.".
 */
using System;
using System.Security.Permissions;

namespace FENSALIX.Framework
{
	public class FENSALIXEnumSwitchException : FENSALIXException
	{
		public FENSALIXEnumSwitchException(Enum value)
			: base("Case for enumeration value (" + value.GetType() + "." + value + ") not defined in switch statement.  ")
		{
		}
		public FENSALIXEnumSwitchException(String value)
			: base("Case for enumeration value (String." + value + ") not defined in switch statement.  ")
		{
		}
	}
}
