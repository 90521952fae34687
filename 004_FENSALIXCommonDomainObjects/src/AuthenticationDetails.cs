/*
 * Holds the outcome of an authentication detail lookup: a result code and, only on success, the
 * company ID and worker principal. Each of the two value constructors enforces one side of that
 * split. The object can be written to XML but not read back. When written, the code and company ID
 * come first, followed by the principal's own XML when a principal is present.
 */
using System;
using System.Linq;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Security;
using FENSALIX.Framework.Tracing;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class AuthenticationDetails : XmlConvertableBase
	{
		public AuthenticationDetails()
		{ }

		/// <summary>
		/// Failure constructor. Any code except Success is accepted, and the principal and company
		/// are left null so callers can tell a failed lookup by their absence.
		/// </summary>
		public AuthenticationDetails( GetDetailResultCode getDetailResultCode )
		{
			Asserter.Assert( getDetailResultCode != GetDetailResultCode.Success, "Invalid result code parameter detected." );
			GetDetailResultCode = getDetailResultCode;
			WorkerPrincipal = null;
			CompanyID = null;
		}

		/// <summary>
		/// Success constructor. The result code is checked before the principal, so a wrong code is
		/// reported even when the principal is also null.
		/// </summary>
		public AuthenticationDetails( GetDetailResultCode getDetailResultCode, int companyID, WorkerPrincipal workerPrincipal )
		{
			Asserter.Assert( getDetailResultCode == GetDetailResultCode.Success, "Only success allowed for this case." );

			GetDetailResultCode = getDetailResultCode;
			Asserter.AssertIsNotNull( "workerPrincipal", workerPrincipal );
			WorkerPrincipal = workerPrincipal;
			CompanyID = companyID;
		}

		public GetDetailResultCode GetDetailResultCode { get; private set; }

		public WorkerPrincipal WorkerPrincipal { get; private set; }

		public int? CompanyID { get; private set; }

        public WorkerIdentity WorkerIdentity
        {
            // Returns null for failure results. Otherwise it casts the principal's identity,
            // assuming it is a WorkerIdentity.
            get { return WorkerPrincipal == null ? null : (WorkerIdentity)WorkerPrincipal.Identity; }
        }

        #region XmlConvertableBase Implementation

        private class XmlTag
        {
            public const string Root = "authenticationDetails";
            public const string GetDetailResultCode = "getDetailResultCode";
            public const string CompanyID = "companyID";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <exclude />
        public override void ReadXml( XmlReader xmlReader )
        {
            // Serialization is one-way, so any attempt to deserialize this type fails at once.
            throw new NotSupportedException( "AuthenticationDetails cannot be read from XML." );
        }

        /// <exclude />
        public override void WriteXml( XmlWriter xmlWriter )
        {
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.GetDetailResultCode, GetDetailResultCode );
            XmlUtility.WriteOptionalElement( xmlWriter, XmlTag.CompanyID, CompanyID );
            // Failure results carry no principal, so their XML stops after the optional company
            // ID.
            if ( WorkerPrincipal != null )
            {
                WorkerPrincipal.WriteFullXml( xmlWriter );
            }
        }

        #endregion
    }
}
