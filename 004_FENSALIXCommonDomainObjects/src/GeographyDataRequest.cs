/*
 * A data request with no payload: its read and write methods do nothing, so DataRequestList
 * recognises it only by its geographyDataRequest tag.
 */
using System;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class GeographyDataRequest : DataRequestBase
    {
		#region Constructors
		public GeographyDataRequest()
        {
            
        }
		#endregion

		#region IXmlTransferConvertible Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Matched by name in DataRequestList.createItem.
		/// </summary>
		public static String XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			;
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
		    ;
		}

		#endregion

		static class XmlTag
        {
			public const String Root = "geographyDataRequest";
		}

    }
}
