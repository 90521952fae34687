/*
 * Byte-backed task states valued 1 to 4; zero names no state.
 */
using System;

namespace FENSALIX.Common.DomainObjects
{
	public enum RawTaskStatus : byte
	{
		Queued = 1,
		InProcess,
		Complete,
		Exception
	}
}
