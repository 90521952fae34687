using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security
{
    /// <summary>
    /// This class represents a principal for an auction worker.  This class is immutable.
    /// </summary>
    [DebuggerDisplay("WorkerPrincipal: {ConcreteIdentity.FirstName} {ConcreteIdentity.LastName} {SessionKey}")]
    public class WorkerPrincipal : XmlConvertableBase, IPrincipal
    {
        public class XmlTag
        {
            public const string Root = "workerPrincipal";
            public const string SessionKey = "sessionKey";
            public const string HomeLocationCode = "homeLocationCode";
        }

        #region Constructors

        /// <summary>
        /// Requires a non-empty home location code and at least one entry in the permission info.
        /// The home code is not checked against the company or the permissions.
        /// </summary>
        public WorkerPrincipal(WorkerIdentity identity, string workerHomeLocationCode, Company company, 
            PermissionInfo permissionInfo)
        {
            Asserter.AssertIsNotNull("identity", identity);
            Asserter.AssertIsNotNullOrEmptyString("workerHomeLocationCode", workerHomeLocationCode);
            Asserter.AssertIsNotNull("company", company);
            Asserter.AssertIsNotNull("permissionInfo", permissionInfo);
            Asserter.Assert(permissionInfo.Count > 0, string.Format("No permissions exist for user [{0}]", identity.Name));

            _workerIdentity = identity;
            _homeLocationCode = workerHomeLocationCode;
            _company = company;
            _permissionInfo = permissionInfo;
        }

        /// <summary>
        /// The other constructor leaves SessionKey as Guid.Empty; this one sets it explicitly.
        /// </summary>
        public WorkerPrincipal(WorkerIdentity identity, string workerHomeLocationCode, Guid sessionKey, Company company,
            PermissionInfo permissionInfo)
            : this(identity, workerHomeLocationCode, company, permissionInfo)
        {
            Asserter.AssertIsNotNull("sessionKey", sessionKey);
            
            _sessionKey = sessionKey;
        }

        #endregion

        #region Fields

        private WorkerIdentity _workerIdentity;
        private String _homeLocationCode;
        private Guid _sessionKey;
        private Company _company;
        private PermissionInfo _permissionInfo;

        #endregion

        #region Properties

        public static string XmlTagRootName
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public WorkerIdentity ConcreteIdentity
        {
            get { return _workerIdentity; }
        }

        public IIdentity Identity
        {
            get { return _workerIdentity; }
        }

        public string HomeLocationCode
        {
            get { return _homeLocationCode; }
        }

        public Guid SessionKey
        {
            get { return _sessionKey; }
        }

        public Company Company
        {
            get { return _company; }
        }

        public PermissionInfo PermissionInfo
        {
            get { return _permissionInfo; }
        }

        #endregion

        #region IPrincipal Members

        /// <summary>
        /// Returns a SimpleIdentity representation of the concrete user identity information.  The purpose of this
        /// identity is to provide a lightweight identity that has no framework dependencies.
        /// </summary>
        public SimpleIdentity GetSimpleIdentity()
        {
            return _workerIdentity.ToSimpleIdentity();
        }

        /// <summary>
        /// Role checks are not supported through IPrincipal. Calling this through the interface
        /// always throws.
        /// </summary>
        [Obsolete("Please use IsPermitted(string locationCode, string permissionCode) instead.")]
        bool System.Security.Principal.IPrincipal.IsInRole(string role)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Checks to see if the user has permission to a given location.
        /// </summary>
        /// <param name="locationCode">
        /// Unique code that represents a specific location.
        /// </param>
        /// <returns>
        /// true = The user has permission to this location.
        /// false = The user does NOT have permission to this location.
        /// </returns>
        public bool IsInLocation(string locationCode)
        {
            Asserter.AssertIsNotNull("locationCode", locationCode);

            return _permissionInfo.IsInLocation(locationCode);
        }

        /// <summary>
        /// Checks to see if the user has permission for a given permission code.  If the user does not have permission
        /// for the given location *and* permission code, this function will return false.
        /// </summary>
        /// <param name="permissionCode">
        /// Unique code that represents a specific permission.
        /// </param>
        /// <returns>
        /// true = The user does have this permission code.
        /// false = The user does NOT have this permission code.
        /// </returns>
        public bool IsPermitted(string permissionCode)
        {
            Asserter.AssertIsNotNull("permissionCode", permissionCode);

            return _permissionInfo.IsPermitted(permissionCode);
        }

        /// <summary>
        /// Checks to see if the user has permission for a given set of permission codes. If the user does not have permission
        /// for the given location *and* any of the permission codes, this function will return false.
        /// </summary>
        /// <param name="permissionCodes">
        /// Unique codes that represents a specific permission.
        /// </param>
        /// <returns>
        /// true = The user does have these permission code.
        /// false = The user does NOT have these permission code.
        /// </returns>
        public bool IsPermitted(IEnumerable<string> permissionCodes)
        {
            Asserter.AssertIsNotNull("permissionCodes", permissionCodes);

            return _permissionInfo.IsPermitted(permissionCodes);
        }

        /// <summary>
        /// Checks to see if a feature has been allowed.  Features are similar to permissions, 
        /// but they are restricted to the company level - features do not have location-level 
        /// granularity.
        /// </summary>
        /// <param name="featureCode">
        /// Unique code that represents a specific feature.
        /// </param>
        /// <returns>
        /// true = The company to which the user belongs has this feature allowed.
        /// false = The company to which the user belongs has NOT had this feature allowed.
        /// </returns>
        public bool IsFeatureAllowed(string featureCode)
        {
            Asserter.AssertIsNotNull("featureCode", featureCode);

            return _permissionInfo.IsFeatureAllowed(featureCode);
        }

        /// <summary>
        /// Checks to see if an agreement type is active.  Agreements are similar to permissions, 
        /// but they are restricted to the company level - agreements do not have location-level 
        /// granularity.
        /// </summary>
        /// <param name="agreementTypeCode">
        /// Unique code that represents a specific agreement type.
        /// </param>
        /// <returns>
        /// true = The agreement is active.
        /// false = The agreement is not active.
        /// </returns>
        public bool IsAgreementActive(string agreementTypeCode)
        {
            Asserter.AssertIsNotNull("agreementTypeCode", agreementTypeCode);

            // Checked against the company's active agreement list, not against the permission
            // info.
            return _company.IsAgreementActive(agreementTypeCode);
        }

        /// <summary>
        /// Returns the home location only when the worker is permitted there; otherwise it returns
        /// null. Throws KeyNotFoundException if a permitted code is missing from the company.
        /// </summary>
        public Location GetPermittedHomeLocation()
        {
            var locations = _company.GetLocations(_permissionInfo.GetPermittedLocations());

            foreach (var location in locations)
            {
                if (location.Code == _homeLocationCode)
                {
                    return location;
                }
            }

            return null;
        }

        /// <summary>
        /// Clone copies only the array; the Location objects are shared. An unknown permitted code
        /// throws, as in GetLocations.
        /// </summary>
        public Location[] GetPermittedLocations()
        {
            Location[] locations = _company.GetLocations(_permissionInfo.GetPermittedLocations());

            return (Location[])locations.Clone();
        }

        #endregion

        #region IXmlConvertable Members

        /// <summary>
        /// Reads in the order WriteXml writes: session key, home code, permission info, company,
        /// identity. The permission info and company are filled in place. Any failure is wrapped
        /// with the inner exception kept.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            try
            {
                _sessionKey = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.SessionKey);
                _homeLocationCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.HomeLocationCode);
                _permissionInfo.ReadFullXml(xmlReader);
                _company.ReadFullXml(xmlReader);
                // If the XML holds another identity type, the cast throws and the failure is
                // wrapped below.
                _workerIdentity = (WorkerIdentity)IdentityFactory.Create(xmlReader);
            }
            catch (System.Exception e)
            {
                throw new FENSALIXException("Invalid XML sent to WorkerPrincipal", e);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            try
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SessionKey, _sessionKey);
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.HomeLocationCode, _homeLocationCode);
                _permissionInfo.WriteFullXml(xmlWriter);
                _company.WriteFullXml(xmlWriter);
                _workerIdentity.WriteFullXml(xmlWriter);
            }
            catch (System.Exception e)
            {
                throw new FENSALIXException("Unexpected error serializing WorkerPrincipal", e);
            }
        }
        #endregion
    }
}
