/*
 * A dictionary of ReceiptType entries keyed by int, whose attributes pair XML version 19 with
 * schema version 1.5 and name schema version 1.4.
 */
using System;
using System.Collections.Generic;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	[XmlVersionSchemaVersion(19, 1.5)]
	[XmlSchemaVersion(1.4)]
	public class ReceiptTypeCollection : ReferenceDataEntryVersionDictWrapper<int, ReceiptType>
	{
		#region Construction

		public ReceiptTypeCollection() {}    //Needed for ReadXML call

		public ReceiptTypeCollection(IList<ReceiptType> list, DateTime modifiedDateTime) :
			base(list, modifiedDateTime)
		{
		}

		#endregion Construction
	}
}
