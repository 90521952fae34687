/*
 * Holds one direct-pay split for a labor account: an optional flat amount, an optional commission
 * percent and a required assign percent. Percents are held as fractions from 0.00 to 1.00. The
 * setters round values and check their range. ReadXml assigns through those setters, so values
 * read from XML are checked and rounded, while the four-argument constructor writes the fields
 * directly. Read and write both keep the same XML order: the labor account's full element, then
 * flatRateAmount, commissionPercent and assignPercent.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class DirectPayEntry : XmlVersionConvertableBase
    {
        private LaborAccount _laborAccount;
        private decimal? _flatRateAmount;
        private decimal? _commissionPercent;
        private decimal _assignPercent;

        public DirectPayEntry()
        {
            //do nothing
        }

        /// <summary>
        /// Assigns the fields directly, skipping the setters' rounding and range checks.
        /// </summary>
        public DirectPayEntry( LaborAccount laborAccount, decimal? flatRateAmount,
                               decimal? commissionPercent, decimal assignPercent )
        {
            _laborAccount = laborAccount;
            _flatRateAmount = flatRateAmount;
            _commissionPercent = commissionPercent;
            _assignPercent = assignPercent;
        }

        public LaborAccount LaborAccount
        {
            get { return _laborAccount; }
            set { _laborAccount = value; }
        }

        public decimal? FlatRateAmount
        {
            get { return _flatRateAmount; }
            // Multiplying by 1.00m gives the decimal at least two places of scale before rounding,
            // so 12.345 becomes 12.35 and 5 becomes 5.00. Null stays null.
            set { _flatRateAmount = value.HasValue ? Math.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero) : (decimal?)null; }
        }

        public decimal? CommissionPercent
        {
            get { return _commissionPercent; }
            set 
            {                
                if(value.HasValue)
                {
                    // The value is checked against the 0.00 to 1.00 range before rounding, then
                    // kept to three places, so 0.12345 becomes 0.123.
                    Asserter.AssertRange("CommissionPercent", Constants.MinimumPercentDecimal, Constants.MaximumPercentDecimal, value.Value);
                    _commissionPercent = Math.Round(value.Value * 1.00m, 3, MidpointRounding.AwayFromZero);
                }
                else
                    _commissionPercent = null;
            }
        }

        public decimal AssignPercent
        {
            get { return _assignPercent; }
            set 
            {
                Asserter.AssertRange( "AssignPercent", Constants.MinimumPercentDecimal, Constants.MaximumPercentDecimal, value ); 
                // Unlike CommissionPercent, this keeps two places: 0.555 becomes 0.56.
                _assignPercent = Math.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        #region Constants

        private static class Constants
        {
            public static readonly decimal MinimumPercentDecimal = 0.00m;
            public static readonly decimal MaximumPercentDecimal = 1.00m;
        }

        #endregion

        #region XML Handling
        
        /// <summary>
        /// A static copy of the root tag, so callers can name the element without an instance.
        /// </summary>
        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        private static class XmlTag
        {
            public const string Root = "directPayEntry";
            public const string FlatRateAmount = "flatRateAmount";
            public const string CommissionPercent = "commissionPercent";
            public const string AssignPercent = "assignPercent";
        }

        public override void ReadXml( XmlReader xmlReader, int versionNumber )
        {
            // A fresh LaborAccount is created for each read, replacing any earlier reference.
            LaborAccount = new LaborAccount();
            LaborAccount.ReadFullXml( xmlReader, versionNumber );
            FlatRateAmount = xmlReader.ReadOptionalElementAsDecimal( XmlTag.FlatRateAmount );
            CommissionPercent = xmlReader.ReadOptionalElementAsDecimal( XmlTag.CommissionPercent );
            AssignPercent = xmlReader.ReadRequiredElementAsDecimal( XmlTag.AssignPercent );
        }

        public override void WriteXml( XmlWriter xmlWriter, int versionNumber )
        {
            // Writing needs a labor account, because its element comes first in the output.
            Asserter.AssertIsNotNull( "LaborAccount", LaborAccount );
            LaborAccount.WriteFullXml( xmlWriter, versionNumber );
            xmlWriter.WriteOptionalElement( XmlTag.FlatRateAmount, FlatRateAmount );
            xmlWriter.WriteOptionalElement( XmlTag.CommissionPercent, CommissionPercent );
            xmlWriter.WriteRequiredElement( XmlTag.AssignPercent, AssignPercent );
        }
        #endregion
    }
}
