/*
 * Permission failure for a worker principal, with the principal and permission name kept for
 * callers through read-only properties. Overloads without actionName use the first message format
 * and those with it use the second; the Exception overloads also pass an inner exception, so a
 * wrapped FENSALIXException lends its Guid.
 */
using System;
using System.Security.Permissions;

namespace FENSALIX.Framework
{
	public sealed class FENSALIXPermissionException : FENSALIXException
	{
		private const string EXCEPTION_MESSAGE1_FORMAT = "User [{0}] must have required permission [{1}] to perform action.";
		/// <summary>
		/// Filled with the user name, action name and permission name, in that order.
		/// </summary>
		private const string EXCEPTION_MESSAGE2_FORMAT = "User [{0}] cannot perform action [{1}] without required permission [{2}].";
		private Security.WorkerPrincipal _workerPrincipal;
		private string _permissionName;

		/// <summary>
		/// workerPrincipal must not be null, since its Identity.Name is read while the base message
		/// is built, before this body runs.
		/// </summary>
		public FENSALIXPermissionException(Security.WorkerPrincipal workerPrincipal, string permissionName)
			: base(string.Format(EXCEPTION_MESSAGE1_FORMAT, workerPrincipal.Identity.Name, permissionName))
		{
			_workerPrincipal = workerPrincipal;
			_permissionName = permissionName;
		}
		public FENSALIXPermissionException(Security.WorkerPrincipal workerPrincipal, string permissionName, Exception ex)
			: base(string.Format(EXCEPTION_MESSAGE1_FORMAT, workerPrincipal.Identity.Name, permissionName), ex)
		{
			_workerPrincipal = workerPrincipal;
			_permissionName = permissionName;
		}
		public FENSALIXPermissionException(string actionName, Security.WorkerPrincipal workerPrincipal, string permissionName)
			: base(string.Format(EXCEPTION_MESSAGE2_FORMAT, workerPrincipal.Identity.Name, actionName, permissionName))
		{
			_workerPrincipal = workerPrincipal;
			_permissionName = permissionName;
		}
		public FENSALIXPermissionException(string actionName, Security.WorkerPrincipal workerPrincipal, string permissionName, Exception ex)
			: base(string.Format(EXCEPTION_MESSAGE2_FORMAT, workerPrincipal.Identity.Name, actionName, permissionName), ex)
		{
			_workerPrincipal = workerPrincipal;
			_permissionName = permissionName;
		}

		public Security.WorkerPrincipal WorkerPrincipal
		{
			get { return _workerPrincipal; }
		}

		public string PermissionName
		{
			get { return _permissionName; }
		}
	}
}
