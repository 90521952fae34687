/*
 * Holds a configuration profile (an ID, a name and a modification time) plus settings keyed by
 * setting definition name, and carries it to and from XML. WriteXml emits the three scalar
 * elements and then the settings collection, and ReadXml consumes them in that same order. ReadXml
 * builds each ConfigurationProfileSetting through its parameterless constructor and ReadFullXml,
 * then stores it with AddSetting. Each setting round-trips its definition ID, its definition name,
 * its data type as a numeric ID, and its raw string value. Callers look settings up by name
 * through GetSetting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersion(1.0)]
    public class ConfigurationProfile : XmlConvertableBase, IReferenceData
    {
        /// <summary>
        /// Leaves the ID at 0, the name null, the time at DateTime.MinValue and the settings empty
        /// until ReadXml fills them.
        /// </summary>
        public ConfigurationProfile()
        {
        }

        public ConfigurationProfile(int id, String configurationProfileName, DateTime modifiedDateTime)
        {
            this._id = id;
            this._name = configurationProfileName;
            this._modifiedDateTime = modifiedDateTime;
        }

        public int ID
        {
            get { return _id; }
        }

        internal struct XmlTag
        {
            public const string Root = "configurationProfile";
            public const string ConfigurationProfileID = "configurationProfileID";
            public const string ConfigurationProfileName = "configurationProfileName";
            public const string ModifiedDateTime = "modifiedDateTime";
            public const string ConfigurationProfileSettings = "configurationProfileSettings";
        }

        private int _id;
        private string _name;
        private DateTime _modifiedDateTime;

        public string Name
        {
            get { return _name; }
        }

        public DateTime ModifiedDateTime
        {
            get { return _modifiedDateTime; }
        }

        /// <summary>
        /// Holds one setting per definition name; keys use the default ordinal, case-sensitive
        /// string comparison, so "Rate" and "rate" are separate keys.
        /// </summary>
        private Dictionary<string, ConfigurationProfileSetting> _settings = new Dictionary<string, ConfigurationProfileSetting>();

        public void AddSetting(ConfigurationProfileSetting setting)
        {
            // Dictionary.Add throws ArgumentException when a setting with the same definition name
            // is already present, and ArgumentNullException when that name is null, so profile XML
            // that repeats a setting name fails to load.
            this._settings.Add(setting.ConfigurationSettingDefinitionName, setting);
        }

        /// <summary>
        /// Retrieves a setting
        /// </summary>
        /// <param name="key">The name of the setting to retrieve</param>
        /// <returns>The setting object</returns>
        public ConfigurationProfileSetting GetSetting(string key)
        {
            // A null key throws ArgumentNullException here; an absent key falls through to the
            // FENSALIXException below, whose message carries the requested name.
            if (this._settings.ContainsKey(key))
            {
                return this._settings[key];
            }
            throw new FENSALIXException("Configuration does not contain a setting named " + key);
        }

        /// <summary>
        /// Gets the root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Deserializes the contents of this instance from the <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="xmlReader">The XML reader from which the content will be retrieved</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // These three reads must stay in the same order in which WriteXml writes the elements.
            this._id = xmlReader.ReadRequiredElementAsInt32(XmlTag.ConfigurationProfileID);
            this._name = xmlReader.ReadRequiredElement(XmlTag.ConfigurationProfileName);
            this._modifiedDateTime = xmlReader.ReadRequiredElementAsDateTime(XmlTag.ModifiedDateTime);
            // After the three scalars the reader sits on the settings element; when that element
            // is self-closing it is stepped over and the profile keeps an empty dictionary.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(XmlTag.ConfigurationProfileSettings);
            // The literal matches ConfigurationProfileSetting's root tag, and the loop ends at the
            // first node with another name, normally the closing settings tag that ReadEndElement
            // then consumes. Each ReadFullXml call must leave the reader past its setting for the
            // loop to advance.
            while (xmlReader.Name == "configurationProfileSetting")
            {
                ConfigurationProfileSetting setting = new ConfigurationProfileSetting();
                setting.ReadFullXml(xmlReader);
                AddSetting(setting);
            }
            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Serializes the contents of this instance to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The XML writer into which the content will be written</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ConfigurationProfileID, this._id);
            xmlWriter.WriteRequiredElement(XmlTag.ConfigurationProfileName, this._name);
            xmlWriter.WriteRequiredElement(XmlTag.ModifiedDateTime, this._modifiedDateTime);
            // Settings are written in the dictionary's enumeration order, not sorted, under the
            // configurationProfileSettings tag whose start element ReadXml expects.
            CollectionXmlConverter.WriteFullXml(xmlWriter, this._settings.Values, XmlTag.ConfigurationProfileSettings);
        }
    }

    public class ConfigurationProfileSetting : XmlConvertableBase
    {
        public ConfigurationProfileSetting()
        {
        }

        /// <summary>
        /// Arguments are stored as given with no checks; the definition name becomes the profile's
        /// dictionary key once the setting is passed to AddSetting.
        /// </summary>
        public ConfigurationProfileSetting(int configurationSettingDefinitionID, string configurationSettingDefinitionName, string settingValue, ConfigurationSettingDataType configurationSettingDataType)
        {
            this._configurationSettingDefinitionID = configurationSettingDefinitionID;
            this._configurationSettingDefinitionName = configurationSettingDefinitionName;
            this._configurationSettingDataType = configurationSettingDataType;
            this._settingValue = settingValue;
        }

        internal class XmlTag
        {
            public const string Root = "configurationProfileSetting";
            public const string ConfigurationSettingDefinitionID = "configurationSettingDefinitionID";
            public const string ConfigurationSettingDefinitionName = "configurationSettingDefinitionName";
            public const string ConfigurationSettingDataTypeID = "configurationSettingDataTypeID";
            public const string SettingValue = "settingValue";
        }

        private int _configurationSettingDefinitionID;
        private string _configurationSettingDefinitionName;
        private ConfigurationSettingDataType _configurationSettingDataType;
        private string _settingValue;

        public int ConfigurationSettingDefinitionID
        {
            get { return _configurationSettingDefinitionID; }
        }

        public string ConfigurationSettingDefinitionName
        {
            get { return _configurationSettingDefinitionName; }
        }

        public ConfigurationSettingDataType ConfigurationSettingDataType
        {
            get { return _configurationSettingDataType; }
        }

        public string Value
        {
            get { return _settingValue; }
        }

        /// <summary>
        /// Gets the root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Deserializes the contents of this instance from the <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="xmlReader">The XML reader from which the content will be retrieved</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            this._configurationSettingDefinitionID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ConfigurationSettingDefinitionID);
            this._configurationSettingDefinitionName = xmlReader.ReadRequiredElement(XmlTag.ConfigurationSettingDefinitionName);
            // The data type travels as its numeric enum value because WriteXml casts it to int, so
            // a member whose value is 3 is written as 3 and read back here to the same member.
            this._configurationSettingDataType = xmlReader.ReadRequiredElementAsEnumID<ConfigurationSettingDataType>(XmlTag.ConfigurationSettingDataTypeID);
            // The value stays a string whatever the data type; no conversion happens on read or
            // write.
            this._settingValue = xmlReader.ReadRequiredElement(XmlTag.SettingValue);
        }

        /// <summary>
        /// Serializes the contents of this instance to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The XML writer into which the content will be written</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Element order here must match the reads in ReadXml.
            xmlWriter.WriteRequiredElement(XmlTag.ConfigurationSettingDefinitionID, this._configurationSettingDefinitionID);
            xmlWriter.WriteRequiredElement(XmlTag.ConfigurationSettingDefinitionName, this._configurationSettingDefinitionName);
            xmlWriter.WriteRequiredElement(XmlTag.ConfigurationSettingDataTypeID, (int)this._configurationSettingDataType);
            xmlWriter.WriteRequiredElement(XmlTag.SettingValue, this._settingValue);
        }

    }
}
