using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This Class has data for Repair Facility Allowed ClaimTypes 
    /// If this class member null or empty then Organization w/o Claim Type Limitations
    /// </summary>
    public class RestrictedClaimTypeData : XmlConvertableBase
    {
        /// <summary>
        /// If this class member null or empty then Organization w/o Claim Type Limitations
        /// eg:Restricted ClaimType = "Motorcycle,Recreational Vehicles,Bus"
        /// </summary>
        public String RestrictedClaimTypes { get; set; }

        /// <summary>
        /// Method to get sorted list of Claim Types from Repair Facility restricted Claim Types.
        /// </summary>
        /// <param name="restrictedClaimTypes">Repair Facility restricted Claim Types</param>
        /// <param name="claimTypeList">list of all Claim Types</param>
        /// <returns>list of Filtered ClaimTypeData</returns>
        public static List<ClaimTypeData> GetRestrictedClaimTypeList(String restrictedClaimTypes, List<ClaimTypeData> claimTypeList)
        {
            // A null or empty restriction string returns an empty list, which callers read as "no
            // limitation".
            var filteredClaimTypeList = new List<ClaimTypeData>();
            //Validating Input parameters.
            if (String.IsNullOrEmpty(restrictedClaimTypes)) return filteredClaimTypeList;
            Asserter.Assert(claimTypeList != null && claimTypeList.Count > 0, "Invalide claim type list - List is empty.");
            // The assert above may not stop execution, so a null list still returns empty here. An
            // empty list yields empty as well, because nothing matches.
            if (claimTypeList == null) 
                return filteredClaimTypeList;
            String[] claimTypeCodeArray = restrictedClaimTypes.Split(',');
            ClaimTypeData claimType;
            ClaimTypeData clonedClaimType;

            foreach (String claimTypeCode in claimTypeCodeArray)
            {
                // Entries are trimmed, so "Bus, Motorcycle" matches both codes. Matching is exact
                // and case-sensitive. Unknown codes are dropped, and a repeated code is added once
                // per occurrence.
                var code = claimTypeCode.Trim();
                //Find Matched Claim type with Code : Code also should match with global Claim Type, to avoid invalid claim type code from Database 
                claimType = claimTypeList.Find(x => x.Code == code);
                if(claimType != null)
                {
                    // Copies are returned so that callers can change the result without touching
                    // the master claim type list.
                    clonedClaimType = new ClaimTypeData { Id = claimType.Id, Code = claimType.Code, DisplayName = claimType.DisplayName };
                    filteredClaimTypeList.Add(clonedClaimType);
                }
            }

            //Sorting Filter Claim type List
            if (filteredClaimTypeList.Count > 0)
            {
                filteredClaimTypeList.Sort(new ClaimTypeComparer());
            }
            return filteredClaimTypeList;
        }

        #region " XML reading and writing "

        private class XmlTag
        {
            /// <summary>
            /// The root tag "ClaimTypeList" differs from the class name. The whole restriction is
            /// stored as one comma-separated element.
            /// </summary>
            public const string Root = "ClaimTypeList";
            public const string ClaimTypes = "ClaimTypes";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            
            // A missing element leaves the property null, which means the facility has no claim
            // type limitation.
            RestrictedClaimTypes = xmlReader.ReadOptionalElement(XmlTag.ClaimTypes);
            
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ClaimTypes, RestrictedClaimTypes);
        }
        #endregion
    }
}
