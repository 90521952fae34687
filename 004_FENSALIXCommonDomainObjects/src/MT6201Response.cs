using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects.ContactCenter;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// MT6201: Store New Contact Center Request service response object.
	/// </summary>
	public sealed class MT6201Response : XmlVersionConvertableBase
	{
		private static class XmlTag
		{
			public const string Root = "mt6201Response";

			public const string Result = "result";
			public const string DispatchID = "dispatchID";
		}

		/// <summary>
		/// Default constructor for <see cref="MT6201Response"/>.
		/// </summary>
		public MT6201Response()
		{
		}

		/// <summary>
		/// Constructor for <see cref="MT6201Response"/>.
		/// </summary>
		/// <param name="result">Result of the server side save.</param>
		/// <param name="dispatchResult">Dispatch Result.</param>
		public MT6201Response(ContactCenterNewOpportunityResult result, DispatchSearchResult dispatchResult)
		{
			Result = result;
			DispatchSearchResult = dispatchResult;
		}

		/// <summary>
		/// Responsible for storing Contact Center Opportunity
		/// </summary>
		public ContactCenterNewOpportunityResult Result { get; set; }

		/// <summary>
		/// Responsible for storing Contact Center Dispatch results.
		/// </summary>
		public DispatchSearchResult DispatchSearchResult { get; set; }


		/// <summary>
		/// The XML tag for this class instance.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Parses a block of XML, extracting the information that the current class instance
		/// is reponsible for and passes processing of nested or subsequently included data to
		/// detail processing classes.
		/// </summary>
		/// <param name="xmlReader">Source XML reader to use for reading the contents of the XML file.</param>
		/// <param name="versionNumber">Version number used</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// The result is carried by enum name rather than numeric ID, so renaming a member of
			// ContactCenterNewOpportunityResult changes the wire format.
			Result = XmlUtility.ReadRequiredElementAsEnumName<ContactCenterNewOpportunityResult>(xmlReader, XmlTag.Result);
			// The dispatch result follows the result element with no wrapper and is required on
			// read.
			DispatchSearchResult = (DispatchSearchResult)new DispatchSearchResult().ReadFullXml(xmlReader, versionNumber);
		}

		/// <summary>
		/// Writes the current class instances information into a well-structured XmlWriter, properly
		/// and invoke whole or subclasses as necessary.
		/// </summary>
		/// <param name="xmlWriter">XmlWriter to which to write out the data defined by this class.</param>
		/// <param name="versionNumber">Version number used</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Result, Result);
			// DispatchSearchResult must be non-null when writing; there is no null check here.
			DispatchSearchResult.WriteFullXml(xmlWriter, versionNumber);
		}
	}
}
