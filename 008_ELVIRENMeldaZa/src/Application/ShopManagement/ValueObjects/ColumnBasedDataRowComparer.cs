using System;
using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects
{
	/// <summary>
	/// Compares rows by the string form of chosen columns, so 1 and "1" count as equal.
	/// </summary>
	public class ColumnBasedDataRowComparer : IEqualityComparer<DataRow>
	{
		readonly string singleKey;
		readonly string[] otherKeys;

		public ColumnBasedDataRowComparer(string singleKey, params string[] otherKeys)
		{
			this.singleKey = singleKey;
			this.otherKeys = otherKeys;
		}

		/// <summary>
		/// A missing column name throws when the row is indexed.
		/// </summary>
		public bool Equals(DataRow x, DataRow y)
		{
			if (x == null && y == null) return true;
			if (x == null || y == null) return false;

			// DBNull.ToString() is empty, so a null value equals an empty string.
			if (string.Equals(x[singleKey].ToString(), y[singleKey].ToString()))
			{
				foreach (var key in otherKeys)
				{
					if (!string.Equals(x[key].ToString(), y[key].ToString())) return false;
				}
				return true;
			}
			return false;
		}

		public int GetHashCode(DataRow obj)
		{
			// The hash uses only the first key, which stays consistent with Equals because equal
			// rows always share that key's string form. It hashes that string form, as Equals
			// compares strings.
			return obj[singleKey].ToString().GetHashCode();
		}
	}
}
