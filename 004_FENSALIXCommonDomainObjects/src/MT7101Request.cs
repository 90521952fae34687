/*
 * Carries three required integers, a trial ID, a user ID and a click code, and converts them to
 * and from XML as child elements of mt7101Request in that order. The setters are private, so
 * values come only from the three-argument constructor or from ReadXml. The parameterless
 * constructor leaves all three at zero until ReadXml runs.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT7101Request : XmlConvertableBase
    {
      private int _trialID;
      private int _userID;
      private int _clickCode;

      #region Constructors
      
      public MT7101Request() 
      { }

      public MT7101Request(int trialID, int userID, int clickCode)
      {
        TrialID = trialID;
        UserID = userID;
        ClickCode = clickCode;
      }

      #endregion
      
      #region Public Properties

      public int TrialID
      {
        get { return _trialID; }
        private set { _trialID = value; }
      }

      public int UserID
      {
        get { return _userID; }
        private set { _userID = value; }
      }

      /// <summary>
      /// No range check is made, so any int, including zero or a negative value, is stored and
      /// written.
      /// </summary>
      public int ClickCode
      {
        get { return _clickCode; }
        private set { _clickCode = value; }
      }

      #endregion
      
      #region Xml Functions

      private sealed class XmlTag
      {
        public const string Root = "mt7101Request";
        public const string TrialID = "trialID";
        public const string UserID = "userID";
        public const string ClickCode = "clickCode";
      }      

      public override string XmlTagRoot
      {
          get { return XmlTag.Root; }
      }

      /// <summary>
      /// The reads expect the elements in the order WriteXml writes them, trial ID, user ID, then
      /// click code, so both methods must change together.
      /// </summary>
      public override void ReadXml(System.Xml.XmlReader xmlReader)
      {
        TrialID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TrialID);
        UserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UserID);
        ClickCode = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ClickCode);
      }

      public override void WriteXml(System.Xml.XmlWriter xmlWriter)
      {
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TrialID, TrialID);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserID, UserID);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClickCode, ClickCode);
      }

      #endregion
    }
}
