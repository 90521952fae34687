/*
 * Holds one repair method's identifiers, vehicle details (VIN, make, model, engine, year), its
 * content types and the motor group, subgroup or part it is tied to, and serializes them with a
 * version number. Content types are kept in RepairContent as a comma-separated string of enum
 * integers. RepairContentList parses and rebuilds that string, and both GetRepairContentSections
 * overloads group the types into sections. AssignMotorData replaces the AssociatedMotorData
 * object, which ReadXml and WriteXml nest as their last element. GetEndUserIP resolves a local IP
 * address and caches it in a static field shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class RepairMethodData : XmlVersionConvertableBase
    {
        #region Constants
        #region XmlTag internal class
        internal static class XmlTag
        {
            public const string Root = "repairMethodData";
            public const string MotorBookmarkID = "motorBookmarkID";
            public const string RepairMethodUID = "repairMethodUID";
            public const string RepairContent = "repairContent";
            public const string Vin = "vin";
            public const string Model = "model";
            public const string Engine = "engine";
            public const string Year = "year";
            public const string Make = "make";
        }
        #endregion
       
        /// <summary>
        /// Defined constants which represent the content index table columns.  Used for searching methods
        /// </summary>
        public static class ContentIndexTableColumn
        {
            #region Constants
            public const string Model = "Model";
            public const string Engine = "Engine";
            public const string UniqueIdentifier = "UID";
            public const string Content = "Content";
            #endregion
        }

        #endregion
        #region Fields
        /// <summary>
        /// Static, so the cached address is computed once and shared across every RepairMethodData;
        /// only GetEndUserIP fills it.
        /// </summary>
        private static string _endUserIpAddress;
        #endregion

        #region Public Properties

        public long MotorBookmarkID { get; set; }
        public long RepairMethodUID { get; set; }
        /// <summary>
        /// Comma-separated integer values of RepairMethodContentType, for example "3,7";
        /// RepairContentList reads and writes through this string.
        /// </summary>
        public string RepairContent { get; set; }
        public string Vin { get; set; }
        public string Model { get; set; }
        public string Engine { get; set; }
        public Int16? Year { get; set; }
        public string Make { get; set; }
        /// <summary>
        /// Set only by the constructors and AssignMotorData; the copy constructors share the
        /// source's object instead of cloning it.
        /// </summary>
        public RepairMethodMotorData AssociatedMotorData { get; private set; }
        public List<RepairMethodContentType> RepairContentList
        {
            get
            {
                // A new list is built on each read, so changes to the returned list are lost
                // unless the list is assigned back through the setter.
                List<RepairMethodContentType> contentList = new List<RepairMethodContentType>();
                // Empty entries are dropped and each entry is trimmed before conversion; for
                // RepairContent "3, 1,,3" the parts are 3, 1 and 3, giving [3, 1] after the
                // duplicate check below.
                foreach (string contentTypeString in RepairContent.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // The integer is cast to the enum without a range check, so a number with no
                    // named member still lands in the list, and a non-numeric entry makes
                    // Convert.ToInt32 throw a FormatException.
                    RepairMethodContentType contentType = (RepairMethodContentType)Convert.ToInt32(contentTypeString.Trim());
                    // Drops repeats while keeping the first-seen order.
                    if (!contentList.Contains(contentType))
                    {
                        contentList.Add(contentType);
                    }
                }
                return contentList;
            }
            set
            {
                // Assigning null clears the content to an empty string rather than storing null.
                if (value == null) 
                {
                    RepairContent = string.Empty; 
                    return; 
                }

                StringBuilder result = new StringBuilder();

                // Joins values without removing duplicates: [2, 5, 2] becomes "2,5,2", and an
                // empty list yields an empty string.
                Int32 contentCount = value.Count;
                if (contentCount > 0) 
                {
                    result.Append((Int32)value[0]);
                    for (int i = 1; i < contentCount; i++) 
                    {
                        result.Append(',');
                        result.Append((Int32)value[i]);
                    }
                }
                RepairContent = result.ToString();
            }
        }
        #endregion
     
        #region Constructor(s)
        public RepairMethodData()
        {
            // Only this constructor creates motor data, and ReadXml relies on that object being
            // present.
            AssociatedMotorData = new RepairMethodMotorData();
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so AssociatedMotorData is the same
        /// reference as the source's, and changes made to it through one object show through the
        /// other.
        /// </summary>
        public RepairMethodData(RepairMethodData copyConData) 
        {
            MotorBookmarkID = copyConData.MotorBookmarkID;
            RepairMethodUID = copyConData.RepairMethodUID;
            RepairContent = copyConData.RepairContent;
            Vin = copyConData.Vin;
            Model = copyConData.Model;
            Engine = copyConData.Engine;
            Year = copyConData.Year;
            Make = copyConData.Make;
            AssociatedMotorData = copyConData.AssociatedMotorData;
        }

        /// <summary>
        /// The copy runs first; then the setter overwrites the copied RepairContent with the given
        /// list, and a null list gives an empty string.
        /// </summary>
        public RepairMethodData(RepairMethodData copyConData, List<RepairMethodContentType> repairContentTypeList) 
            : this(copyConData)
        {
            RepairContentList = repairContentTypeList;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Each call installs a new RepairMethodMotorData, discarding previous IDs. The ID
        /// arguments are unboxed with (Int16?) casts, so each must be null or a boxed short, and a
        /// boxed int throws InvalidCastException. Part sets all three IDs, SubGroup sets subgroup
        /// and group, Group sets group only, and any other type leaves all three null.
        /// </summary>
        public void AssignMotorData(MotorDataItemType? motorDataItemType, object groupID, object subGroupID, object partID)
        {
            AssociatedMotorData = new RepairMethodMotorData { MotorItemType = motorDataItemType };

            // Null is treated as NotSpecified here, which sets no IDs, while MotorItemType itself stays
            // null.
            switch (motorDataItemType ?? MotorDataItemType.NotSpecified)
            {
                case MotorDataItemType.Part:
                    AssociatedMotorData.MotorPartID = (Int16?)partID;
                    AssociatedMotorData.MotorSubGroupID = (Int16?)subGroupID;
                    AssociatedMotorData.MotorGroupID = (Int16?)groupID;
                    break;
                case MotorDataItemType.SubGroup:
                    AssociatedMotorData.MotorSubGroupID = (Int16?)subGroupID;
                    AssociatedMotorData.MotorGroupID = (Int16?)groupID;
                    break;
                case MotorDataItemType.Group:
                    AssociatedMotorData.MotorGroupID = (Int16?)groupID;
                    break;
            }
        }

       
        /// <summary>
        /// Organizes the RepairContent into sections and returns a dictionary.  The Dictionary key is the section these content types fall under.
        /// </summary>
        public Dictionary<RepairMethodContentSection, List<RepairMethodContentType>> GetRepairContentSections()
        {
            // Maps each section to the content types under it; for content [BodyServiceProcedures,
            // TireSpecifications], the result is Body -> [BodyServiceProcedures], Info ->
            // [TireSpecifications], Mech -> [TireSpecifications].
            Dictionary<RepairMethodContentSection, List<RepairMethodContentType>> sectionMap = new Dictionary<RepairMethodContentSection, List<RepairMethodContentType>>();

            // Takes the parsed, duplicate-free list once, so RepairContent is parsed a single time
            // per call.
            List<RepairMethodContentType> contentList = RepairContentList;
            int count = contentList.Count;
            // Initialize a list to hold sections
            List<RepairMethodContentSection> sectionKeyList = new List<RepairMethodContentSection>();
            // Then loop through each content
            for (int index = 0; index < count; index++)
            {
                var content = contentList[index];
                // For each content, find the associated section based on the type of content
                switch (content)
                {
                    case RepairMethodContentType.BodyServiceProcedures:
                    case RepairMethodContentType.FrameServiceProcedures:
                    case RepairMethodContentType.InteriorPanels:
                        sectionKeyList.Add(RepairMethodContentSection.Body);
                        break;
                    case RepairMethodContentType.SectioningServiceProcedures:
                        sectionKeyList.Add(RepairMethodContentSection.Sect);
                        break;
                    case RepairMethodContentType.WeldedPanelServiceProcedures:
                    case RepairMethodContentType.GeneralWeldingProcedures:
                        sectionKeyList.Add(RepairMethodContentSection.Weld);
                        break;
                    case RepairMethodContentType.MaintenanceLampReset:
                    case RepairMethodContentType.ComputerRelearn:
                    case RepairMethodContentType.TirePressureMonitoringSystem:
                    case RepairMethodContentType.CoolingSystem:
                    case RepairMethodContentType.CoolingSystemAirBleedProcedure:
                    case RepairMethodContentType.SteeringAndSuspension:
                    case RepairMethodContentType.WiringDiagrams:
                    case RepairMethodContentType.ElectronicStabilityControls:
                    case RepairMethodContentType.VehicleRideHeightSpecifications:
                    case RepairMethodContentType.WheelAlignmentSpecifications:
                    case RepairMethodContentType.WheelAlignmentProcedures:
                    case RepairMethodContentType.ACHeatingCC:
                    case RepairMethodContentType.ActiveSuspension:
                    case RepairMethodContentType.Battery:
                    case RepairMethodContentType.CabinAir:
                    case RepairMethodContentType.DrivelineUJoint:
                    case RepairMethodContentType.EngineManagement:
                    case RepairMethodContentType.EngineService:
                    case RepairMethodContentType.FuelFilter:
                    case RepairMethodContentType.RadiatorHose:
                    case RepairMethodContentType.SerpentineBelt:
                    case RepairMethodContentType.StarterAlternator:
                    case RepairMethodContentType.TimingBelt:
                        sectionKeyList.Add(RepairMethodContentSection.Mech);
                        break;
                    case RepairMethodContentType.TechnicalServiceBulletinsDatabase:
                    case RepairMethodContentType.AirbagPrecautions:
                    case RepairMethodContentType.ComponentLocationsDatabase:
                    case RepairMethodContentType.HybridServiceData:
                        sectionKeyList.Add(RepairMethodContentSection.Info);
                        break;
                    // TireSpecifications is the only type placed in two sections, Info and Mech.
                    case RepairMethodContentType.TireSpecifications:
                        sectionKeyList.Add(RepairMethodContentSection.Info);
                        sectionKeyList.Add(RepairMethodContentSection.Mech);
                        break;
                    case RepairMethodContentType.DiagnosticTroubleCodes:
                        sectionKeyList.Add(RepairMethodContentSection.DTC);
                        break;
                    // Any type not listed above, including a number with no named member, falls
                    // into Info.
                    default:
                        sectionKeyList.Add(RepairMethodContentSection.Info);
                        break;
                }

                // After the sections have been added, now add the contents to the sections map
                foreach (var section in sectionKeyList)
                {
                    if (sectionMap.ContainsKey(section))
                    {
                        if (!sectionMap[section].Contains(content))
                            sectionMap[section].Add(content);
                    }
                    else
                    {
                        // The first content seen for a section creates its list, so each section's
                        // list keeps the order in which RepairContent names its types.
                        sectionMap.Add(section, new List<RepairMethodContentType>() { content });
                    }

                }
                // Clear out the section for the next iteration
                sectionKeyList.Clear();
            }
            return sectionMap;
        }


        /// <summary>
        /// Returns the Enduser IP address 
        /// </summary>
        public static string GetEndUserIP()
        {
            // Cached after the first lookup, so later calls return the stored string without
            // another DNS query.
            if (string.IsNullOrEmpty(_endUserIpAddress))
            {
                // Get the host name
                var hostName = Dns.GetHostName();
                // Get the IP Addresses
                var ipAddressList = Dns.GetHostEntry(hostName).AddressList;
                // Prefers the first IPv4 (InterNetwork) address; if there is none, it falls back
                // to the first address in the list, such as an IPv6 one. The host resolved is the
                // machine running this code.
                var ipAddress = ipAddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork) ?? ipAddressList[0];

                // Return the IP in string form
                _endUserIpAddress = ipAddress.ToString();
            }
            return _endUserIpAddress;
        }

        /// <summary>
        /// Returns the distinct sections that the given content types fall under.
        /// </summary>
        public static List<RepairMethodContentSection> GetRepairContentSections(List<RepairMethodContentType> contentTypes)
        {
            // Uses the same type-to-section mapping as the instance method, but it collects only
            // section keys across all content types and removes repeats at the end.
            var sectionKeyList = new List<RepairMethodContentSection>();
            // Then loop through each content
            foreach (var content in contentTypes)
            {                
                // For each content, find the associated section based on the type of content
                switch (content)
                {
                    case RepairMethodContentType.BodyServiceProcedures:
                    case RepairMethodContentType.FrameServiceProcedures:
                    case RepairMethodContentType.InteriorPanels:
                        sectionKeyList.Add(RepairMethodContentSection.Body);
                        break;
                    case RepairMethodContentType.SectioningServiceProcedures:
                        sectionKeyList.Add(RepairMethodContentSection.Sect);
                        break;
                    case RepairMethodContentType.WeldedPanelServiceProcedures:
                    case RepairMethodContentType.GeneralWeldingProcedures:
                        sectionKeyList.Add(RepairMethodContentSection.Weld);
                        break;
                    case RepairMethodContentType.MaintenanceLampReset:
                    case RepairMethodContentType.ComputerRelearn:
                    case RepairMethodContentType.TirePressureMonitoringSystem:
                    case RepairMethodContentType.CoolingSystem:
                    case RepairMethodContentType.CoolingSystemAirBleedProcedure:
                    case RepairMethodContentType.SteeringAndSuspension:
                    case RepairMethodContentType.WiringDiagrams:
                    case RepairMethodContentType.ElectronicStabilityControls:
                    case RepairMethodContentType.VehicleRideHeightSpecifications:
                    case RepairMethodContentType.WheelAlignmentSpecifications:
                    case RepairMethodContentType.WheelAlignmentProcedures:
                    case RepairMethodContentType.ACHeatingCC:
                    case RepairMethodContentType.ActiveSuspension:
                    case RepairMethodContentType.Battery:
                    case RepairMethodContentType.CabinAir:
                    case RepairMethodContentType.DrivelineUJoint:
                    case RepairMethodContentType.EngineManagement:
                    case RepairMethodContentType.EngineService:
                    case RepairMethodContentType.FuelFilter:
                    case RepairMethodContentType.RadiatorHose:
                    case RepairMethodContentType.SerpentineBelt:
                    case RepairMethodContentType.StarterAlternator:
                    case RepairMethodContentType.TimingBelt:
                        sectionKeyList.Add(RepairMethodContentSection.Mech);
                        break;
                    case RepairMethodContentType.TechnicalServiceBulletinsDatabase:
                    case RepairMethodContentType.AirbagPrecautions:
                    case RepairMethodContentType.ComponentLocationsDatabase:
                    case RepairMethodContentType.HybridServiceData:
                        sectionKeyList.Add(RepairMethodContentSection.Info);
                        break;
                    // Here TireSpecifications adds Mech before Info, the reverse of the instance
                    // method, and that order shows in the returned list.
                    case RepairMethodContentType.TireSpecifications:
                        sectionKeyList.Add(RepairMethodContentSection.Mech);
                        sectionKeyList.Add(RepairMethodContentSection.Info);
                        break;
                    case RepairMethodContentType.DiagnosticTroubleCodes:
                        sectionKeyList.Add(RepairMethodContentSection.DTC);
                        break;
                    default:
                        sectionKeyList.Add(RepairMethodContentSection.Info);
                        break;
                }
            }
            // GroupBy keeps the order in which each key first appears, so this yields distinct
            // sections in first-seen order: [TireSpecifications, BodyServiceProcedures, Battery]
            // gives [Mech, Info, Body]. An empty input gives an empty list.
            return sectionKeyList.GroupBy(y => y).Select(g => g.Key).ToList();
        }

        #endregion

        #region XmlConvertableBase Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Reads in exactly the order WriteXml writes, with the UID before the bookmark ID, so
            // the two methods must change together.
            RepairMethodUID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairMethodUID);
            MotorBookmarkID = xmlReader.ReadRequiredElementAsInt64(XmlTag.MotorBookmarkID);
            RepairContent = xmlReader.ReadRequiredElement(XmlTag.RepairContent);
            Model = xmlReader.ReadOptionalElement(XmlTag.Model);
            Engine = xmlReader.ReadOptionalElement(XmlTag.Engine);
            Year = xmlReader.ReadOptionalElementAsInt16(XmlTag.Year);
            Make = xmlReader.ReadOptionalElement(XmlTag.Make);
            Vin = xmlReader.ReadOptionalElement(XmlTag.Vin);
            // Reads into the existing AssociatedMotorData object, so that object must be non-null;
            // the parameterless constructor provides it.
            AssociatedMotorData.ReadFullXml(xmlReader, versionNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairMethodUID, RepairMethodUID);
            xmlWriter.WriteRequiredElement(XmlTag.MotorBookmarkID, MotorBookmarkID);
            xmlWriter.WriteRequiredElement(XmlTag.RepairContent, RepairContent);
            xmlWriter.WriteOptionalElement(XmlTag.Model, Model);
            xmlWriter.WriteOptionalElement(XmlTag.Engine, Engine);
            xmlWriter.WriteOptionalElement(XmlTag.Year, Year);
            xmlWriter.WriteOptionalElement(XmlTag.Make, Make);
            xmlWriter.WriteOptionalElement(XmlTag.Vin, Vin);
            // Motor data goes last, after all the scalar elements, with the same version number
            // passed through.
            AssociatedMotorData.WriteFullXml(xmlWriter, versionNumber);
        }
        #endregion
    }
}
