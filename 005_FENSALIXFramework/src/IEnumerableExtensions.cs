/*
 * Foreach asserts the action is not null, runs it on every item right away, and returns the same
 * sequence for chaining.
 */
using System;
using System.Collections.Generic;

namespace FENSALIX.Framework
{
	public static class IEnumerableExtensions
	{
		public static IEnumerable<T> Foreach<T>(this IEnumerable<T> enumerable, Action<T> action)
		{
			Asserter.AssertIsNotNull("action", action);

			foreach (T item in enumerable)
			{
				action(item);
			}

			return enumerable;
		}
	}
}
