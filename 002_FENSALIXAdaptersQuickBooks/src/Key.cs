using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// Usefull base class to derive from in order to create new fields. All fields are optional
    /// because in contrast to EntityKey, TransactionKey is always nested within other RetKeys.
    /// From the xml definitions of IDKeyList and IDKeyGroup you can deduct the accompanied ListID/TxnID, TimeCreated, TimeModified and EditSequence fields.
    /// Note that the Nullable fields are needed since a field can have two aggregates for the same record type, depending on the nesting level.
    /// e.g. a CustomerRet can have a TimeCreated node on the first level but also a timecreated nested within an Additional Data node.
    /// </summary>
    public abstract class Key
    {
        /// <summary>
        /// QuickBooksID holds a ListID or a TxnID, depending on which subclass writes or reads it.
        /// </summary>
        private string _quickBooksID;
        private DateTime? _timeCreated;
        private DateTime? _timeModified;
        private string _editSequence;

        public abstract void ReadXml(XmlElement parentElement);

        public abstract void WriteXml(XmlDocument doc, XmlElement parentNode, decimal qbXmlVersion);

        /// <summary>
        /// Without an explicit version these overloads pass 4.0.
        /// </summary>
        public void WriteXml(XmlDocument doc, XmlElement parentNode)
        {
            WriteXml(doc, parentNode, 4.0m);
        }

        public abstract void WriteXmlNoTimestamps(XmlDocument doc, XmlElement parentNode, decimal qbXmlVersion);

        public void WriteXmlNoTimestamps(XmlDocument doc, XmlElement parentNode)
        {
            WriteXmlNoTimestamps(doc, parentNode, 4.0m);
        }

        public string QuickBooksID
        {
            get { return _quickBooksID; }
            set { _quickBooksID = value; }
        }

        public DateTime? TimeCreated
        {
            get { return _timeCreated; }
            set { _timeCreated = value; }
        }

        public DateTime? TimeModified
        {
            get { return _timeModified; }
            set { _timeModified = value; }
        }

        /// <summary>
        /// The setter cuts the value to 16 characters and strips characters outside the accepted
        /// set, so the value read back may differ from the value assigned.
        /// </summary>
        public string EditSequence
        {
            get { return _editSequence; }
            set { _editSequence = Utility.TruncateString(value, 16); }
        }
    }

    /// <summary>
    /// Usefull base class to derive from in order to create new entities.
    /// All fields a required.
    /// From the xml definitions of IDKeyList and IDKeyGroup you can deduct the accompanied ListID, TimeCreated, TimeModified and EditSequence fields.
    /// </summary>
    internal class EntityKey : Key
    {
        /// <summary>
        /// Writes only ListID and EditSequence, and only when an ID is set; with no ID nothing is
        /// written.
        /// </summary>
        public override void WriteXmlNoTimestamps(XmlDocument doc, XmlElement parentNode, decimal qbXmlVersion)
        {
            if (QuickBooksID != null)
            {
                Utility.WriteQBXmlNode(doc, parentNode, "ListID", QuickBooksID);
                Utility.WriteQBXmlNode(doc, parentNode, "EditSequence", EditSequence);
            }
        }

        /// <summary>
        /// With no ID nothing is written. A missing TimeCreated or TimeModified is left out, and a
        /// present one is written as a date only, without the time.
        /// </summary>
        public override void WriteXml(XmlDocument doc, XmlElement parentElement, decimal qbXmlVersion)
        {
            if (QuickBooksID != null)
            {
                Utility.WriteQBXmlNode(doc, parentElement, "ListID", QuickBooksID);
                Utility.WriteQBXmlNode(doc, parentElement, "TimeCreated", Utility.ToQBDate(TimeCreated));
                Utility.WriteQBXmlNode(doc, parentElement, "TimeModified", Utility.ToQBDate(TimeModified));
                Utility.WriteQBXmlNode(doc, parentElement, "EditSequence", EditSequence);
            }
        }

        /// <summary>
        /// Any element that is absent becomes null. Each lookup returns the first match anywhere
        /// under parentElement, including nested elements.
        /// </summary>
        public override void ReadXml(XmlElement parentElement)
        {
            QuickBooksID = Utility.ReadQBXmlNode(parentElement, "ListID");
            TimeCreated = Utility.TextToDateTime(Utility.ReadQBXmlNode(parentElement, "TimeCreated"));
            TimeModified = Utility.TextToDateTime(Utility.ReadQBXmlNode(parentElement, "TimeModified"));
            EditSequence = Utility.ReadQBXmlNode(parentElement, "EditSequence");
        }
    }
}
