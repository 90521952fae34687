/*
 * Represents one invoice line: a part with its quantity, list price, unit cost and discount
 * figures, optionally linked to a repair-order item or a purchase-order item, and tied to an
 * account. The setters trim text and check its length, round money to two places and percents to
 * three, and reject a null account. In XML the scalar elements come first and the account's full
 * element comes last. ReadXml reads them in that same order and uses AccountXmlUtility to build
 * the account.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class InvoiceItem : XmlVersionConvertableBase
    {
        private Account _account;
        private string _partNumber;
        private string _partDescription;
        private decimal _unitListPrice;
        private decimal _unitCost;
        private decimal _vendorDiscountPercent;

        private static class XmlTag
        {
            public const string Root = "invoiceItem";
            public const string ID = "id";
            public const string RepairOrderItemID = "repairOrderItemID";
            public const string PurchaseOrderItemID = "purchaseOrderItemID";
            public const string PartNumber = "partNumber";
            public const string PartDescription = "partDescription";
            public const string ReceiveQuantity = "receiveQuantity";
            public const string UnitListPrice = "unitListPrice";
            public const string UnitCost = "unitCost";
            public const string VendorDiscountPercent = "vendorDiscountPercent";
            public const string ClientItemCorrellationGuid = "clientItemCorrellationGuid";
        }

        public InvoiceItem()
        {
            // The correlation value starts as the empty GUID until a caller or ReadXml supplies
            // one.
            ClientItemCorrellationGuid = Guid.Empty;
        }

        public long? ID { get; set; }

        public long? RepairOrderItemID { get; set; }

        public long? PurchaseOrderItemID { get; set; }

        /// <summary>
        /// True only when neither the repair-order item ID nor the purchase-order item ID is set.
        /// </summary>
        public bool IsOrphan
        {
            get { return RepairOrderItemID == null && PurchaseOrderItemID == null; }
        }

        public Account Account
        {
            get { return _account; }
            set
            {
                // Null is rejected, so once set the account cannot be cleared; a new item has no
                // account until one is set.
                Asserter.AssertIsNotNull( "Account", value );
                _account = value;
            }
        }

        public string PartNumber
        {
            get { return _partNumber; }
            set
            {
                // The value returned by GetTrimmedString is the one checked and stored, so the 0
                // to 35 length limit applies to it.
                string trimmedValue = StringUtility.GetTrimmedString( value );
                Asserter.AssertIsValidString( "PartNumber", trimmedValue, 0, 35, true );
                _partNumber = trimmedValue;
            }
        }

        public string PartDescription
        {
            get { return _partDescription; }
            set
            {
                string trimmedValue = StringUtility.GetTrimmedString( value );
                // Same pattern, with a limit of 100 characters.
                Asserter.AssertIsValidString( "PartDescription", trimmedValue, 0, 100, true );
                _partDescription = trimmedValue;
            }
        }

        public short ReceiveQuantity { get; set; }

        public decimal UnitListPrice
        {
            get { return _unitListPrice; }
            // Keeps two places and rounds midpoints away from zero, so 3.125 becomes 3.13.
            set { _unitListPrice = Math.Round( value * 1.00m, 2, MidpointRounding.AwayFromZero ); }
        }

        public decimal UnitCost
        {
            get { return _unitCost; }
            set { _unitCost = Math.Round( value * 1.00m, 2, MidpointRounding.AwayFromZero ); }
        }

        public decimal ExtendedCost
        {
            // Multiplies the already-rounded unit cost by the quantity, for example 2.50 × 4 =
            // 10.00, with no further rounding.
            get { return _unitCost * ReceiveQuantity; }
        }

        public decimal DiscountPercent
        {
            get
            {
                // A zero list price would cause division by zero, so the discount is reported as 0
                // instead.
                if( UnitListPrice != 0 )
                    return Math.Round( 1.00m - ( UnitCost / UnitListPrice ), 3, MidpointRounding.AwayFromZero );

                return 0;
            }
        }

        public decimal VendorDiscountPercent
        {
            get { return _vendorDiscountPercent; }

            // Stored separately from the computed DiscountPercent and rounded to three places when
            // set.
            set { _vendorDiscountPercent = Math.Round( value * 1.00m, 3, MidpointRounding.AwayFromZero ); }
        }

        public Guid ClientItemCorrellationGuid { get; set; }

        /// <summary>
        /// Gives static access to the root tag for code that has no instance.
        /// </summary>
        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml( XmlReader xmlReader, int versionNumber )
        {
            ID = xmlReader.ReadOptionalElementAsInt64( XmlTag.ID );
            RepairOrderItemID = xmlReader.ReadOptionalElementAsInt64( XmlTag.RepairOrderItemID );
            PurchaseOrderItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.PurchaseOrderItemID);
            // Assigning through the setters applies trimming, length checks and rounding to values
            // read from XML.
            PartNumber = xmlReader.ReadRequiredElement( XmlTag.PartNumber );
            PartDescription = xmlReader.ReadRequiredElement( XmlTag.PartDescription );
            ReceiveQuantity = xmlReader.ReadRequiredElementAsInt16( XmlTag.ReceiveQuantity );
            UnitListPrice = xmlReader.ReadRequiredElementAsDecimal( XmlTag.UnitListPrice );
            UnitCost = xmlReader.ReadRequiredElementAsDecimal( XmlTag.UnitCost );
            VendorDiscountPercent = xmlReader.ReadRequiredElementAsDecimal( XmlTag.VendorDiscountPercent );
            ClientItemCorrellationGuid = xmlReader.ReadRequiredElementAsGuid( XmlTag.ClientItemCorrellationGuid );

            // The account is read last because WriteXml writes it after the scalar elements.
            Account = AccountXmlUtility.Read( xmlReader, versionNumber );
        }

        public override void WriteXml( XmlWriter xmlWriter, int versionNumber )
        {     
            xmlWriter.WriteOptionalElement( XmlTag.ID, ID );
            xmlWriter.WriteOptionalElement( XmlTag.RepairOrderItemID, RepairOrderItemID );
            xmlWriter.WriteOptionalElement( XmlTag.PurchaseOrderItemID, PurchaseOrderItemID );
            xmlWriter.WriteRequiredElement( XmlTag.PartNumber, PartNumber );
            xmlWriter.WriteRequiredElement( XmlTag.PartDescription, PartDescription );
            xmlWriter.WriteRequiredElement( XmlTag.ReceiveQuantity, ReceiveQuantity );
            // The backing fields hold the same rounded values that the properties return.
            xmlWriter.WriteRequiredElement( XmlTag.UnitListPrice, _unitListPrice );
            xmlWriter.WriteRequiredElement( XmlTag.UnitCost, _unitCost );
            xmlWriter.WriteRequiredElement( XmlTag.VendorDiscountPercent, _vendorDiscountPercent );
            xmlWriter.WriteRequiredElement( XmlTag.ClientItemCorrellationGuid, ClientItemCorrellationGuid );

            // An account must be present to write, so an item without one fails here.
            Asserter.AssertIsNotNull( "account", _account );
            _account.WriteFullXml( xmlWriter, versionNumber );
        }
    }

}
