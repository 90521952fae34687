/*
 * Exception for IdM failures that carries server and SOAP error details next to the base
 * exception, plus a flag for an unavailable server. ToString appends each detail on its own line
 * after the base text. GetCodeDisplay picks one code for display and prefers the IdM code over the
 * OAM code. ToUnknownErrorDisplay builds a message around that code, and GetCodeDisplaySafe
 * accepts a null exception.
 */
using System;
using System.Text;

using System.Web.Services;

using FENSALIX.Framework;





namespace FENSALIX.SmartClient.Interface
{
    public sealed class IdMException : FENSALIXException
    {
        /// <summary>
        /// Set only through the constructors, so it cannot change after the exception is created.
        /// </summary>
        public bool     IsServerUnavailable { get; private set; }

        public string   ServerIdmErrorCode { get; set; }

        public string   ServerOamErrorCode { get; set; }

        public string   ServerErrorMessage { get; set; }

        public string   SoapExceptionDetailMessage { get; set; }

        public string   SoapExceptionErrorMessage { get; set; }

        public string   OverrideDisplayMessage { get; set; }

        /// <summary>
        /// Uses a fixed generic message when the caller has no message of its own.
        /// </summary>
        public IdMException( Exception innerEx, bool isServerUnavailable )
            : base("An unexpected IdM error was detected.", innerEx)
        {
            IsServerUnavailable = isServerUnavailable;
        }

        public IdMException( string message, Exception innerEx, bool isServerUnavailable )
            : base(message, innerEx)
        {
            IsServerUnavailable = isServerUnavailable;
        }

        public override string ToString()
        {
            // 1024 is only the starting capacity; the builder grows if the base text and the
            // details are longer.
            StringBuilder sOutput = new StringBuilder( 1024 );

            sOutput.Append( base.ToString() );
            sOutput.AppendLine();
            sOutput.AppendFormat( "ServerIdmErrorCode: {0}", this.ServerIdmErrorCode );
            sOutput.AppendLine();
            sOutput.AppendFormat( "ServerOamErrorCode: {0}", this.ServerOamErrorCode );
            sOutput.AppendLine();
            sOutput.AppendFormat( "ServerErrorMessage: {0}", this.ServerErrorMessage );
            sOutput.AppendLine();
            sOutput.AppendFormat( "SoapExceptionDetailMessage: {0}", this.SoapExceptionDetailMessage );
            sOutput.AppendLine();
            sOutput.AppendFormat( "SoapExceptionErrorMessage: {0}", this.SoapExceptionErrorMessage );
            sOutput.AppendLine();
            sOutput.AppendFormat("OverrideDisplayMessage: {0}", this.OverrideDisplayMessage);
            return( sOutput.ToString() );
        }

        /// <summary>
        /// For example, "Login" with ServerIdmErrorCode "IDM-001" gives "Login", two line breaks,
        /// then "Unknown error.  (IDM-001)".
        /// </summary>
        public string ToUnknownErrorDisplay( string functionName )
        {
            return string.Format( "{0}{1}{2}Unknown error.{3}", functionName, Environment.NewLine, Environment.NewLine, GetCodeDisplay() );
        }

        public string GetCodeDisplay()
        {
            // An empty code counts as missing. If both codes are null or empty, the result is "
            // (NONE)".
            if( !String.IsNullOrEmpty( this.ServerIdmErrorCode ) )
            {
                return string.Format( "  ({0})", this.ServerIdmErrorCode );
            }
            else if( !String.IsNullOrEmpty( this.ServerOamErrorCode ) )
            {
                return string.Format( "  ({0})", this.ServerOamErrorCode );
            }
            else
            {
                return string.Format( "  (NONE)" );
            }
        }

        /// <summary>
        /// Returns an empty string for a null exception, so callers can append the result without
        /// checking for null first.
        /// </summary>
        public static string GetCodeDisplaySafe( IdMException ex )
        {
            if( ex == null )
            {
                return String.Empty;
            }

            return ex.GetCodeDisplay();
        }

    }
}
