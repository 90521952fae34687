namespace FENSALIX.Framework
{
	using System;
    using Microsoft.Win32;

	/// <summary>
	/// Static class that provides static registry utility methods.
	/// </summary>
	public static class RegistryExtensions
	{
		#region Subkey Methods
		/// <summary>
		/// Method to find out if a key with a given name exists.
		/// </summary>
		/// <param name="key">key parent</param>
		/// <param name="name">name to find registry key with</param>
		/// <returns>True if key exists</returns>
		public static bool SubKeyExists(this RegistryKey key, string name)
		{
			// OpenSubKey returns null when the subkey is missing. The key opened here is
			// read-only.
			return (null != key.OpenSubKey(name));
		}

		/// <summary>
		/// Create or open a registry subkey.
		/// </summary>
		/// <param name="parentKey">The parent key.</param>
		/// <param name="name">The name of the sub key.</param>
		/// <returns>The subkey.</returns>
		public static RegistryKey CreateOrOpenSubKey(this RegistryKey parentKey, string name)
		{
			// Opens read-only if the key exists. A newly created key is writable regardless.
			return CreateOrOpenSubKey(parentKey, name, false);
		}

		/// <summary>
		/// Create or open a registry sub key specifying write mode.
		/// </summary>
		/// <param name="parentKey">The parent key.</param>
		/// <param name="name">The name of the sub key.</param>
		/// <param name="writable">Should the key be opened in writable mode.</param>
		/// <returns>The subkey.</returns>
		public static RegistryKey CreateOrOpenSubKey(this RegistryKey parentKey, string name, bool writable)
		{
			// Retrieve key
			RegistryKey key = parentKey.OpenSubKey(name, writable);
			if (key == null)
			{
                // CreateSubKey always opens with write access, so writable only affects keys that
                // already existed. The caller owns the returned key and must dispose it.
                key = parentKey.CreateSubKey(name);
			}

			return key;
		}
		#endregion

		#region GetValue wrapper methods.

		/// <summary>
		/// GetValue wrapper method, casts return value to specified type.
		/// </summary>
		/// <typeparam name="T">Type of value to be returned.</typeparam>
		/// <param name="key">Key. The Registry key to search.</param>
		/// <param name="name">Name. The name of the value to retrieve.</param>
		/// <returns>The value, cast to the specified type.</returns>
		public static T GetValue<T>(this RegistryKey key, string name)
		{
			// A missing value returns null, which fails for a value type T. The cast unboxes, so T
			// must match the stored kind exactly. For example, a DWORD comes back as int, so
			// reading it as long throws InvalidCastException.
			return (T)key.GetValue(name);
		}

		/// <summary>
		/// GetValue wrapper method, casts return value to specified type.
		/// </summary>
		/// <typeparam name="T">Type of value to be returned.</typeparam>
		/// <param name="key">Key. The Registry key to search.</param>
		/// <param name="name">Name. The name of the value to retrieve.</param>
		/// <param name="defaultValue">The value to return if name does not exist.</param>
		/// <returns>The value, cast to the specified type.</returns>
		public static T GetValue<T>(this RegistryKey key, string name, T defaultValue)
		{
			// defaultValue is used only when the name does not exist. A value of another kind
			// still fails the cast.
			return (T)key.GetValue(name, defaultValue);
		}

		/// <summary>
		/// GetValue wrapper method, casts return value to specified type.
		/// </summary>
		/// <typeparam name="T">Type of value to be returned.</typeparam>
		/// <param name="key">Key. The Registry key to search.</param>
		/// <param name="name">Name. The name of the value to retrieve.</param>
		/// <param name="defaultValue">The value to return if name does not exist.</param>
		/// <param name="options">Options on how the data should be retrieved.</param>
		/// <returns>The value, cast to the specified type.</returns>
		public static T GetValue<T>(this RegistryKey key, string name, T defaultValue, RegistryValueOptions options)
		{
			// Options such as DoNotExpandEnvironmentNames leave %NAME% references in expandable
			// strings unexpanded.
			return (T)key.GetValue(name, defaultValue, options);
		}
		#endregion
	}
}
