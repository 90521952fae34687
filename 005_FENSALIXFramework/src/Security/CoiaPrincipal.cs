using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using System.Xml;

namespace FENSALIX.Framework.Security
{
    /// <summary>
    /// This class represents a principal for a COIA (Customer or Internet Agent) User.  This class is immutable.
    /// </summary>
    [DebuggerDisplay("CoiaPrincipal: {ConcreteIdentity.FirstName} {ConcreteIdentity.LastName}")]
    public class CoiaPrincipal : XmlConvertableBase, IPrincipal
    {
        public class XmlTag
        {
            public const string Root = "coiaPrincipal";
        }

        #region Constructors

        /// <summary>
        /// All three parts are required, and null for any of them fails the assertion. Unlike the
        /// worker principal, this does not require at least one permission and carries no session
        /// key.
        /// </summary>
        public CoiaPrincipal(CoiaIdentity identity, Company company, PermissionInfo permissionInfo)
        {
            Asserter.AssertIsNotNull("identity", identity);
            Asserter.AssertIsNotNull("company", company);
            Asserter.AssertIsNotNull("permissionInfo", permissionInfo);

            _coiaIdentity = identity;
            _company = company;
            _permissionInfo = permissionInfo;
        }

        #endregion

        #region Fields

        private CoiaIdentity _coiaIdentity;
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

        public CoiaIdentity ConcreteIdentity
        {
            get { return _coiaIdentity; }
        }

        public IIdentity Identity
        {
            get { return _coiaIdentity; }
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
            return _coiaIdentity.ToSimpleIdentity();
        }

        /// <summary>
        /// Role checks are not supported through IPrincipal. Calling this through the interface
        /// always throws, so use the permission methods instead.
        /// </summary>
        [System.Obsolete("Please use IsPermitted(string locationCode, string permissionCode) instead.")]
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
            // A null code is rejected here before it reaches the permission info.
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
        /// Permitted location codes come from the permission info and are resolved against the
        /// company. A permitted code that the company does not hold makes the lookup throw
        /// KeyNotFoundException. Clone copies only the array; the Location objects are shared.
        /// </summary>
        public Location[] GetPermittedLocations()
        {
            Location[] locations = _company.GetLocations(_permissionInfo.GetPermittedLocations());

            return (Location[])locations.Clone();
        }

        #endregion

        #region IXmlConvertable Members

        /// <summary>
        /// Reads in the same order WriteXml writes: permission info, then company, then identity.
        /// The permission info and company given to the constructor are filled in place, so the
        /// instance must exist before reading. Any failure is wrapped in FENSALIXException, which
        /// keeps the inner exception.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            try
            {
                _permissionInfo.ReadFullXml(xmlReader);
                _company.ReadFullXml(xmlReader);
                // The identity object is replaced with a new one from the factory. If the XML
                // holds another identity type, the cast throws and the failure is wrapped below.
                _coiaIdentity = (CoiaIdentity)IdentityFactory.Create(xmlReader);
                // Do not setup the IXmlConverter for the _permissionInfo, _company, _coiaIdentity properties since they are already 
                // initialized in the constructor.
            }
            catch (System.Exception e)
            {
                throw new FENSALIXException("Invalid XML sent to WorkerPrincipal", e);
            }
        }

        /// <summary>
        /// Writes in the order ReadXml expects; any failure is wrapped with the inner exception
        /// kept.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            try
            {
                _permissionInfo.WriteFullXml(xmlWriter);
                _company.WriteFullXml(xmlWriter);
                _coiaIdentity.WriteFullXml(xmlWriter);
            }
            catch (System.Exception e)
            {
                throw new FENSALIXException("Unexpected error serializing WorkerPrincipal", e);
            }
        }
        #endregion
    }
}
