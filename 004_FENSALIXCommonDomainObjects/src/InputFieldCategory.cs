/*
 * Groups input fields under a category name and action, keyed by both, and converts the group to
 * and from XML. ReadXml reads the scalar elements, loads the nested field list through
 * CollectionXmlConverter, and rebuilds the Fields dictionary keyed by each field's Key. WriteXml
 * writes the same elements and the dictionary's values. The dictionary keys themselves are never
 * stored; they come back from the fields.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class InputFieldCategory : ListConvertableBase, IKeyable<string>
    {
        #region xml tag

        private class XmlTag
        {
            public const string Root = "inputFieldCategory";
            public const string ID = "id";
            public const string CategoryName = "name";
            public const string CategoryAction = "action";
            public const string CategoryDesc = "desc";
            public const string Fields = "fields";
        } 
        #endregion

        public const string DefaultAction="Default";
        private int _id;
        private string _name;
        private string _action;
        private string _desc;
        /// <summary>
        /// Maps each field's Key to the field. The Fields getter and setter hand out this same
        /// instance, so callers that change it change the category.
        /// </summary>
        private Dictionary<string, InputField> _fields = new Dictionary<string, InputField>();
        private DateTime _modifiedDateTime;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public string Description
        {
            get { return _desc; }
            set { _desc = value; }
        }

        public DateTime ModifiedDateTime
        {
        	get { return _modifiedDateTime; }
        	set { _modifiedDateTime = value; }
        }

        public Dictionary<string, InputField> Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }

        public string Key
        {
            get { return BuildCategoryKey(Name, Action); }
        }

        /// <summary>
        /// Joins name and action with a hyphen, using DefaultAction when the action is null or
        /// empty. For example, ("Body", null) gives "Body-Default" and ("Body", "Edit") gives
        /// "Body-Edit". A null name formats as empty text, giving "-Default".
        /// </summary>
        public static string BuildCategoryKey(string categoryName, string categoryAction)
        {
            if (String.IsNullOrEmpty(categoryAction))
            {
                return String.Format("{0}-{1}", categoryName, DefaultAction);
            }
            return String.Format("{0}-{1}", categoryName, categoryAction);
        }


        protected override string xmlTagRoot
        {
            get { return InputFieldCategory.XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            _id = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            _name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CategoryName);
            _action = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CategoryAction);
            _desc = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CategoryDesc);

            List<InputField> fieldList = new List<InputField>();
            
            CollectionXmlConverter.ReadFullXml<InputField>(xmlReader, fieldList, XmlTag.Fields);

            // A new dictionary replaces the old one, so earlier entries do not survive a read.
            // Dictionary.Add throws when two fields share a Key or a Key is null, so such input
            // stops the read partway.
            _fields = new Dictionary<string,InputField>();
            foreach (InputField field in fieldList)
            {
                _fields.Add(field.Key, field);
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CategoryName, _name);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CategoryAction, _action);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CategoryDesc, _desc);

            // Fields must not be null here, because its values are written next; the four scalar
            // elements have already been written by this point.
            Asserter.AssertIsNotNull("InputFields", _fields);
            CollectionXmlConverter.WriteFullXml<InputField>(xmlWriter, _fields.Values, XmlTag.Fields);
        }
    }
}
