using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Mimic the UI element that can be selected from a user-friendly menu.
    /// Also, define the behavior of how the selected object can be identified when it is read
    /// from the run-time database.
    /// </summary>
    public abstract class ListConvertableBase : XmlVersionConvertableBase, IComparable<ListConvertableBase>, IComparable
    {
        /// <summary>
        /// Each XML element corresponds to a property and a non-public member variable
        /// </summary>
        protected class XmlTag
        {        
            public const string Name = "name";        
            public const string Sequence = "seq";        
            public const string IsActive = "active";
        }

        #region instance data

        private string _name;
        private int? _sequence;
        private bool _isActive;

        #endregion

        #region instance properties

        /// <summary>
        /// Trimmed, user-friendly name of the thing
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // The name is trimmed before the null check, so surrounding whitespace is never
                // stored.
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsNotNull("Name", trimmedString);
                _name = trimmedString;
            }
        }

        /// <summary>
        /// If not null, sort the item in the list according to this value
        /// </summary>
        public virtual int? Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }

        /// <summary>
        /// If not active, do not offer this item to users when adding new...
        /// </summary>
        public virtual bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        #endregion instance properties

        /// <summary>
        /// If the this.Sequence and other.Sequence are both non-null, sort by it.
        /// Otherwise, sort lexically by name.
        /// </summary>
        public virtual int CompareTo(ListConvertableBase other)
        {
            if (other == null)
                return 1;

            // Sequence wins only when both items have one; a sequenced item compared with an
            // unsequenced one falls back to name order.
            if (Sequence != null && other.Sequence != null)
                return Sequence.Value.CompareTo(other.Sequence.Value);

            // This is a culture-sensitive, case-sensitive comparison, and it fails if Name was
            // never set.
            return Name.CompareTo(other.Name);
        }

        /// <summary>
        /// Implements: System.IComparable
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            // A non-ListConvertableBase argument becomes null, so it sorts before this item rather
            // than throwing.
            ListConvertableBase other = obj as ListConvertableBase;

            return CompareTo(other);
        }

        /// <summary>
        /// Element name of object in XML, provided by concrete classes
        /// </summary>
        public override string XmlTagRoot
        {
            get { return xmlTagRoot; }
        }

        /// <summary>
        /// Element name of object in XML, provided by concrete classes
        /// </summary>
        protected abstract string xmlTagRoot { get; }

        #region Xml read and write items, provided by concrete classes

        /// <summary>
        /// Read/write base properties from an XML reader.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Order is name, seq, active; seq may be absent, meaning no sequence and name-only
            // sorting.
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            Sequence = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.Sequence);
            IsActive = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsActive);
        }

        /// <summary>
        /// Read/write base properties from an XML reader.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Sequence, Sequence);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsActive, IsActive);
        }

        #endregion

        /// <summary>
        /// Format: {Name}
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
