/*
 * A CAB module entry that also carries the names of the modules it depends on, kept in a private
 * list and written as a wrapper element after the base class's fields.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security
{
    [DebuggerDisplay("DependentCabModule: {Name} {AssemblyName}")]
    public sealed class DependentCabModule : CabModule
    {
        /// <summary>
        /// Starts with an empty dependency list, so an instance created before ReadXml can still be
        /// queried or written.
        /// </summary>
        public DependentCabModule()
        {
            _dependentCabModuleNames = new List<string>();
        }
        
        public DependentCabModule(string name, string assemblyName, string[] dependentCabModuleNames)
            : base(name, assemblyName)
        {
            DependentCabModuleNames = dependentCabModuleNames;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _dependentCabModuleNames;

        #region Properties

        public string[] DependentCabModuleNames
        {
            get { return _dependentCabModuleNames.ToArray(); }
            // Copies the array into a new list, so the caller's array and this module stay
            // independent; a null array fails the assertion.
            private set
            {
                Asserter.AssertIsNotNull("DependentCabModuleNames", value);
                _dependentCabModuleNames = new List<string>(value);
            }
        }

        #endregion

        #region Methods

        public void RemoveDependentModule(string moduleName)
        {
            // Removes every matching entry, duplicates included; a name that isn't listed changes
            // nothing.
            _dependentCabModuleNames.RemoveAll(x => x == moduleName);
        }

        #endregion

        #region IXmlConvertable Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public class XmlTag
        {
            public const string Root = "cabModule";
            public const string ModuleName = "name";
            public const string AssemblyName = "assemblyName";
            public const string DependentModuleNames = "dependentModuleNames";
            public const string DependentModuleName = "dependentModuleName";
        }

        /// <summary>
        /// Reads the base fields, then the dependentModuleNames wrapper. With no names, WriteXml
        /// leaves an empty element such as &lt;dependentModuleNames /&gt;, which IsEmptyElement
        /// detects and Read steps past; otherwise each dependentModuleName is read until the reader
        /// stands on the wrapper's closing tag, which ReadEndElement consumes.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            base.ReadXml(xmlReader);
            _dependentCabModuleNames = new List<string>();
            if (!xmlReader.IsEmptyElement)
            {
                xmlReader.ReadStartElement();
                while (xmlReader.Name != XmlTag.DependentModuleNames)
                {
                    string moduleName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DependentModuleName);
                    _dependentCabModuleNames.Add(moduleName);
                }
                xmlReader.ReadEndElement();
            }
            else
            {
                xmlReader.Read();
            }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            base.WriteXml(xmlWriter);
            xmlWriter.WriteStartElement(XmlTag.DependentModuleNames);
            foreach (string name in _dependentCabModuleNames)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DependentModuleName, name);
            }
            xmlWriter.WriteEndElement();
        }

        #endregion
    }
}
