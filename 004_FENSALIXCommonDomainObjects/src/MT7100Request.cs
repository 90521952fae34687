/*
 * Carries a trial's ID, its new status, an optional agreement ID and buy price, optional opt-out
 * reason and feedback text, and the acting user ID, and converts them to and from XML. Every
 * setter is private, so values come only from the seven-argument constructor or from ReadXml.
 * ReadXml and WriteXml list the elements in the same order. The trial ID, status and user ID are
 * required, and the other four are optional.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT7100Request : XmlConvertableBase
    {
      private int _trialID;
      private TrialStatus _trialStatus;
      private int? _agreementID;
      private decimal? _buyPrice;
      private string _optOutReason;
      private string _optOutFeedback;
      private int _userID;

      #region Constructors
      
      /// <summary>
      /// Leaves every field at its default of zero or null until ReadXml fills it.
      /// </summary>
      public MT7100Request() 
      { }

      public MT7100Request(
          int trialID,
          TrialStatus trialStatus,
          int? agreementID,
          decimal? buyPrice,
          string optOutReason,
          string optOutFeedback,
          int userID)
      {
        TrialID = trialID;
        TrialStatus = trialStatus;
        AgreementID = agreementID;
        BuyPrice = buyPrice;
        OptOutReason = optOutReason;
        OptOutFeedback = optOutFeedback;
        UserID = userID;
      }

      #endregion
      
      #region Public Properties

      public int TrialID
      {
        get { return _trialID; }
        private set { _trialID = value; }
      }

      public TrialStatus TrialStatus
      {
        get { return _trialStatus; }
        private set { _trialStatus = value; }
      }

      public int? AgreementID
      {
        get { return _agreementID; }
        private set { _agreementID = value; }
      }

      public decimal? BuyPrice
      {
        get { return _buyPrice; }
        private set { _buyPrice = value; }
      }

      public string OptOutReason
      {
        get { return _optOutReason; }
        private set { _optOutReason = value; }
      }

      public string OptOutFeedback
      {
        get { return _optOutFeedback; }
        private set { _optOutFeedback = value; }
      }

      public int UserID
      {
        get { return _userID; }
        private set { _userID = value; }
      }

      #endregion
      
      #region Xml Functions

      private sealed class XmlTag
      {
        public const string Root = "mt7100Request";
        public const string TrialID = "trialID";
        public const string TrialStatus = "trialStatus";
        public const string AgreementID = "agreementID";
        public const string BuyPrice = "buyPrice";
        public const string OptOutReason = "optOutReason";
        public const string OptOutFeedback = "optOutFeedback";
        public const string UserID = "userID";
      }      

      public override string XmlTagRoot
      {
          get { return XmlTag.Root; }
      }

      /// <summary>
      /// Assigns through the private setters and overwrites any values the constructor set.
      /// </summary>
      public override void ReadXml(System.Xml.XmlReader xmlReader)
      {
        TrialID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TrialID);
        // The status is read back as a numeric enum ID, which matches the byte cast in WriteXml.
        TrialStatus = XmlUtility.ReadRequiredElementAsEnumID<TrialStatus>(xmlReader, XmlTag.TrialStatus);
        // The optional readers return values that go straight into the nullable AgreementID and
        // BuyPrice and into the two string fields, with no further checks.
        AgreementID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AgreementID);
        BuyPrice = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.BuyPrice);
        OptOutReason = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OptOutReason);
        OptOutFeedback = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OptOutFeedback);
        UserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UserID);
      }

      public override void WriteXml(System.Xml.XmlWriter xmlWriter)
      {
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TrialID, TrialID);
        // The status goes out as a byte, so its numeric value must lie within 0 to 255 to survive
        // the round trip.
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TrialStatus, (byte)TrialStatus);
        // Optional values are handed to WriteOptionalElement as they are, including a null
        // AgreementID, BuyPrice or text.
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AgreementID, AgreementID);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BuyPrice, BuyPrice);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OptOutReason, OptOutReason);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OptOutFeedback, OptOutFeedback);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserID, UserID);
      }

      #endregion
    }
}
