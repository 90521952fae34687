namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Linq;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents an error report sent from a client machine.
    /// </summary>
    public class ErrorReport : XmlConvertableBase
    {
        /// <summary>
        /// Constants for the XML tags.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "errorReport";
            public const string Machine = "machine";
            public const string IP = "ip";
            public const string User = "user";
            public const string OS = "os";
            public const string Message = "message";
            public const string ApplicationVersion = "applicationVersion";
            public const string ApplicationStartTime = "applicationStartTime";
        }

        private string _machine;
        private string _ip;
        private string _user;
        private string _os;
        private string _message;
        private string _applicationVersion;
        private DateTime? _applicationStartTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorReport"/> class.
        /// </summary>
        public ErrorReport()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorReport"/> class.
        /// </summary>
        /// <param name="machine">The machine.</param>
        /// <param name="ip">The ip.</param>
        /// <param name="user">The user.</param>
        /// <param name="os">The os.</param>
        /// <param name="message">The message.</param>
        public ErrorReport(string machine, string ip, string user, string os, string message) 
            : this(machine, ip, user, os, message, string.Empty, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorReport"/> class.
        /// </summary>
        /// <param name="machine">The machine.</param>
        /// <param name="ip">The ip.</param>
        /// <param name="user">The user.</param>
        /// <param name="os">The os.</param>
        /// <param name="message">The message.</param>
        /// <param name="applicationVersion">The application version.</param>
        /// <param name="applicationStartTime">The application start time.</param>
        public ErrorReport(string machine, string ip, string user, string os, string message, string applicationVersion, DateTime? applicationStartTime)
        {
            // Values are stored as passed, with no trimming or validation. The shorter constructor
            // supplies an empty version string and a null start time.
            _machine = machine;
            _ip = ip;
            _user = user;
            _os = os;
            _message = message;
            _applicationVersion = applicationVersion;
            _applicationStartTime = applicationStartTime;
        }

        /// <summary>
        /// Gets the application start time.
        /// </summary>
        public DateTime? ApplicationStartTime
        {
            get { return _applicationStartTime; }
        }

        /// <summary>
        /// Gets the machine.
        /// </summary>
        public string Machine
        {
            get
            {
                return _machine;
            }
        }

        /// <summary>
        /// Gets or sets the IP.
        /// </summary>
        public string IP
        {
            get
            {
                return _ip;
            }
            set
            {
                // IP is the only property with a setter, so it can be changed after the report is
                // built.
                _ip = value;
            }
        }

        /// <summary>
        /// Gets the user.
        /// </summary>
        public string User
        {
            get
            {
                return _user;
            }
        }

        /// <summary>
        /// Gets the os.
        /// </summary>
        public string OS
        {
            get
            {
                return _os;
            }
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        public string Message
        {
            get
            {
                return _message;
            }
        }

        /// <summary>
        /// Gets the application version.
        /// </summary>
        public string ApplicationVersion
        {
            get
            {
                return _applicationVersion;
            }
        }

        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        #region XML Converter

        /// <summary>
        /// Reads the <see cref="XmlReader"/>'s contents and populates this instance with them.
        /// </summary>
        /// <param name="xmlReader">The <see cref="XmlReader"/>.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Every element is optional, so a report with missing fields reads back with nulls.
            // The order must match WriteXml.
            _machine = xmlReader.ReadOptionalElement(XmlTag.Machine);
            _ip = xmlReader.ReadOptionalElement(XmlTag.IP);
            _user = xmlReader.ReadOptionalElement(XmlTag.User);
            _os = xmlReader.ReadOptionalElement(XmlTag.OS);
            _message = xmlReader.ReadOptionalElement(XmlTag.Message);
            _applicationVersion = xmlReader.ReadOptionalElement(XmlTag.ApplicationVersion);
            _applicationStartTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.ApplicationStartTime);
        }

        /// <summary>
        /// Writes the contents from this object to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="XmlWriter"/>.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Null fields produce no element, so the written order is the only thing that keeps
            // ReadXml aligned.
            xmlWriter.WriteOptionalElement(XmlTag.Machine, _machine);
            xmlWriter.WriteOptionalElement(XmlTag.IP, _ip);
            xmlWriter.WriteOptionalElement(XmlTag.User, _user);
            xmlWriter.WriteOptionalElement(XmlTag.OS, _os);
            xmlWriter.WriteOptionalElement(XmlTag.Message, _message);
            xmlWriter.WriteOptionalElement(XmlTag.ApplicationVersion, _applicationVersion);
            xmlWriter.WriteOptionalElement(XmlTag.ApplicationStartTime, _applicationStartTime);
        }

        #endregion
    }
}
