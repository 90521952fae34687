using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// An extended class from Repair Order Recipt including Repair Order Specific information
    /// </summary>
    public class RepairOrderReceipt : Receipt
    {
        /// <summary>
        /// Create a Repair Order Recipet where the Contact and Vehicle are set to their defaults
        /// </summary>
        public RepairOrderReceipt()
        {
            // The owner and vehicle start non-null because WriteXml calls into both without a null
            // check.
            Owner = new Contact();
            Vehicle = new Vehicle();
        }

        /// <summary>
        /// What is shown to the customer and used for cross lookup in the Shop
        /// </summary>
        public string RepairOrderNumber { get; set; }

        /// <summary>
        /// Who owns the Repair Order
        /// </summary>
        public Contact Owner { get; set; }

        /// <summary>
        /// The Vehicle that is being repairs
        /// </summary>
        public Vehicle Vehicle { get; set; }

        /// <summary>
        /// All the Xml tags needed for this Object, they are named in such a way to note they are complete for each Object 
        /// </summary>
        class XmlTag
        {
            public const string RepairOrderNumber = "repairOrderNumber";
        }

        /// <summary>
        /// populates from 'done xml' format.
        /// </summary>
        /// <param name="xmlReader">The xml reader positioned at a 'XmlRoot' start tag</param>
        /// <param name="versionNumber">version number</param>
        /// <exception cref="ArgumentNullException">xmlReader is null.</exception>
		/// <exception cref="XmlReadException">Error reading xml.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The repair-order fields come before the inherited receipt fields, in the same order
            // WriteXml writes them. Both methods must keep that order.
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // The owner is read version-aware, but the vehicle is read through the unversioned
            // base. This pairs with how WriteXml writes each one.
            Owner = new Contact().ReadFullXml(xmlReader, versionNumber) as Contact;
            Vehicle = ((XmlConvertableBase)new Vehicle()).ReadFullXml(xmlReader) as Vehicle;
            base.ReadXml(xmlReader, versionNumber); // read the receipt fields     
        }

        /// <summary>
        /// writes to 'done xml' format.
        /// </summary>
        /// <param name="xmlWriter">The xml writer. It must be in a state for writing an element.</param>
        /// <param name="versionNumber"></param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            Owner.WriteFullXml(xmlWriter, versionNumber);
            ((XmlConvertableBase)Vehicle).WriteFullXml(xmlWriter);
            // The base receipt fields, including its version gates, follow the repair-order
            // fields.
            base.WriteXml(xmlWriter, versionNumber); // write the receipt fields
        }

    }
}
