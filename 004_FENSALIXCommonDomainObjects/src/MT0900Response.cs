/*
 * Holds a list of alerts and converts it to and from XML, with each alert reading and writing its
 * own elements directly under this message's root. Reading appends alerts until the reader's
 * current name equals the root tag, and callers get a copy of the list through GetAlerts.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Diagnostics;

namespace FENSALIX.Common.DomainObjects 
{
    /// <summary>
    /// Get Alerts Response
    /// </summary>
    public sealed class MT0900Response : XmlConvertableBase 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Alert> _alerts;

        /// <summary>
        /// Constructor
        /// </summary>
        public MT0900Response()
        {
            _alerts = new List<Alert>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MT0900Response(ICollection<Alert> alerts)
        {
            // Copies the given collection, so later changes to the caller's collection do not
            // affect this response; a null argument makes the List constructor throw.
            _alerts = new List<Alert>(alerts);
        }

        /// <summary>
        /// Set of Alert objects
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public Alert[] GetAlerts
        {
            // Returns a new array on each call, so callers cannot change the stored list through
            // it.
            [DebuggerStepThrough]
            get { return _alerts.ToArray(); }
        }

        /// <summary>
        /// XML Root Tag
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override string XmlTagRoot
        {
            [DebuggerStepThrough]
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // With no alerts present the loop ends at once. Each Alert.ReadXml call must move the
            // reader forward, or this loop never ends.
            while (xmlReader.Name != XmlTag.Root)
            {
                Alert alert = new Alert();
                alert.ReadXml(xmlReader);
                _alerts.Add(alert);
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            foreach (Alert alert in _alerts)
            {
                alert.WriteXml(xmlWriter);
            }
        }

        class XmlTag
        {
            public const string Root = "mt0900Response";
        }
    }
}
