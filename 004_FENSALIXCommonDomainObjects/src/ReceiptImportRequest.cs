/*
 * Wraps a ReceiptImportCollection together with a customer payment type ID and an insurance
 * company name for serialization under a receiptImportRequest root. The collection is written as a
 * full nested element before the two scalar elements. ReadXml builds a new collection and reads in
 * that same order.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ReceiptImportRequest : XmlConvertableBase
    {
        #region Public Properties

          
        public ReceiptImportCollection ReceiptImport { get; set; }

      

        public int CustomerPaymentTypeID { get; set; }

        public string InsuranceCompanyName { get; set; }
        #endregion
        #region XmlTag internal class
        private static class XmlTag
        {
            internal const string Root = "receiptImportRequest";
            internal const string CustomerPaymentTypeID = "customerPaymentTypeID";
            internal const string InsuranceCompanyName = "insuranceCompanyName";
        
        }
        #endregion

        #region Constructor(s)
        public ReceiptImportRequest()
        {
          
        }

        /// <summary>
        /// Only the collection is checked for null; the payment type ID and company name are taken
        /// as given.
        /// </summary>
        public ReceiptImportRequest(ReceiptImportCollection receiptImport, int customerPaymentTypeID, string insuranceCompanyName)
        {
            Asserter.AssertIsNotNull("receiptImport", receiptImport);

            ReceiptImport = receiptImport;        
            CustomerPaymentTypeID = customerPaymentTypeID;
            InsuranceCompanyName = insuranceCompanyName;
        }
        #endregion

        #region XmlConvertableBase Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // A fresh collection is built on every read, so a collection assigned earlier is
            // replaced, not appended to.
            ReceiptImport = new ReceiptImportCollection();
            ReceiptImport.ReadFullXml(xmlReader);
            CustomerPaymentTypeID = xmlReader.ReadRequiredElementAsInt32(XmlTag.CustomerPaymentTypeID);
            InsuranceCompanyName = xmlReader.ReadRequiredElement(XmlTag.InsuranceCompanyName);
        }
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // WriteXml needs ReceiptImport to be set; after the parameterless constructor it is
            // null, and this call would throw a NullReferenceException.
            ReceiptImport.WriteFullXml(xmlWriter);
            xmlWriter.WriteRequiredElement(XmlTag.CustomerPaymentTypeID, CustomerPaymentTypeID);
            xmlWriter.WriteRequiredElement(XmlTag.InsuranceCompanyName, InsuranceCompanyName);
        }
        #endregion
    }
}
