/*
 * Marks properties with a serialized field width and a required flag. GetLength returns that
 * width, plus two for variable fields unless the format is server-to-client; for example, a
 * variable width of 6 serializes as 8.
 */
using System;

namespace FENSALIX.Common.DomainObjects {
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AssignmentInterfaceFieldAttribute : Attribute {
		public AssignmentInterfaceFieldAttribute(int length, bool isRequired) {
			Length = length;
			IsRequired = isRequired;
		}

		public AssignmentInterfaceFieldAttribute(int length, bool isRequired, bool isVariable) {
			Length = length;
			IsRequired = isRequired;
			IsVariable = isVariable;
		}

		public int Length { get; private set; }

		public bool IsRequired { get; private set; }

		/// <summary>
		/// Stays false when the two-argument constructor is used.
		/// </summary>
		public bool IsVariable { get; private set; }

		/// <summary>Length when serialized.</summary>
		public int GetLength(Boolean isServerToClientFormat) => Length +
		                                                        (IsVariable && !isServerToClientFormat ? 2 : 0);
	}
}
