/*
 * Plain insurance company name and code pair shaped for System.Xml.Serialization, with root
 * element InsCompanyInfo and a null instance written as nil.
 */
namespace FENSALIX.Common.DomainObjects.IdM
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("InsCompanyInfo", IsNullable = true)]
    public class InsCompanyInfo
    {

        public string InsCompName { get; set; }

        public string InsCompCode { get; set; }
    }
}
