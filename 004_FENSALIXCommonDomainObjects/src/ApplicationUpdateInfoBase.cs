/*
 * Abstract base for update-check results: it holds two flags and turns them into XML under the
 * root "applicationUpdateInfo". ReadXml reads the elements in the order WriteXml writes them:
 * updateExists first, then clientVersionTooOld. ReadExistenceIndicator reads only the first flag
 * straight from a serialized string, so a caller can pick a concrete subclass before the full
 * deserialization.
 */
using System.IO;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
	public abstract class ApplicationUpdateInfoBase : XmlConvertableBase
	{
		protected ApplicationUpdateInfoBase(bool updateExists, bool clientVersionTooOld)
		{
			this.UpdateExists = updateExists;
			this.ClientVersionTooOld = clientVersionTooOld;
		}

		#region Properties

		public bool UpdateExists { get; private set; }


		public bool ClientVersionTooOld { get; private set; }


		#endregion

		#region XmlConvertableBase

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// MoveToContent skips any declaration to reach the root, and ReadStartElement consumes the
		/// root's start tag. The reader then sits on the first child element, so updateExists must
		/// be that first child.
		/// </summary>
		internal static bool ReadExistenceIndicator(string serializedRepresentation)
		{
			XmlReaderSettings readerSettings = new XmlReaderSettings
			{
				IgnoreComments = true,
				IgnoreWhitespace = true,
				CheckCharacters = false,
			};

			using (TextReader textReader = new StringReader(serializedRepresentation))
			{
				using (XmlReader xmlReader = XmlReader.Create(textReader, readerSettings))
				{
					xmlReader.MoveToContent();
					xmlReader.ReadStartElement();
					return XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.UpdateExists);
				}
			}
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			this.UpdateExists = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.UpdateExists);
			// When the element is absent this falls back to false, so XML written without
			// clientVersionTooOld reads as "not too old".
			this.ClientVersionTooOld = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ClientVersionTooOld) ?? false;
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateExists, this.UpdateExists);
			// Both flags are always written, even when false, unlike the optional read above.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClientVersionTooOld, this.ClientVersionTooOld);
		}
		#endregion

		#region Internal Structures

		/// <summary>
		/// Root is public for outside use; the element names stay internal to this assembly.
		/// </summary>
		public class XmlTag
		{
			public const string Root = "applicationUpdateInfo";
			internal const string UpdateExists = "updateExists";
			internal const string ClientVersionTooOld = "clientVersionTooOld";
		}

		#endregion
	}
}
