using System;
using System.Collections.Generic;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Customer age range list class.
	/// </summary>
	[XmlSchemaVersion(1.0)]
	public class CustomerAgeRangeCollection : ReferenceDataEntryDictWrapper<int, CustomerAgeRange>
	{
        #region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomerAgeRangeCollection"/> class.
		/// </summary>
		public CustomerAgeRangeCollection() : base(){}

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAgeRangeCollection" /> class.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="modifiedDateTime">The modified date time.</param>
        public CustomerAgeRangeCollection(IList<CustomerAgeRange> list, DateTime modifiedDateTime) : base(list, modifiedDateTime){}
        #endregion Constructors

	}
}
