/*
 * Worker states Active (1) and Inactive (2), each with display text.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum WorkerStatus
  {
    [Description("Active")]
		Active		= 1,

    [Description("Inactive")]
		Inactive	= 2
  }
}
