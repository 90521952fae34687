/*
 * Walks an exception and its InnerException chain, outermost first, returning the first exception
 * of type T or a subclass; it gives up after 64 exceptions, and a null start returns false with a
 * null result.
 */
using System;

namespace FENSALIX.Framework
{
	public static class ExceptionUtility
	{
		private const int INNER_EXCEPTION_DEPTH_SEARCH_MAXIMUM = 64;

		public static bool TryFind<T>(Exception ex, out T foundException) where T : Exception
		{
			Type exceptionType = typeof(T);
			int counter = 0;

			for (Exception curEx = ex; curEx != null; curEx = curEx.InnerException)
			{
				if (curEx.GetType().Equals(exceptionType) || curEx.GetType().IsSubclassOf(exceptionType))
				{
					foundException = curEx as T;
					return true;
				}

				if (++counter >= INNER_EXCEPTION_DEPTH_SEARCH_MAXIMUM)
				{
					break;
				}
			}

			foundException = null;
			return false;
		}
	}
}
