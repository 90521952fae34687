using System;
using System.Xml;
using System.Xml.Linq;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Provides extended methods for working with <see cref="XElement">XElements</see> and <see cref="XName">XNames</see>.
    /// </summary>
    public static class XElementExtensions
    {
        #region Public Methods

        #region Element
        /// <summary>
        /// Returns a specific child element of the <see cref="XElement">XElement</see>, where null is returned if element is null.
        /// </summary>
        /// <param name="element">An <see cref="XElement">XElement</see> in which to search for the <paramref name="name"/> element.</param>
        /// <param name="name">Element name to find.</param>
        /// <returns>The child element with the given name, or null if there is none.</returns>
        /// <example><code>itemElement.SafeElement("page-subtitle");</code></example>
        public static XElement SafeElement(this XElement element, XName name)
        {
            // The null check only covers the element itself; a null name is passed on to Element.
            return (element == null) ? null : element.Element(name);
        }

        /// <summary>
        /// Returns the collection of specific child elements of the <see cref="XElement">XElement</see>, where null is returned if element is null.
        /// </summary>
        /// <param name="element">An <see cref="XElement">XElement</see> in which to search for the <paramref name="name"/> elements.</param>
        /// <param name="name">Element name to find.</param>
        /// <returns>The collection of child elements as an IEnumerable&lt;XElement&gt;</returns>
        /// <example><code>itemElement.SafeElements("page-subtitle");</code></example>
        public static System.Collections.Generic.IEnumerable<XElement> SafeElements(this XElement element, XName name)
        {
            return (element == null) ? null : element.Elements(name);
        }

        /// <summary>
        /// Returns the element value, where null is returned if element is null.
        /// </summary>
        /// <param name="element">An <see cref="XElement">XElement</see> from which to retrieve the string value.</param>
        /// <returns></returns>
        /// <example><code>itemElement.Element("page-subtitle").GetSafeValue();</code></example>
        public static string GetSafeValue(this XElement element)
        {
            return (element == null) ? null : element.Value;
        }

        /// <summary>
        /// Returns the element value parsed as a boolean, where null is returned if element is null.
        /// </summary>
        /// <param name="element">An <see cref="XElement">XElement</see> from which to retrieve the boolean value.</param>
        /// <returns></returns>
        /// <example><code>itemElement.Element("page-subtitle").GetSafeValueAsBoolean();</code></example>
        public static bool? GetSafeValueAsBoolean(this XElement element)
        {
            // Parsing is left to XmlConverter; only a missing element is known to give null here.
            return (element == null) ? null : XmlConverter.XmlToNullableBoolean(element.Value);
        }

        /// <summary>
        /// Returns the element value parsed as a Int16, where null is returned if element is null.
        /// </summary>
        /// <param name="element">An <see cref="XElement">XElement</see> from which to retrieve the Int16 value.</param>
        /// <returns></returns>
        /// <example><code>itemElement.Element("page-subtitle").GetSafeValueAsInt16();</code></example>
        public static Int16? GetSafeValueAsInt16(this XElement element)
        {
            // A missing element and an unparsable value both give null, so callers cannot tell
            // them apart.
            if (element == null)
                return null;

            Int16 value;
            // TryParse uses the current culture and rejects values out of range, such as 40000 for
            // Int16.
            return (Int16.TryParse(element.Value, out value)) ? (Int16?)value : null;
        }

        /// <summary>
        /// Returns the element value parsed as a Int32, where null is returned if element is null.
        /// </summary>
        /// <param name="element">An <see cref="XElement">XElement</see> from which to retrieve the Int32 value.</param>
        /// <returns></returns>
        /// <example><code>itemElement.Element("page-subtitle").GetSafeValueAsInt32();</code></example>
        public static Int32? GetSafeValueAsInt32(this XElement element)
        {
            if (element == null)
                return null;

            Int32 value;
            return (Int32.TryParse(element.Value, out value)) ? (Int32?)value : null;
        }

        /// <summary>
        /// Returns the element value parsed as a Int64, where null is returned if element is null.
        /// </summary>
        /// <param name="element">An <see cref="XElement">XElement</see> from which to retrieve the Int64 value.</param>
        /// <returns></returns>
        /// <example><code>itemElement.Element("page-subtitle").GetSafeValueAsInt64();</code></example>
        public static Int64? GetSafeValueAsInt64(this XElement element)
        {
            if (element == null)
                return null;

            Int64 value;
            return (Int64.TryParse(element.Value, out value)) ? (Int64?)value : null;
        }

        /// <summary>
        /// Returns the element value parsed as a decimal, where null is returned if element is null.
        /// </summary>
        /// <param name="element">An <see cref="XElement">XElement</see> from which to retrieve the decimal value.</param>
        /// <returns></returns>
        /// <example><code>itemElement.Element("page-subtitle").GetSafeValueAsDecimal();</code></example>
        public static decimal? GetSafeValueAsDecimal(this XElement element)
        {
            if (element == null)
                return null;

            decimal value;
            // Decimal parsing uses the current culture, so "1.5" may fail or parse differently
            // where the comma is the decimal separator.
            return (decimal.TryParse(element.Value, out value)) ? (decimal?)value : null;
        }
        #endregion

        #region XContainer
        /// <summary>
        /// Returns a specific child element of the <see cref="XContainer">XContainer</see>, where null is returned if container is null.
        /// </summary>
        /// <param name="container">A <see cref="XContainer">XContainer</see> in which to search for the <paramref name="name"/> element.</param>
        /// <param name="name">Element name to find.</param>
        /// <returns>A <see cref="XElement">XElement</see> with the given name.</returns>
        /// <example><code>rssItemElement.SafeElement("description");</code></example>
        public static XElement SafeElement(this XContainer container, XName name)
        {
            return (container == null) ? null : container.Element(name);
        }

        /// <summary>
        /// Returns the collection of specific child elements of the <see cref="XContainer">XContainer</see>, where null is returned if container is null.
        /// </summary>
        /// <param name="container">A <see cref="XContainer">XContainer</see> in which to search for the <paramref name="name"/> elements.</param>
        /// <param name="name">Element name to find.</param>
        /// <returns>The collection of child elements with the given name.</returns>
        /// <example><code>rssItemElement.SafeElements("description");</code></example>
        public static System.Collections.Generic.IEnumerable<XElement> SafeElements(this XContainer container, XName name)
        {
            return (container == null) ? null : container.Elements(name);
        }

        /// <summary>
        /// Add or removes the element based on the contents of the source element.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted - either the target container or what it should relatively match to</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="sourceParent">The container in which the source element is being updated or inserted - either the source container or what lead to the change.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        /// <example>var changeMade = targetCompanyElement.Upsert("Code", sourceCompanyElement);</example>
        public static bool Upsert(this XContainer parent, XName node, XContainer sourceParent)
        {
            // A missing source element casts to a null string, so the target element is removed
            // rather than written empty.
            return parent.Upsert(node, (string)sourceParent.SafeElement(node));
        }

        /// <summary>
        /// Add or removes the element if it is null or creates or updates it with the value when assigned.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null or empty the element will be removed or not tracked.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        /// <example>var changeMade = targetCompanyElement.Upsert("Code", sourceCompanyElement.SafeString("Code"));</example>
        public static bool Upsert(this XContainer parent, XName node, string value)
        {
            var element = parent.Element(node);
            if (string.IsNullOrEmpty(value))
            {
                // Null and empty are treated alike, so an element holding an empty string is
                // removed and never recreated here.
                if (element != null)
                {
                    element.Remove();
                    return true;
                }
            }
            else
            {
                if (element == null)
                {
                    parent.Add(new XElement(node, value));
                    return true;
                }

                // The comparison is on the element's full text, so an element with child content
                // is overwritten with plain text.
                if (element.Value != value)
                {
                    element.Value = value;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Add or removes the element and associated value inserting if not existing after the context element.
        /// </summary>
        /// <param name="previousNode">The node (or location) after which the element is to be inserted or updated</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null the element will be removed or not tracked.</param>
        /// <returns>The new or updated insertion point element</returns>
        public static XElement UpsertAfterSelf(this XElement previousNode, XName node, DateTime? value)
        {
            return previousNode.UpsertAfterSelf(node, value, XmlDateTimeSerializationMode.Local);
        }

        /// <summary>
        /// Add or removes the element and associated value inserting if not existing after the context element.
        /// </summary>
        /// <param name="previousNode">The node (or location) after which the element is to be inserted or updated</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null the element will be removed or not tracked.</param>
        /// <param name="xmlDateTimeSerializationMode">The serialization mode for the converted value</param>
        /// <returns>The new or updated insertion point element</returns>
        public static XElement UpsertAfterSelf(this XElement previousNode, XName node, DateTime? value, XmlDateTimeSerializationMode xmlDateTimeSerializationMode)
        {
            // Null becomes a removal; otherwise the date is written in the given mode, so Local
            // adds the machine's offset.
            return previousNode.UpsertOptionalAfterSelf(node, value.HasValue ? XmlConvert.ToString(value.Value, xmlDateTimeSerializationMode): null);
        }

        /// <summary>
        /// Add or removes the element AFTER the provided node.
        /// </summary>
        /// <param name="previousNode">The element to follow the new node being added</param>
        /// <param name="node">The element name, or property name, being updated or inserted</param>
        /// <param name="value">The value being updated - if null or empty, an existing element is removed</param>
        /// <returns>The new or updated insertion point element</returns>
        public static XElement UpsertOptionalAfterSelf(this XElement previousNode, XName node, string value)
        {
            // The lookup searches the parent, not the siblings after previousNode, so an existing
            // element stays where it is and is never moved after previousNode.
            var element = previousNode.Parent.Element(node);
            if (string.IsNullOrEmpty(value))
            {
                if (element != null)
                {
                    element.Remove();
                    // Returning previousNode after a removal lets chained calls keep inserting
                    // after the last element that still exists.
                    element = null;
                }
            }
            else
            {
                if (element == null)
                {
                    var newElement = new XElement(node, value);
                    // The new element becomes the insertion point, so the next chained call places
                    // its element after this one.
                    previousNode.AddAfterSelf(newElement);
                    return newElement;
                }

                // Unlike Upsert, this writes even when the value is unchanged and reports no
                // change flag.
                element.Value = value;
            }

            return element ?? previousNode;
        }

        /// <summary>
        /// Add or removes the element AFTER the provided node.
        /// </summary>
        /// <param name="previousNode">The element to follow the new node being added</param>
        /// <param name="node">The element name, or property name, being updated or inserted</param>
        /// <param name="value">The value being updated - if null or empty empty "" will be written</param>
        /// <returns>The new or updated insertion point element</returns>
        public static XElement UpsertAfterSelf(this XElement previousNode, XName node, string value)
        {
            var element = previousNode.Parent.Element(node);
            // Null and empty both produce an element with an empty value here, so the element
            // always exists after the call.
            if (string.IsNullOrEmpty(value))
            {
                if (element == null)
                {
                    element = new XElement(node, string.Empty);
                    previousNode.AddAfterSelf(element);
                }
                else
                {
                    // The null-coalesce keeps a null value from reaching the Value setter.
                    element.Value = value ?? string.Empty;
                }
            }
            else
            {
                if (element == null)
                {
                    var newElement = new XElement(node, value);
                    previousNode.AddAfterSelf(newElement);
                    return newElement;
                }

                element.Value = value;
            }

            return element;
        }

        /// <summary>
        /// Creates the element or updates it with the value when it differs.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        public static bool Upsert(this XContainer parent, XName node, Enum value)
        {
            var element = parent.Element(node);
            if (element == null)
            {
                // Enum text is the name from ToString, so renaming a member changes stored XML and
                // breaks older readers.
                parent.Add(new XElement(node, value.ToString()));
                return true;
            }

            // ToString is called for each comparison; a flags value with combined members compares
            // as its comma-separated name list.
            if (element.Value != value.ToString())
            {
                element.Value = value.ToString();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Add or removes the element if it is null or creates or updates it with the value when assigned.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null the element will be removed or not tracked.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        public static bool Upsert(this XContainer parent, XName node, byte? value)
        {
            var element = parent.Element(node);
            if (value == null)
            {
                if (element != null)
                {
                    element.Remove();
                    return true;
                }
            }
            else
            {
                // XmlConvert gives culture-invariant text, so comparisons match regardless of the
                // thread culture.
                var valueOfElement = XmlConvert.ToString(value.Value);
                if (element == null)
                {
                    parent.Add(new XElement(node, valueOfElement));
                    return true;
                }

                // The comparison is textual, so an existing "007" differs from "7" and is
                // rewritten.
                if (element.Value != valueOfElement)
                {
                    element.Value = valueOfElement;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Add or removes the element if it is null or creates or updates it with the value when assigned.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null the element will be removed or not tracked.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        public static bool Upsert(this XContainer parent, XName node, short? value)
        {
            var element = parent.Element(node);
            if (value == null)
            {
                if (element != null)
                {
                    element.Remove();
                    return true;
                }
            }
            else
            {
                // XmlConvert gives culture-invariant text, so a negative value like -5 is written
                // as "-5" regardless of the thread culture.
                var valueOfElement = XmlConvert.ToString(value.Value);
                if (element == null)
                {
                    parent.Add(new XElement(node, valueOfElement));
                    return true;
                }

                if (element.Value != valueOfElement)
                {
                    element.Value = valueOfElement;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Add or removes the element if it is null or creates or updates it with the value when assigned.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null the element will be removed or not tracked.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        public static bool Upsert(this XContainer parent, XName node, int? value)
        {
            var element = parent.Element(node);
            if (value == null)
            {
                if (element != null)
                {
                    element.Remove();
                    return true;
                }
            }
            else
            {
                var valueOfElement = XmlConvert.ToString(value.Value);
                if (element == null)
                {
                    parent.Add(new XElement(node, valueOfElement));
                    return true;
                }

                if (element.Value != valueOfElement)
                {
                    element.Value = valueOfElement;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Add or removes the element if it is null or creates or updates it with the value when assigned.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null the element will be removed or not tracked.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        public static bool Upsert(this XContainer parent, XName node, long? value)
        {
            var element = parent.Element(node);
            if (value == null)
            {
                if (element != null)
                {
                    element.Remove();
                    return true;
                }
            }
            else
            {
                var valueOfElement = XmlConvert.ToString(value.Value);
                if (element == null)
                {
                    parent.Add(new XElement(node, valueOfElement));
                    return true;
                }

                if (element.Value != valueOfElement)
                {
                    element.Value = valueOfElement;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Add or removes the element if it is null or creates or updates it with the value when assigned.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null the element will be removed or not tracked.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        public static bool Upsert(this XContainer parent, XName node, DateTime? value)
        {
            return parent.Upsert(node, value, XmlDateTimeSerializationMode.Local);
        }

        /// <summary>
        /// Add or removes the element if it is null or creates or updates it with the value when assigned.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null the element will be removed or not tracked.</param>
        /// <param name="xmlDateTimeSerializationMode">The serialization mode for the converted value</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        public static bool Upsert(this XContainer parent, XName node, DateTime? value, XmlDateTimeSerializationMode xmlDateTimeSerializationMode)
        {
            var element = parent.Element(node);
            if (value == null)
            {
                if (element != null)
                {
                    element.Remove();
                    return true;
                }
            }
            else
            {
                // The same instant written in a different mode gives different text, which counts
                // as a change and rewrites the element.
                var valueOfElement = XmlConvert.ToString(value.Value, xmlDateTimeSerializationMode);
                if (element == null)
                {
                    parent.Add(new XElement(node, valueOfElement));
                    return true;
                }

                if (element.Value != valueOfElement)
                {
                    element.Value = valueOfElement;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Add or removes the element if it is null or creates or updates it with the CDATA value when assigned.
        /// </summary>
        /// <param name="parent">The container in which the element is being updated or inserted</param>
        /// <param name="node">The name of the element being track tested</param>
        /// <param name="value">The value to be updated/inserted.  If null or empty the element will be removed or not tracked.</param>
        /// <returns>True if a change was made; otherwise false if nothing was necessary.</returns>
        public static bool UpsertCData(this XContainer parent, XName node, string value)
        {
            XElement element = parent.Element(node);
            if (string.IsNullOrEmpty(value))
            {
                if (element != null)
                {
                    element.Remove();
                    return true;
                }
            }
            else
            {
                if (element == null)
                {
                    parent.Add(new XElement(node, new XCData(value)));
                    return true;
                }

                // The new CDATA element goes in after the old one before the old one is removed,
                // so it keeps the old position among siblings.
                element.AddAfterSelf(new XElement(node, new XCData(value)));
                element.Remove();
                // This branch always reports a change, even when the CDATA text is the same.
                return true;
            }

            return false;
        }
        #endregion

        #endregion
    }
}
