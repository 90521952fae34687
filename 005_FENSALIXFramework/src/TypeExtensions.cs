/*
 * Type checks: IsNullableType is true for Nullable<> and its constructed forms such as int?, and
 * false otherwise. IsAnonymousType requires both CompilerGeneratedAttribute on the type and
 * "AnonymousType" in a non-null FullName.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FENSALIX.Framework
{
	public static class TypeExtensions
	{
		public static bool IsNullableType(this Type type)
		{
			return type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof (Nullable<>));
		}

		public static bool IsAnonymousType(this Type type)
		{
			bool hasCompilerGeneratedAttribute = type.GetCustomAttributes(typeof(CompilerGeneratedAttribute), false).Any();
			bool nameContainsAnonymousType = type.FullName != null && type.FullName.Contains("AnonymousType");
			return hasCompilerGeneratedAttribute && nameContainsAnonymousType;
		}
	}
}
