/*
 * Field attribute, repeatable on one field, that pairs a description kept by DescriptionAttribute
 * with a category string exposed as Category.
 */
using System;
using System.ComponentModel;

namespace FENSALIX.Framework
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class CategorizedDescriptionAttribute : DescriptionAttribute
	{
		public CategorizedDescriptionAttribute(string category, string description)
			: base(description)
		{
			Category = category;
		}

		#region Properties
		public string Category { get; private set; }
		#endregion
	}
}
