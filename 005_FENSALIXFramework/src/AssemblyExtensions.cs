/*
 * Reflection helpers for assembly-level attributes of type A. GetAllAttributeOfType filters
 * GetCustomAttributes down to A into an array, and GetFirstAttributeOfType takes its first
 * element, or null when there is none.
 */
using System;
using System.Linq;
using System.Reflection;

namespace FENSALIX.Framework
{
	public static class AssemblyExtensions
	{
		public static A GetFirstAttributeOfType<A>(this Assembly assembly, bool inherit) where A : Attribute
		{
			return assembly.GetAllAttributeOfType<A>(inherit).FirstOrDefault();
		}

		public static A[] GetAllAttributeOfType<A>(this Assembly assembly, bool inherit) where A : Attribute
		{
			return assembly.GetCustomAttributes(typeof(A), inherit).OfType<A>().ToArray();
		}
	}
}
