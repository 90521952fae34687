using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Class that does nothing but deserializes the correct request type.
    /// </summary>
    internal static class ExpressSetupSectionDataRequestFactory
    {
        /// <summary>
        /// Deserializes a Request object based on the <see cref="XmlReader.Name"/> property of the <paramref name="xmlReader"/> parameter.  Deserialization
        /// must be based on <see cref="XmlReader.Name"/> because the types are defined by tags under the 'root'
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <exception cref="FENSALIXEnumSwitchException">If the xmlReader.Name is not one of the ones expected.</exception>
        /// <returns>A ConvertableType object.</returns>
        internal static XmlConvertableBase Create(XmlReader xmlReader)
        {
            // The element name at the reader's current position selects the concrete request type.
            // The reader must be positioned on a child start tag.
            XmlConvertableBase request;
            if (xmlReader.Name == ExpressSetupSectionEmployeeDataRequest.XmlRootTag)
            {
                request = new ExpressSetupSectionEmployeeDataRequest();
            }
            else if (xmlReader.Name == ExpressSetupSectionLocationDataRequest.XmlRootTag)
            {
                request = new ExpressSetupSectionLocationDataRequest();
            }
            else if (xmlReader.Name == ExpressSetupSectionVendorDataRequest.XmlRootTag)
            {
                request = new ExpressSetupSectionVendorDataRequest();
            }
            else
            {
                // An unknown element name stops the whole list read instead of being skipped.
                throw new FENSALIXEnumSwitchException(xmlReader.Name);
            }
            // The full read consumes the child element, including its end tag, so the caller's
            // loop moves on to the next sibling.
            request.ReadFullXml(xmlReader);
            return request;
        }
    }

    /// <summary>
    /// Class that represents a list of requests for express setup section data.
    /// </summary>
    public sealed class ExpressSetupSectionDataRequestList : XmlConvertableBase, IList<XmlConvertableBase>
    {
        /// <summary>
        /// Method that deserializes this object from the string passed.
        /// </summary>
        /// <param name="serializedRepresentation">The string containing the serialized version of this instance.</param>
        public void Deserialize(string serializedRepresentation)
        {
            // Parses a whole XML string into this list. Items are appended to whatever the list
            // already holds.
            using (TextReader textReader = new StringReader(serializedRepresentation))
            {
                // DTD processing is prohibited, so a document that declares a DTD fails to parse
                // instead of having its entities expanded.
                using (XmlReader xmlReader = new XmlTextReader(textReader) { DtdProcessing = DtdProcessing.Prohibit })
                {
                    // MoveToContent skips the XML declaration and whitespace so the reader sits on
                    // the root element.
                    xmlReader.MoveToContent();
                    this.ReadFullXml(xmlReader);
                }
            }
        }

        private static class XmlTag
        {
            public const string Root = "expressSetupSectionDataRequestList";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Writes the contained data in the <see cref="XmlWriter"/> at its current position.
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // Each item writes its own root tag, which is the element name the factory later uses
            // to pick the type on read.
            foreach (XmlConvertableBase convertable in this._innerList)
            {
                convertable.WriteFullXml(xmlWriter);
            }
        }

        /// <summary>
        /// Deserializes the contained data in the <see cref="XmlReader"/> at its current position.
        /// </summary>
        /// <param name="xmlReader"></param>
        public void ReadFullXml(System.Xml.XmlReader xmlReader)
        {
            // An empty root such as <expressSetupSectionDataRequestList/> has no end tag, so only
            // the single node is consumed and the list is left unchanged.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }
            // The depth is saved before the start tag is read. Children sit deeper, so the loop
            // ends when the reader returns to the end tag at this depth.
            int startDepth = xmlReader.Depth;
            xmlReader.ReadStartElement(XmlTag.Root);

            // This loop assumes each child read consumes its entire element. A child read that
            // stops early would be handed to the factory again, and the factory throws on any
            // unknown name.
            while (xmlReader.Depth > startDepth)
            {
                this.ReadXml(xmlReader);
            }

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Deserializes the contained data in the <see cref="XmlReader"/> at its current position.
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // One call reads exactly one child element and adds the resulting request.
            XmlConvertableBase request = ExpressSetupSectionDataRequestFactory.Create(xmlReader);
            this._innerList.Add(request);
        }

        /// <summary>
        /// Backing store for the IList members below. The list keeps items in the order they were
        /// read or added, and duplicates are allowed.
        /// </summary>
        private readonly List<XmlConvertableBase> _innerList = new List<XmlConvertableBase>();

        #region IList<XmlConvertableBase> Members

        public int IndexOf(XmlConvertableBase item)
        {
            return this._innerList.IndexOf(item);
        }

        public void Insert(int index, XmlConvertableBase item)
        {
            this._innerList.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this._innerList.RemoveAt(index);
        }

        public XmlConvertableBase this[int index]
        {
            get
            {
                return this._innerList[index];
            }
            set
            {
                this._innerList[index] = value;
            }
        }

        #endregion

        #region ICollection<XmlConvertableBase> Members

        public void Add(XmlConvertableBase item)
        {
            this._innerList.Add(item);
        }

        public void Clear()
        {
            this._innerList.Clear();
        }

        public bool Contains(XmlConvertableBase item)
        {
            return this._innerList.Contains(item);
        }

        public void CopyTo(XmlConvertableBase[] array, int arrayIndex)
        {
            this._innerList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this._innerList.Count; }
        }

        /// <summary>
        /// The list is always writable. Add, Insert and Remove go straight to the inner list.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(XmlConvertableBase item)
        {
            return this._innerList.Remove(item);
        }

        #endregion

        #region IEnumerable<XmlConvertableBase> Members

        public IEnumerator<XmlConvertableBase> GetEnumerator()
        {
            return this._innerList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this._innerList.GetEnumerator();
        }
        #endregion
    }
}
