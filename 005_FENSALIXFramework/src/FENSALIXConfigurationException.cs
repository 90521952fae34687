/*
 * Configuration error naming the missing or invalid setting; the name is formatted into the
 * message and also kept in _settingName.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace FENSALIX.Framework
{
	[Serializable]
	public class FENSALIXConfigurationException : FENSALIXException
	{
		static private readonly string EXCEPTION_MESSAGE = "The configuration setting '{0}' does not exist or contains an invalid value.";
		private string _settingName;

		public FENSALIXConfigurationException(string settingName)
			: base(string.Format(EXCEPTION_MESSAGE, settingName))
		{
			_settingName = settingName;
		}

		#region Serialization
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo serializeInfo, StreamingContext context)
		{
			base.GetObjectData(serializeInfo, context);

			// Stored under the key "settingName" next to the base class's data, including its
			// "guid" entry.
			serializeInfo.AddValue("settingName", _settingName);
		}
		#endregion
	}
}
