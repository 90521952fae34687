/*
 * Reports a trial's ID, status, optional expiry date, extension count and deleted flag. It
 * converts them to and from XML through the versioned base class, which passes a version number
 * into ReadXml and WriteXml. All properties have private setters, so only the five-argument
 * constructor or ReadXml sets them.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT7100Response : XmlVersionConvertableBase
    {
      #region Constructors
      
      public MT7100Response() 
      { }

      public MT7100Response(
          int trialID, 
          TrialStatus trialStatus,
          DateTime? expireDate,
          int trialExtensionCount,
          bool deleted)
      {
          TrialID = trialID;
          TrialStatus = trialStatus;
          ExpireDate = expireDate;
          TrialExtensionCount = trialExtensionCount;
        Deleted = deleted;
      }
        
      #endregion
      
      #region Xml Functions

      private sealed class XmlTag
      {
        public const string Root = "mt7100Response";
        public const string TrialID = "trialID";
        public const string TrialStatus = "trialStatus";
        public const string TrialExtensionCount = "trialExtensionCount";
        public const string ExpireDate = "expireDate";
        public const string Deleted = "deleted";
      }

      public override string XmlTagRoot
      {
        get { return XmlTag.Root; }
      }

      public int TrialID
      {
          get;
          private set;
      }

      public TrialStatus TrialStatus
      {
          get;
          private set;
      }

      public DateTime? ExpireDate
      {
          get;
          private set;
      }

      public int TrialExtensionCount
      {
          get;
          private set;
      }

      public bool Deleted
      {
        get;
        private set;
      }

      /// <summary>
      /// versionNumber is not consulted here. The deleted element is read as optional and a null
      /// result becomes false, so input without it still loads.
      /// </summary>
      public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
      {
        TrialID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TrialID);
        TrialStatus = XmlUtility.ReadRequiredElementAsEnumID<TrialStatus>(xmlReader, XmlTag.TrialStatus);
        ExpireDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ExpireDate);
        TrialExtensionCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TrialExtensionCount);
        Deleted = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.Deleted) ?? false;
      }

      public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
      {
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TrialID, TrialID);
        // The status is written as its byte value and read back by ReadRequiredElementAsEnumID.
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TrialStatus, (byte)TrialStatus);
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExpireDate, ExpireDate);
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TrialExtensionCount, TrialExtensionCount);

        // The deleted flag is the only element passed through the version-aware writer, which
        // receives the caller's versionNumber together with the constant 22; the other four
        // elements are written the same way for every version.
        XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.Deleted, versionNumber, 22, Deleted);
      }

      #endregion
    }
}
