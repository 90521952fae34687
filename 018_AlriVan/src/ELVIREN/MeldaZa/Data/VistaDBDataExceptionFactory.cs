/*
 * Turns exceptions from database work into the application's own exception types, keeping
 * environment problems apart from other data errors. Anything that is not a VistaDBException
 * becomes a FENSALIXDataException carrying the original message. For a VistaDBException, the
 * ErrorId decides which message prefixes are tested. A match yields a
 * FENSALIXVistaDBEnvironmentException, and every other case falls through to a
 * FENSALIXDataException that names the error number. One shared instance is exposed through
 * Instance.
 */
using System;
using System.Linq;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Creates FENSALIXDataExceptions
    /// </summary>
    /// <remarks>
    /// http://msdn.microsoft.com/en-us/library/ms229014.aspx
    /// </remarks>
    internal sealed class VistaDBDataExceptionFactory : IDBExceptionFactory
	{ // http://en.wikipedia.org/wiki/Singleton_pattern#C.23
        /// <summary>
        /// Message prefixes checked only for ErrorId 117; matching uses StartsWith, which compares
        /// with the current culture.
        /// </summary>
        readonly String[] _userEnvironmentExceptionMessages =
			{
				"A system shutdown is in progress.",
				@"Access to the path",
				"An attempt was made to logon, but the network logon service was not started.",
				"An operation was attempted on a nonexistent network connection.",
				"An unexpected network error occurred.",
				"Configuration information could not be read from the domain controller",
				@"Could not find a part of the path",
				"Could not find file",
				"Culture ID 0 (0x0000) is not a supported culture.",
				"FileStream was asked to open a device that was not a file.",
				"Insufficient system resources",
				"Logon failure: account currently disabled.",
				"Logon failure: account logon time restriction violation.",
				"Logon failure: the specified account password has expired.",
				"Logon failure: unknown user name or bad password.",
				"No more connections can be made to this remote computer at this time",
				"Not enough server storage is available",
				"The device is not ready.",
				"The handle is invalid.",
				"The media is write protected.",
				"The network BIOS session limit was exceeded.",
				"The network location cannot be reached.",
				"The network name cannot be found.",
				"The network path was not found.",
				"The process cannot access the file",
				"The security account manager (SAM) or local security authority (LSA) server was in the wrong state to perform the security operation.",
				"The semaphore timeout period has expired.",
				"The specified account does not exist.",
				"The specified network name is no longer available.",
				"The specified network resource or device is no longer available.",
				"The specified server cannot perform the requested operation.",
				"The specified user does not exist.",
				"The system detected a possible attempt to compromise security.",
				"There are currently no logon servers available to service the logon request.",
				"There is a time and/or date difference between the client and server.",
				"This file is currently not available for use on this computer.",
				"Windows cannot find the network path.",
			};
		/// <summary>
		/// A singleton instance of this factory.
		/// </summary>
		internal static readonly VistaDBDataExceptionFactory Instance = new VistaDBDataExceptionFactory();
		/// <summary>
		/// The private constructor leaves Instance as the only object of this type.
		/// </summary>
		private VistaDBDataExceptionFactory(){}
		/// <summary>
		/// Creates an exception based on whether the error was environment related or not.
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public Exception Create(Exception ex)
		{
            var vistaDbEx = ex as VistaDB.Diagnostic.VistaDBException;
			if(vistaDbEx == null) 
                return new FENSALIXDataException(ex.Message, ex);

		    // Each handled ErrorId tests its own prefixes, and a message that does not match
		    // breaks out to the generic result below.
		    switch(vistaDbEx.ErrorId)
		    {
		        case 117:
                    if (_userEnvironmentExceptionMessages.Any(s => vistaDbEx.Message.StartsWith(s)))
                        return new FENSALIXVistaDBEnvironmentException("VistaDB environment error.", vistaDbEx);
		            break;
                case 125:
                    if (vistaDbEx.Message.StartsWith("The specified network name is no longer available."))
		                return new FENSALIXVistaDBEnvironmentException("VistaDB environment error.", vistaDbEx);
		            break;
                case 153:
                    if (vistaDbEx.Message.StartsWith("Unsupported VistaDB type"))
                        return new FENSALIXVistaDBEnvironmentException("VistaDB environment error.", vistaDbEx, true);
		            break;
		    }
            // Reached for unlisted ids and unmatched messages; for example, ErrorId 117 with a
            // message matching no prefix gives "VistaDBException number [117] occurred." wrapping
            // the original exception.
            return new FENSALIXDataException(String.Format("VistaDBException number [{0}] occurred.", vistaDbEx.ErrorId), ex);
		}
	}
}
