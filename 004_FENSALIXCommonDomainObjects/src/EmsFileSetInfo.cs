/*
 * Holds the EMS version, transaction type, estimating platform and software version of a file set,
 * fixed at construction because every setter is private. Each value passes through
 * Asserter.AssertIsNotNull before it is stored; EmsDocumentSerializer reads EmsVersion and
 * TransactionType to choose a document type.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class EmsFileSetInfo
	{
		private string _estimatingPlatform;
		private string _transactionType;
		private string _emsVersion;
		private string _softwareVersion;

		/// <summary>
		/// The parameter order differs from the property order, and all four are strings, so
		/// swapped arguments still compile.
		/// </summary>
		public EmsFileSetInfo(string emsVersion, string transactionType, string estimatingPlatform, string softwareVersion)
		{
			EmsVersion = emsVersion;
			TransactionType = transactionType;
			EstimatingPlatform = estimatingPlatform;
			SoftwareVersion = softwareVersion;
		}

		public string EstimatingPlatform
		{
			get { return _estimatingPlatform; }
			private set
			{
				Asserter.AssertIsNotNull("EstimatingPlatform", value);
				_estimatingPlatform = value;
			}
		}

		public string TransactionType
		{
			get { return _transactionType; }
			private set
			{
				Asserter.AssertIsNotNull("TransactionType", value);
				_transactionType = value;
			}
		}

		public string EmsVersion
		{
			get { return _emsVersion; }
			private set
			{
				Asserter.AssertIsNotNull("EmsVersion", value);
				_emsVersion = value;
			}
		}

		public string SoftwareVersion
		{
			get { return _softwareVersion; }
			private set
			{
				Asserter.AssertIsNotNull("SoftwareVersion", value);
				_softwareVersion = value;
			}
		}
	}
}
