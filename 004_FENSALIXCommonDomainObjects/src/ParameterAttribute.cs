/*
 * An attribute for any target that holds one Type, set through its constructor, in Parameter.
 */
using System;

namespace FENSALIX.Common.DomainObjects {
    [AttributeUsage(AttributeTargets.All)]
    public class ParameterAttribute : Attribute
    {
        public Type Parameter { get; set; }
        public ParameterAttribute(Type paremerEditor)
        {
            Parameter = paremerEditor;
        }
    }
}
