namespace FENSALIX.Common.DomainObjects
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Collections.Generic;

	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;
	using FENSALIX.Framework.Tracing;

    /// <summary>
    /// ID, display name and wage pay type only; the fields are settable just through the
    /// constructor or ReadXml, so the object is read-only to callers.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("WorkerHeader: {ID} {DisplayName}")]
    public class WorkerHeader : XmlConvertableBase
    {
        #region XmlTag private nested class definition...

        private static class XmlTag
        {
            public const String Root = "worker";
            public const String ID = "id";
            public const String DisplayName = "displayName";
            public const String WagePayType = "wagePayType";
        }

        #endregion
        #region Members and Properties

        /// <summary>
        /// Gets the user ID.
        /// </summary>
        /// <remarks>
        /// <para>
        /// An <paramref name="int" /> is used instead
        /// of an <paramref name="Int32" />.
        /// </para>
        /// </remarks>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _id;

        /// <summary>
        /// Gets the display name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _displayName;

        /// <summary>
        /// Gets the wage pay type
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private WagePayType _wagePayType;

        #endregion

        #region ctors and initialization

        /// <summary>
        /// <para>
        /// Initializes a new, empty instance of the <see cref="WorkerHeader" /> class
        /// for reading from xml.
        /// </para>
        /// </summary>
        public WorkerHeader()
        { }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="WorkerHeader" /> class.
        /// </para>
        /// </summary>
        /// <param name="id">
        /// Gets the user ID.
        /// </param>
        /// <param name="displayName">
        /// Gets the display name.
        /// </param>
        /// <param name="wagePayType">
        /// Gets the wage pay type.
        /// </param>
        public WorkerHeader(int id, String displayName, WagePayType wagePayType)
        {
            _id = id;
            _displayName = displayName;
            _wagePayType = wagePayType;
        }
        #endregion

        #region Public properties.

        /// <summary>
        /// <para>
        /// Gets the user ID.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-Only.
        /// </para>
        /// </remarks>
        public int ID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _id; }
        }

        /// <summary>
        /// <para>
        /// Gets the display name.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-only.
        /// </para>
        /// </remarks>
        public String DisplayName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _displayName; }
        }

        /// <summary>
        /// <para>
        /// Gets the wage pay type.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-only.
        /// </para>
        /// </remarks>
        public WagePayType WagePayType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _wagePayType; }
        }

        #endregion

        #region XmlSerializable members...

        /// <summary>
        /// Xml root node tag.
        /// </summary>
        public new static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Xml root node tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Copies the data from the given XML node into this instance.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // ReadXml is the one place outside the constructor that overwrites the read-only
            // fields; the element order must match WriteXml.
            _id = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            _displayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DisplayName);
            _wagePayType = XmlUtility.ReadRequiredElementAsEnumName<WagePayType>(xmlReader, XmlTag.WagePayType);
        }

        /// <summary>
        /// Writes the xml representation of this instance.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayName, _displayName);
            // The wage pay type is written as an enum value, and ReadXml reads it back by enum
            // name, so renaming a WagePayType member breaks existing XML.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WagePayType, _wagePayType);
        }

        #endregion

        #region ---- NameComparer Class...

        /// <summary>
        /// <para>
        /// Nested comparer class used to compare <see cref="WorkerHeader" />
        /// instances.
        /// </para>
        /// </summary>
        public class NameComparer : System.Collections.Generic.IComparer<WorkerHeader>
        {
            #region IComparer<WorkerHeader> Members

            /// <summary>
            /// <para>
            /// Compares two objects and returns a value indicating whether one
            /// is less than, equal to, or greater than the other.
            /// </para>
            /// </summary>
            /// <param name="ex">The first object to compare.</param>
            /// <param name="ey">The second object to compare.</param>
            /// <returns>
            /// <para>
            /// 0 - ex is = to ey
            /// </para>
            /// <para>n &lt; 0 - ex is &lt; ey.</para>
            /// <para>n &gt; 0 - ex is &gt; ey.</para>
            /// <para>
            /// If both are null, 0 is returned.  Null compares less than any
            /// non-null value.
            /// </para>
            /// </returns>
            /// <remarks>
            /// <para>
            /// This implementation is based on worker's display name comparison.
            /// </para>
            /// </remarks>
            public int Compare(WorkerHeader ex, WorkerHeader ey)
            {
                // Nulls sort first: two nulls are equal and a null is less than any worker, so
                // sorting a list that contains nulls does not throw.
                if (ex == null && ey == null) return 0;
                if (ex == null) return -1;
                if (ey == null) return 1;

                // Names are compared case-insensitively with the current culture, so "smith" and
                // "Smith" compare equal and their relative order after sorting is not defined.
                return new CaseInsensitiveComparer().Compare(ex.DisplayName, ey.DisplayName);
            }

            #endregion
        }

        #endregion
    }
}
