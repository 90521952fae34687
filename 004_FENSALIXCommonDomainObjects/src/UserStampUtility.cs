/*
 * Tests whether a user stamp belongs to a given user. CheckStampMatchesUser asserts that the stamp
 * is not null and compares only user IDs. The CheckOptionalStampMatchesUser overloads return false
 * for a null stamp and also require the machine names to match.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Security;

namespace FENSALIX.Common.DomainObjects
{
	public static class UserStampUtility
	{
		public static bool CheckStampMatchesUser(int userID, UserStampBase userStamp)
		{
			#region Asserts
			Asserter.AssertIsNotNull("UserStamp", userStamp);
			#endregion

			return userStamp.UserID == userID;
		}

		public static bool CheckOptionalStampMatchesUser(int userID, string machineName, UserStampBase userStamp)
		{
			if (userStamp == null)
				return false;
			return checkStampMatchesUser(userID, machineName, userStamp.UserID, userStamp.MachineName);
		}

		public static bool CheckOptionalStampMatchesUser(IUserStamp requestingUserStamp, UserStampBase userStamp)
		{
			if (userStamp == null)
				return false;
			return checkStampMatchesUser(requestingUserStamp.UserID, requestingUserStamp.MachineName, userStamp.UserID, userStamp.MachineName);
		}

		public static bool CheckOptionalStampMatchesUser(WorkerIdentity workerIdentity, string machineName, UserStampBase userStamp)
		{
			#region Asserts
			Asserter.AssertIsNotNull("WorkerIdentity", workerIdentity);
			#endregion

			if (userStamp == null)
				return false;
			return checkStampMatchesUser(workerIdentity.UserID, machineName, userStamp.UserID, userStamp.MachineName);
		}

		private static bool checkStampMatchesUser(int userID, string machineName, int lockUserID, string lockComputerName)
		{
			if (userID != lockUserID)
				return false;

			// Machine names are compared ignoring case, so WS01 and ws01 match; two null names
			// also compare equal, while a null name and a non-null name do not.
			if (String.Compare(machineName, lockComputerName, true) != 0)
				return false;

			return true;
		}
	}
}
