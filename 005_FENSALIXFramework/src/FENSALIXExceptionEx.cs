using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace FENSALIX.Framework
{
	/// <summary>
	/// This is an Exception Extender which allows outer layers to
	/// enhance the details of exceptions thrown from inner layers without
	/// mucking with the semantics of those lower layer exceptions.
	/// </summary>
	[Serializable]
	public class FENSALIXExceptionEx : FENSALIXException
	{
		/// <summary>
		/// Extends the ToString to include the additional information added to this exception extender.
		/// </summary>
		/// <returns>
		/// A string representation of the current exception.
		/// </returns>
		/// <filterpriority>1</filterpriority>
		/// <PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" PathDiscovery="*AllFiles*" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode" /></PermissionSet>
		public override string ToString()
		{
			// Message stays unchanged. AdditionalInfo appears only here, after the full base text
			// (type, message, inner exception and stack trace). A null or empty AdditionalInfo
			// leaves the "Additional Info:" heading with nothing after it.
			StringBuilder builder = new StringBuilder(base.ToString())
				.AppendLine("\nAdditional Info:")
				.Append(this.AdditionalInfo);
			// The leading "\n" and AppendLine put the heading on its own line, with the added text
			// starting on the next line.
			return builder.ToString();
		}

		/// <summary>
		/// A property to return the additional information added to this exception extender.
		/// </summary>
		public string AdditionalInfo { get; set; }

		#region CTOR zoo

		/// <summary>
		/// Initializes a new instance of the <see cref="FENSALIXExceptionEx"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public FENSALIXExceptionEx(string message) : base(message) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="FENSALIXExceptionEx"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception.</param>
		public FENSALIXExceptionEx(string message, Exception innerException) : base(message, innerException) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="FENSALIXExceptionEx"/> class. Needed for serialization support.
		/// </summary>
		/// <param name="serializeInfo"><see cref="SerializationInfo"/>.</param>
		/// <param name="context"><see cref="StreamingContext"/></param>
		protected FENSALIXExceptionEx(SerializationInfo serializeInfo, StreamingContext context) : base(serializeInfo, context) {}

		#endregion
	}
}
