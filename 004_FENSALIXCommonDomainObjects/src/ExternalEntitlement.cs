/*
 * Holds a code and a name, each checked by Asserter in the constructor, the only place either
 * property is set.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// External Person Entitlement
    /// </summary>
    public sealed class ExternalEntitlement
    {
       

        public ExternalEntitlement(string code, string name)
        {
            // Each value goes to Asserter before it is stored, with its own bounds: 1 and 50 for
            // the code, 1 and 100 for the name.
            Asserter.AssertIsValidString("code", code, 1, 50, false);
            Code = code;
            Asserter.AssertIsValidString("name", name, 1, 100, false);
            Name = name;
        }

        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// Person Name.
        /// </summary>
        public string Name { get; private set; }
    }
}
