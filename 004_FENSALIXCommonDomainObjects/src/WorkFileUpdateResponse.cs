using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A WorkFileUpdateResponse contains information about the result of a request to change a work file.
	/// </summary>
	public class WorkFileUpdateResponse<T> : XmlVersionConvertableBase where T : XmlVersionConvertableBase
	{
		#region Fields

		/// <summary>
		/// These fields are set only by the constructors or ReadXml; there are no public setters.
		/// </summary>
		private WorkFileUpdateResult _workFileUpdateResult;
		private UserStampBase _lockOwnerUserStamp;
		private T _latestData;

		#endregion Fields

		#region Constructors

		public WorkFileUpdateResponse()
		{
		}

		/// <summary>
		/// Constructs a WorkfileUpdateResponse, which can be used to indicate to a user requesting to
		/// update a work file whether or not the update was successful.
		/// </summary>
		/// <param name="workFileUpdateResult">The result of the update.</param>
		public WorkFileUpdateResponse(WorkFileUpdateResult workFileUpdateResult)
			: this(workFileUpdateResult, null, null)
		{
			// LockNotOwned is refused here because this overload passes no lock owner stamp, and
			// that result is meant to come with one.
			Asserter.Assert(workFileUpdateResult != WorkFileUpdateResult.LockNotOwned,
				"Invalid WorkFileUpdateResult detected.");
		}

		/// <summary>
		/// Constructs a WorkfileUpdateResponse, which can be used to indicate to a user requesting to
		/// update a work file whether or not the update was successful.
		/// </summary>
		/// <param name="workFileUpdateResult">The result of the update.</param>
		/// <param name="lockOwnerUserStamp">
		/// The <see cref="UserStampBase"/> object containing the data of the current lock owning user.
		/// </param>
		public WorkFileUpdateResponse(WorkFileUpdateResult workFileUpdateResult, UserStampBase lockOwnerUserStamp)
			: this(workFileUpdateResult, lockOwnerUserStamp, null)
		{
		}

		/// <summary>
		/// Constructs a WorkfileUpdateResponse, which can be used to indicate to a user requesting to
		/// update a work file whether or not the update was successful.
		/// </summary>
		/// <param name="workFileUpdateResult">The result of the update.</param>
		/// <param name="lockOwnerUserStamp">
		/// The <see cref="UserStampBase"/> object containing the data of the current lock owning user.
		/// </param>
		/// <param name="latestData">The latest version of the file data.</param>
		public WorkFileUpdateResponse(WorkFileUpdateResult workFileUpdateResult, UserStampBase lockOwnerUserStamp,
			T latestData)
		{
			_workFileUpdateResult = workFileUpdateResult;
			_lockOwnerUserStamp = lockOwnerUserStamp;
			_latestData = latestData;
		}

		#endregion Constructors

		#region Presentation Properties

		/// <summary>
		/// Gets the result of the update.
		/// </summary>
		public WorkFileUpdateResult UpdateResult
		{
			get { return _workFileUpdateResult; }
		}

		/// <summary>
		/// Gets the <see cref="UserStampBase"/> object containing the data of the current lock owning user.
		///	</summary>
		public UserStampBase LockOwnerUserStamp
		{
			get { return _lockOwnerUserStamp; }
		}

		/// <summary>
		/// Gets the latest version of the file data.
		/// </summary>
		public T LatestData
		{
			get { return _latestData; }
		}

		#endregion Presentation Properties

		#region Xml Properties and Methods

        private static class XmlTag
        {
            public const string Root = "workFileUpdateResponse";
            public const string WorkFileUpdateResult = "updateResult";
            public const string LatestData = "latestData";
        }

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// The read order is result, then latest data, then lock owner stamp, which matches the
			// order WriteXml uses.
			_workFileUpdateResult = XmlUtility.ReadRequiredElementAsEnumName<WorkFileUpdateResult>(
				xmlReader, XmlTag.WorkFileUpdateResult);

			_latestData = XmlUtility.ReadOptionalVersionedElement<T>(xmlReader, XmlTag.LatestData, versionNumber);

			// The stamp is optional; WriteXml writes it only when it is non-null, so a missing
			// stamp reads back as null.
			_lockOwnerUserStamp = UserStampSerializationFactory.CreateOptional(xmlReader);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// A local copy is used so that downgrading the result for older readers never changes
			// the stored _workFileUpdateResult.
			WorkFileUpdateResult workFileUpdateResult = _workFileUpdateResult;

			// CurrentVersion 16 requires clients to handle translation to WFUR.LockNotOwned
			if (versionNumber < 17 && workFileUpdateResult == WorkFileUpdateResult.DeletedWorkfile) {
				workFileUpdateResult = WorkFileUpdateResult.LockNotOwned;
			}

			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkFileUpdateResult, workFileUpdateResult);

			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.LatestData, versionNumber, _latestData);

			if (_lockOwnerUserStamp != null)
			{
				_lockOwnerUserStamp.WriteFullXml(xmlWriter);
			}
		}

		#endregion Xml Methods
	}
}
