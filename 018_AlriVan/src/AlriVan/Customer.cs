/*
 * Serializable record whose three string properties map to XML elements named id, lastVisit and
 * entity.
 */
using System;
using System.Xml.Serialization;

namespace AlriVan
{
    [Serializable]
    public class Customer
    {
        [XmlElement("id")]
        public string id { get; set; }

        [XmlElement("lastVisit")]
        public string lastVisit { get; set; }

        [XmlElement("entity")]
        public string entity { get; set; }
    }

}
