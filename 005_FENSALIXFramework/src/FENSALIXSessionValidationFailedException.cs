namespace FENSALIX.Framework
{
	using System;
	using System.Runtime.Serialization;
	using System.Security.Permissions;

	/// <summary>
	/// Represents a Session violation exception within the system.
	/// </summary>
	[Serializable]
	public sealed class FENSALIXSessionValidationFailedException : FENSALIXException, ISerializable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FENSALIXSessionValidationFailedException" /> class.
		/// </summary>
		/// <param name="serializeInfo"><see cref="SerializationInfo"/>.</param>
		/// <param name="context"><see cref="StreamingContext"/></param>
		public FENSALIXSessionValidationFailedException(SerializationInfo serializeInfo, StreamingContext context) : base(serializeInfo, context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FENSALIXSessionValidationFailedException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public FENSALIXSessionValidationFailedException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FENSALIXSessionValidationFailedException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="ex">The exception.</param>
		public FENSALIXSessionValidationFailedException(string message, Exception ex) : base(message, ex)
		{
		}

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
		/// <summary>
		/// Only callers granted the serialization formatter permission may pull this exception's
		/// state out through GetObjectData.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
		public override void GetObjectData(SerializationInfo serializeInfo, StreamingContext context)
		{
			// The class is sealed and adds no fields, so the base state is all that gets written.
			// The public SerializationInfo constructor reads it back when the exception crosses a
			// serialization boundary.
			base.GetObjectData(serializeInfo, context);
		}
	}
}
