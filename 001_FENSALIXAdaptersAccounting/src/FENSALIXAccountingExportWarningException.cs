/*
 * An export exception that can carry a list of session warning messages. Only the constructor that
 * takes a list sets it; the other constructors leave it empty.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Adapters.Accounting
{
	public class FENSALIXAccountingExportWarningException : FENSALIXAccountingExportException
	{
		private readonly List<string> _sessionWarnings = new List<string>();

		public FENSALIXAccountingExportWarningException(string message)
			: base(message)
		{
		}

		public FENSALIXAccountingExportWarningException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// The given list replaces the default empty one as is, so passing null makes
		/// SessionWarnings null.
		/// </summary>
		public FENSALIXAccountingExportWarningException(string message, List<string> sessionWarnings)
			: base(message)
		{
			_sessionWarnings = sessionWarnings;
		}

		public List<string> SessionWarnings
		{
			get { return _sessionWarnings; }
		}
	}
}
