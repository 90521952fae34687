/*
 * Generic contract exposing a read-only Key whose type must implement IComparable.
 */
using System;

namespace FENSALIX.Common.DomainObjects
{
	public interface IKeyable<T> where T : IComparable
	{
		T Key { get; }
	}
}
