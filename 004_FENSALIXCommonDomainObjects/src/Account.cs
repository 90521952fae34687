/*
 * Account is the common base of part, labor and miscellaneous accounts. It adds account-level
 * settings to the ID, name, sequence and active flag it inherits through IDMapBase and
 * ListConvertableBase. Subclasses fix AccountType through the one-argument constructor and
 * override GetTypeName and xmlTagRoot. Their ReadXml and WriteXml call this class first, and this
 * class calls IDMapBase first, so the element order is ID, then the base list fields, then the
 * account fields, then the subclass fields. Comparison through CompareTo(object) orders accounts
 * by name only, ignoring case and ignoring Sequence.
 */
using System;
using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class Account : IDMapBase
    {
        #region constructors

        /// <summary>
        /// Compact constructor, for de-serialization
        /// </summary>
        public Account()
        {}

        /// <summary>
        /// Normal constructor
        /// </summary>
        public Account(
            AccountType accountType)
        {
            AccountType = accountType;
        }

        #endregion constructors

        public AccountType AccountType { get; set; }

        public string AccountTypeDefinitionName { get; set; }

        public bool IsCustom { get; set; }

        public decimal GrossProfitGoalPercent { get; set; }

        public virtual string GetTypeName
        {
            get { return "Account"; }
        }

        public string FullName
        {
            // For a PartAccount named "Brakes" this gives "Part - Brakes", because GetTypeName is
            // virtual and each subclass supplies its own prefix.
            get { return string.Format("{0} - {1}", GetTypeName, Name); }
        }

        public int AccountDefinitionID { get; set; }

        #region XML

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        #endregion XML

        #region IComparable Members

        public int CompareTo(Account other)
        {
            // A null other returns 1, so null sorts before any account.
            if (other == null)
            {
                return 1;
            }
            else
            {
                // The true argument makes this ignore case, so "brakes" and "Brakes" compare as 0.
                return string.Compare(Name, other.Name, true);
            }
        }

        /// <summary>
        /// Implements System.IComparable
        /// </summary>
        public override int CompareTo(object obj)
        {
            // Any object that is not an Account becomes null here and so also yields 1.
            Account acc = obj as Account;
            return CompareTo(acc);
        }

        #endregion

        #region XmlConvertableBase overrides

        protected override string xmlTagRoot
        {
            get { return XmlRootTag; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // Fields are read in the same order WriteXml writes them. AccountType travels as its
            // numeric value, matching the int cast on write.
            AccountType = XmlUtility.ReadRequiredElementAsEnumID<AccountType>(xmlReader, XmlTag.AccountType);
            AccountTypeDefinitionName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.AccountTypeDefinitionName);
            IsCustom = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCustom);
            GrossProfitGoalPercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.GrossProfitGoalPercent);
            // A missing element falls back to 0 instead of failing, so documents without it still
            // load.
            AccountDefinitionID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AccountDefinitionID) ?? 0;
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountType, (int)AccountType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountTypeDefinitionName, AccountTypeDefinitionName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCustom, IsCustom);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GrossProfitGoalPercent, GrossProfitGoalPercent);
            // Written through the version-aware helper with 29, the same number the account
            // collections map to schema 1.43. The read side tolerates the element being absent.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.AccountDefinitionID, versionNumber, 29, AccountDefinitionID);
        }

        #endregion XmlConvertableBase overrides

        #region XmlTag

        /// <summary>
        /// XML tags
        /// </summary>
        private class XmlTag : ListConvertableBase.XmlTag
        {
            /// <summary>
            /// XML tags
            /// </summary>
            public const string Root = "account";
            public const string AccountType = "accountType";
            public const string AccountTypeDefinitionName = "accountTypeDefinitionName";
            public const string IsCustom = "isCustom";
            public const string GrossProfitGoalPercent = "grossProfitGoalPercent";
            public const string AccountDefinitionID = "accountDefinitionID";
        }

        #endregion XmlTag
    }
}
