/*
 * Marks a property with an AllowEditWhenIdPresent flag, which is false unless it is set by name
 * where the attribute is applied.
 */
using System;
using FENSALIX.Framework;

using FENSALIX.Framework.Xml;







namespace FENSALIX.Common.DomainObjects
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IDMapBaseItemBehaviorAttribute : Attribute
    {
        public bool AllowEditWhenIdPresent { get; set; }		
        
        public IDMapBaseItemBehaviorAttribute()
        {
            this.AllowEditWhenIdPresent = false;
        }
    }

}
