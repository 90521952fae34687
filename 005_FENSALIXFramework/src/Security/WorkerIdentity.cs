/*
 * Represents a worker as a SimpleIdentity of type Worker. It also carries a worker ID, display
 * name, first and last name, and a service-writer flag. UserID is not stored; it is parsed from
 * the base Name each time it is read. For XML, the base class handles its own content first, and
 * then the five worker elements are read or written in one fixed sequence. WriteContentXml emits
 * them in the same order that ReadContentXml consumes them.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security
{
    [DebuggerDisplay("WorkerIdentity: {Name} {FirstName} {LastName}")]
    public sealed class WorkerIdentity : SimpleIdentity
    {
        /// <summary>
        /// Passes null as the base name, so UserID throws until a parseable name is set.
        /// </summary>
        internal WorkerIdentity() : base(IdentityType.Worker, null)
        {
        }

        public WorkerIdentity(string name, int workerID, string displayName, string firstName, string lastName, bool isServiceWriter) :
            base(IdentityType.Worker, name)
        {
            WorkerID = workerID;
            DisplayName = displayName;
            FirstName = firstName;
            LastName = lastName;
            IsServiceWriter = isServiceWriter;
        }

        #region Properties

        /// <summary>
        /// Gets the user ID.
        /// </summary>
        public int UserID
        {
            get
            {
                // A Name of "42" yields 42; null, "" or "abc" fail TryParse and throw, even though
                // the message only mentions an unset name.
                int userID;
                if (int.TryParse(this.Name, out userID) == false)
                    throw new Exception("Identity name not set!");

                return userID;
            }
        }

        /// <summary>
        /// Gets the worker ID.
        /// </summary>
        public int WorkerID { get; private set; }
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// Gets or sets the is service writer.
        /// </summary>
        public bool IsServiceWriter { get; set; }

        #endregion

        #region Methods

        public SimpleIdentity ToSimpleIdentity()
        {
            // Carries over only Name; the worker ID, names and service-writer flag are dropped.
            return new SimpleIdentity(this.Name);
        }

        #endregion

        #region IXmlSerializable Members

        internal class XmlTag
        {
            internal const string WorkerID = "workerID";
            internal const string DisplayName = "displayName";
            internal const string FirstName = "firstName";
            internal const string LastName = "lastName";
            internal const string IsServiceWriter = "isServiceWriter";
        }

        public override void ReadContentXml(XmlReader xmlReader)
        {
            // Base content comes before the worker elements in the XML, so it is read first.
            base.ReadContentXml(xmlReader);

            WorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.WorkerID);
            DisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DisplayName);
            FirstName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FirstName);
            LastName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.LastName);
            // A missing isServiceWriter element reads as false, even though WriteContentXml always
            // writes one.
            IsServiceWriter = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsServiceWriter) ?? false;
        }

        public override void WriteContentXml(XmlWriter xmlWriter)
        {
            // Written before the worker elements so the output matches the order ReadContentXml
            // reads.
            base.WriteContentXml(xmlWriter);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerID, this.WorkerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayName, this.DisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FirstName, this.FirstName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastName, this.LastName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsServiceWriter, this.IsServiceWriter);
        }

        #endregion
    }
}
