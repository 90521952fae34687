using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace FENSALIX.Framework.Security {
	/// <summary>
	/// Combines permissions, features and locations; every check answers from one of the three
	/// lists.
	/// </summary>
	public sealed class PermissionInfo : XmlConvertableBase {
		public PermissionInfo() {
			_permissionList = new PermissionList(xmlTagRoot: PermissionList.XmlTag.Root, permissionList: new string[0]);
			_featureList = new FeatureList(xmlTagRoot: FeatureList.XmlTag.Root, featureList: new Feature[0]);
			// The location list is tagged "locationCodeList", not LocationList's default
			// "locationList", so the XML uses that name.
			_locationCodeList = new LocationList(xmlTagRoot: XmlTag.LocationCodeList, locationList: new string[0]);
		}


		public PermissionInfo(PermissionList permissionList, FeatureList featureList, LocationList locationCodeList) {
			Asserter.AssertIsNotNull(parameterName: "permissionList", value: permissionList);
			Asserter.AssertIsNotNull(parameterName: "featureList", value: featureList);
			Asserter.AssertIsNotNull(parameterName: "locationList", value: locationCodeList);

			// Rebuilt from arrays so later changes to the caller's lists do not reach this
			// instance.
			_permissionList = new PermissionList(xmlTagRoot: PermissionList.XmlTag.Root, permissionList: permissionList.ToArray());
			_featureList = new FeatureList(xmlTagRoot: FeatureList.XmlTag.Root, featureList: featureList.ToArray());
			// Same renamed root tag as in the default constructor, so both paths write identical
			// XML.
			_locationCodeList = new LocationList(xmlTagRoot: XmlTag.LocationCodeList, locationList: locationCodeList.ToArray());
		}


		public static string XmlTagRootName {
			[DebuggerStepThrough]
			get {
				return XmlTag.Root;
			}
		}


		#region XmlConvertableBase Overrides
		public override string XmlTagRoot {
			[DebuggerStepThrough]
			get {
				return XmlTag.Root;
			}
		}
		#endregion


		/// <summary>Gets the number of permissions the user has</summary>
		public int Count {
			get {
				return _permissionList.Count;
			}
		}


		/// <summary>Is the given permission code authorized based upon the Permission List</summary>
		/// <param name="permissionCode">The permission code.</param>
		/// <returns>A bool value indicating whether or not the permission code was included the PermissionList.</returns>
		public bool IsPermitted(string permissionCode) {
			// Check all of the allowedPermissions
			return _permissionList.HasPermission(permissionCode: permissionCode);
		}



		/// <summary>Determines whether this user has been authorized based upon the assigned  <see cref="PermissionList"/></summary>
		/// <param name="permissionCodes">The permission codes.</param>
		/// <returns>
		/// 	<c>true</c> if this user is permitted; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPermitted(IEnumerable<string> permissionCodes) {
			// Check all of the allowedPermissions
			return _permissionList.HasPermission(permissionCodes: permissionCodes);
		}


		/// <summary>Determines whether [is feature allowed] based upon the assigned <see cref="FeatureList"/></summary>
		/// <param name="featureCode">The feature code.</param>
		/// <returns>
		/// 	<c>true</c> if [is feature allowed] [the specified feature code]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsFeatureAllowed(string featureCode) {
			// Check if the feature code is present in the feature list
			return _featureList.HasFeature(featureCode: featureCode);
		}


		/// <summary>Determines whether this user is allowed to perform an activity from the given location based upon the assigned <see cref="LocationList"/>.</summary>
		/// <param name="locationCode">The location code.</param>
		/// <returns>
		/// 	<c>true</c> if this instance is in location the specified location code; otherwise, <c>false</c>.
		/// </returns>
		public bool IsInLocation(string locationCode) {
			// Check if the location code is present in the location list
			return _locationCodeList.CheckLocationExists(locationCode: locationCode);
		}


		/// <summary>Returns the list of permissions the user has</summary>
		public string[] GetPermissions() {
			return _permissionList.ToArray();
		}


		/// <summary>Returns the list of locations the user has mapped</summary>
		public string[] GetPermittedLocations() {
			return _locationCodeList.ToArray();
		}


		/// <summary>Returns the list of features the user has mapped</summary>
		public Feature[] GetPermittedFeatures() {
			return _featureList.ToArray();
		}


		#region XmlConvertableBase Overrides
		/// <summary>
		/// Order must match WriteXml: permissions, then features, then locations.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader) {
			_permissionList.ReadFullXml(xmlReader: xmlReader);
			_featureList.ReadFullXml(xmlReader: xmlReader);
			_locationCodeList.ReadFullXml(xmlReader: xmlReader);
		}


		public override void WriteXml(XmlWriter xmlWriter) {
			_permissionList.WriteFullXml(xmlWriter: xmlWriter);
			_featureList.WriteFullXml(xmlWriter: xmlWriter);
			_locationCodeList.WriteFullXml(xmlWriter: xmlWriter);
		}
		#endregion


		#region XmlTag
		public class XmlTag {
			public const string Root = "permissionInfo";
			public const string PermissionList = "permissionList";
			public const string FeatureList = "featureList";
			public const string LocationCodeList = "locationCodeList";
		}
		#endregion


		#region Private Member Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PermissionList _permissionList;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FeatureList _featureList;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LocationList _locationCodeList;
		#endregion
	}
}
