/*
 * Holds one team row on a paysheet, made up of a row id, a team id, the team name and the team's
 * total pay, and converts it to and from XML as four required elements in a fixed order. The total
 * is rounded to hundredths whenever it is set. CompareTo orders rows by team name, putting null
 * names first.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// This class encapsulates a row of team pseudo-labor item information for the Paysheet.
    /// </summary>
    public sealed class PaysheetTeamItem : XmlConvertableBase, IComparable<PaysheetTeamItem>
    {
        /// <summary>
        /// Backing fields are set only through the constructor or ReadXml, since every property
        /// setter is private.
        /// </summary>
        private long   _id;
        private int    _teamID;
        private string _teamName;
        private decimal _teamPayTotalAmount;
        
        /// <summary>
        /// Leaves TeamName null and the numbers at zero until ReadXml fills the item.
        /// </summary>
        public PaysheetTeamItem()
        {
        }

        public PaysheetTeamItem(long id, int teamID, string teamName, decimal teamPayTotalAmount)
        {
            this.ID = id;
            this.TeamID = teamID;
            this.TeamName = teamName;
            this.TeamPayTotalAmount = teamPayTotalAmount;
        }

        public long ID
        {
            get { return _id; }
            private set { _id = value; }
        }

        public int TeamID
        {
            get { return _teamID; }
            private set { _teamID = value; }
        }

        public string TeamName
        {
            get { return _teamName; }
            private set { _teamName = value; }
        }

        public decimal TeamPayTotalAmount
        {
            get { return _teamPayTotalAmount; } 
            // The 1.00m factor fixes two decimal places: 150 is stored as 150.00 and 150.005 as
            // 150.01.
            private set { _teamPayTotalAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); } // store hundredths
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the four elements in the same order WriteXml writes them. Unlike the assignment
        /// item, no version number is involved.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.ID                   = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            this.TeamID               = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TeamID);
            this.TeamName             = XmlUtility.ReadRequiredElement(xmlReader,        XmlTag.TeamName);
            this.TeamPayTotalAmount   = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TeamPayTotalAmount);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID,   this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TeamID,    this.TeamID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TeamName,      this.TeamName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TeamPayTotalAmount,        this.TeamPayTotalAmount);
        }

        /// <summary>
        /// Handles comparison of items when sorting.
        /// </summary>
        public int CompareTo(PaysheetTeamItem otherItem)
        {
            // A null other item sorts before this one.
            if (otherItem == null)
            {
                return 1;
            }

            // Teams with the same name compare as 0, because no secondary key is used.
            if (this.TeamName != null && otherItem.TeamName != null)
            {
                return this.TeamName.CompareTo(otherItem.TeamName);
            }
            else if (this.TeamName != null && otherItem.TeamName == null)
            {
                return 1;
            }
            else if (this.TeamName == null && otherItem.TeamName != null)
            {
                return -1;
            }

            return 0;
        }

        // constants -------------------------------------------------------------

        private class XmlTag
        {
            /// <summary>
            /// Element names shared by ReadXml and WriteXml; renaming one changes the format on
            /// both sides.
            /// </summary>
            public const string Root                = "paysheetTeamItem";
            public const string ID                  = "id";
            public const string TeamID                   = "teamID";
            public const string TeamName                     = "teamName";
            public const string TeamPayTotalAmount           = "teamPayTotalAmount";
        }

    }
}
