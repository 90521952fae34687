/*
 * Extends SimpleIdentity with display, first and last names, while the base name carries a numeric
 * user ID as text. XML reading and writing first hand off to the base class and then handle the
 * three name elements in the same fixed order. ToSimpleIdentity drops the names and keeps only the
 * base name.
 */
using System;
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security
{
    [DebuggerDisplay("CoiaIdentity: {Name} {FirstName} {LastName}")]
    public sealed class CoiaIdentity
        : SimpleIdentity
    {
        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _firstName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _lastName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _displayName;
        #endregion

        /// <summary>
        /// Leaves the base name null, so UserID throws until a numeric name is set, for example by
        /// reading XML content.
        /// </summary>
        internal CoiaIdentity() : base(IdentityType.Coia, null)
        {

        }

        /// <summary>
        /// Passes "0" as the base name, so identities built this way report a UserID of 0.
        /// </summary>
        public CoiaIdentity(string displayName, string firstName, string lastName)
            : base(IdentityType.Coia, "0")
        {
            this.DisplayName = displayName;
            this.FirstName = firstName;
            this.LastName = lastName;
        }

        public int UserID
        {
            get
            {
                int result;
                // TryParse fails on a null, empty or non-numeric name: "42" yields 42, while "abc"
                // throws.
                if (int.TryParse(base.Name, out result) == false)
                    throw new Exception("Identity name not set!");
                return result;
            }
        }

        public string DisplayName
        {
            [DebuggerStepThrough] get { return _displayName; }
            set { _displayName = value; }
        }
        public string FirstName
        {
            [DebuggerStepThrough] get { return _firstName; }
            set { _firstName = value; }
        }
        public string LastName
        {
            [DebuggerStepThrough] get { return _lastName; }
            set { _lastName = value; }
        }

        public SimpleIdentity ToSimpleIdentity()
        {
            return new SimpleIdentity(base.Name);
        }

        public override void ReadContentXml(XmlReader xmlReader)
        {
            base.ReadContentXml(xmlReader);

            DisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DisplayName);
            FirstName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FirstName);
            LastName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.LastName);
        }

        public override void WriteContentXml(XmlWriter xmlWriter)
        {
            // Base content comes first, then display, first and last name, matching the order
            // ReadContentXml reads them.
            base.WriteContentXml(xmlWriter);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayName, DisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FirstName, FirstName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastName, LastName);
        }

        #region XmlTag
        /// <summary>
        /// Element names under which the three name properties are written and read.
        /// </summary>
        internal class XmlTag
        {
            internal const string DisplayName = "displayName";

            internal const string FirstName = "firstName";

            internal const string LastName = "lastName";
        }
        #endregion
    }
}
