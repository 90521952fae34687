/*
 * Carries six counts for a labor dashboard and converts them to and from XML. Unlike the search
 * result types, it derives from XmlConvertableBase, so ReadXml and WriteXml take no version number
 * and the layout is the same for every caller. Each count is a required integer element, and the
 * reader expects them in exactly the order the writer emits them.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects {
  /// <summary>
  ///   Represents Labor Dashboard Workflow Data
  /// </summary>
  public sealed class LaborDashboardWorkflowData : XmlConvertableBase {
    #region FIELDS

    /// <summary>
    /// Element names shared by ReadXml and WriteXml.
    /// </summary>
    private static class XmlTag {
      public const string Root = "laborDashboardWorkflowData";
      public const string UnassignedLabor = "unassignedLabor";
      public const string AssignedNotMarkedComplete = "assignedNotMarkedComplete";
      public const string CurrentlyClockedIn = "currentlyClockedIn";
      public const string OverAllocatedItems = "overAllocatedItems";
      public const string RecentlyClockedIn = "recentlyClockedIn";
      public const string ActualHoursExceedROHours = "actualHoursExceedROHours";
    }

    /// <summary>
    /// Each count is a plain int that defaults to zero, so an unset count is still written, as
    /// zero, rather than left out.
    /// </summary>
    public int UnassignedLabor { get; set; }
    public int AssignedNotMarkedComplete { get; set; }
    public int CurrentlyClockedIn { get; set; }
    public int OverAllocatedItems { get; set; }
    public int RecentlyClockedIn { get; set; }
    public int ActualHoursExceedROHours { get; set; }

    #endregion

    public override string XmlTagRoot {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Reads the six counts in the writer's order; adding a count means adding it at the same
    /// position in both methods.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader) {
      UnassignedLabor = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UnassignedLabor);
      AssignedNotMarkedComplete = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AssignedNotMarkedComplete);
      CurrentlyClockedIn = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CurrentlyClockedIn);
      OverAllocatedItems = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.OverAllocatedItems);
      RecentlyClockedIn = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RecentlyClockedIn);
      ActualHoursExceedROHours = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ActualHoursExceedROHours);
    }

    /// <summary>
    /// Every count is written as a required element, so the output always contains all six.
    /// </summary>
    public override void WriteXml(XmlWriter xmlWriter) {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UnassignedLabor, UnassignedLabor);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignedNotMarkedComplete, AssignedNotMarkedComplete);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CurrentlyClockedIn, CurrentlyClockedIn);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OverAllocatedItems, OverAllocatedItems);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RecentlyClockedIn, RecentlyClockedIn);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ActualHoursExceedROHours, ActualHoursExceedROHours);
    }
  }
}
