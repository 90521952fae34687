/*
 * Builds report view parameters in two ways. The first maps a ReportParameterType to its concrete
 * class through the ParameterAttribute on the enum member, creates it with the parameterless
 * constructor, and fills the shared properties by reflection, ending with the raw value string.
 * The second scans this assembly for ReportViewParameterBase subclasses, picks the one whose
 * public static XmlRootTag equals the reader's current element name, and lets that instance read
 * itself with ReadFullXml. Each concrete parameter class therefore needs a public parameterless
 * constructor, and the XML path also needs a static XmlRootTag that no other class uses.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public static class ReportViewParameterFactory
    {
        public static ReportViewParameterBase Create(int? id, int reportID, ReportParameterType type, string displayName,
                                                     Int16 displayIndex, bool isEditable, bool isExpanded,
                                                     bool isValueNotSet, string value)
        {
            try
            {
                // The concrete class comes from the ParameterAttribute on the enum member. A
                // member without it fails here, and so does any other failure below; all of them
                // are rethrown as FENSALIXException.
                var enumType = typeof(ReportParameterType);
                var memInfo = enumType.GetMember(type.ToString());
                var attributes = memInfo[0].GetCustomAttributes(typeof(ParameterAttribute), false);
                var parameterType = ((ParameterAttribute)attributes[0]).Parameter;

                object obj = Activator.CreateInstance(parameterType);

                // Properties are looked up by name. If a name does not match, GetProperty returns
                // null, and the resulting NullReferenceException also ends up in the catch below.
                obj.GetType().GetProperty("ID").SetValue(obj, id, null);
                obj.GetType().GetProperty("ReportID").SetValue(obj, reportID, null);
                obj.GetType().GetProperty("Type").SetValue(obj, type, null);
                obj.GetType().GetProperty("DisplayName").SetValue(obj, displayName, null);
                obj.GetType().GetProperty("DisplayIndex").SetValue(obj, displayIndex, null);
                obj.GetType().GetProperty("IsEditable").SetValue(obj, isEditable, null);
                obj.GetType().GetProperty("IsExpanded").SetValue(obj, isExpanded, null);
                obj.GetType().GetProperty("IsValueNotSet").SetValue(obj, isValueNotSet, null);
                //set value
                obj.GetType().GetProperty("Value").SetValue(obj, value, null);

                return ((ReportViewParameterBase)obj);
            }
            catch(Exception ex)
            {
                // An exception thrown inside a parameter's own Value setter arrives wrapped in
                // TargetInvocationException. It is still kept as the inner exception, under this
                // message.
                throw new FENSALIXException("None of the ReportViweParameter class has ParameterType: " + type, ex);
            }

        }

        public static ReportViewParameterBase Create(XmlReader xmlReader, int versionNumber)
        {
            ReportViewParameterBase parameterValue = null;

            // IsSubclassOf also accepts indirect subclasses, so list parameters that derive
            // through ReportViewListParameterBase are found. The scan runs again on every call.
            var allReportViewParameterClassTypes = Assembly.GetExecutingAssembly().GetTypes()
                .Where(t => t.IsClass).Where(t => t.IsSubclassOf(typeof(ReportViewParameterBase))).ToList();

            for (int i = 0; i < allReportViewParameterClassTypes.Count; i++)
            {
                var propertyInfo = allReportViewParameterClassTypes[i].
                    GetProperty("XmlRootTag", BindingFlags.Static|BindingFlags.Public);
                // The reader must already be positioned on the parameter's root element. Classes
                // without a public static XmlRootTag are skipped, and the first matching type
                // wins.
                if (propertyInfo != null && propertyInfo.GetValue(null, null).ToString() == xmlReader.Name)
                {
                    var newObj = Activator.CreateInstance(allReportViewParameterClassTypes[i]);
                    parameterValue = (ReportViewParameterBase)newObj;
                    break;
                }
            }
            if(parameterValue != null)
            {
                parameterValue.ReadFullXml(xmlReader, versionNumber);
                return parameterValue;
                
            }
            // Reached when no class claims the current element name.
            throw new FENSALIXEnumSwitchException(xmlReader.Name);
        }
    }
}
