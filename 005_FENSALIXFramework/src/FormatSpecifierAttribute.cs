/*
 * Field attribute, at most one per field, holding a format string exposed as Format.
 */
using System;

namespace FENSALIX.Framework
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class FormatSpecifierAttribute : Attribute
	{
		public FormatSpecifierAttribute(string format)
		{
			Format = format;
		}

		#region Properties
		public string Format { get; private set; }
		#endregion
	}
}
