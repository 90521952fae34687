/*
 * Attaches a short text to a member; EnumUtility.GetShortDescription reads it. Two instances are
 * equal when their descriptions match. IsDefaultAttribute is true for the empty description held
 * by Default, which the parameterless constructor also produces.
 */
using System;

namespace FENSALIX.Framework
{
    public sealed class ShortDescriptionAttribute : Attribute
    {
        public static readonly ShortDescriptionAttribute Default = new ShortDescriptionAttribute();

        public ShortDescriptionAttribute() : this(string.Empty)
        {
        }

        public ShortDescriptionAttribute(string description)
        {
            this.DescriptionValue = description;
        }

        public override bool Equals(object obj)
        {
            if (obj == this)
            {
                return true;
            }

            var other = obj as ShortDescriptionAttribute;
            return (other != null) && other.Description == this.Description;
        }

        public override int GetHashCode()
        {
            return this.Description.GetHashCode();
        }

        public override bool IsDefaultAttribute()
        {
            return this.Equals(Default);
        }

        public string Description => this.DescriptionValue;

        private string DescriptionValue { get; set; }
    }
}
