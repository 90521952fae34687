/*
 * Builds the concrete paysheet from serialized XML: it first reads the worker type stored under
 * the paysheet's worker element, then deserializes the same string into a WorkerPaysheet or
 * TeamPaysheet; any other type throws.
 */
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
	public static class PaysheetFactory
	{
		public static PaysheetBase Create(string paysheetXml)
		{
			var workerType = PaysheetBase.ReadPaysheetWorkerType(paysheetXml);
			switch (workerType)
			{
				case Common.DomainObjects.AbstractWorkerType.Worker:
					var workerPaysheet = new WorkerPaysheet();
					workerPaysheet.Deserialize(paysheetXml);
					return workerPaysheet;
				case Common.DomainObjects.AbstractWorkerType.Team:
					var teamPaysheet = new TeamPaysheet();
					teamPaysheet.Deserialize(paysheetXml);
					return teamPaysheet;
				default:
					throw new FENSALIXEnumSwitchException(workerType);
			}
		}
	}
}
