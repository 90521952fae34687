/*
 * Decides whether a repair facility may post a document on a given date under its posting period
 * settings. When PostingPeriodDays is above zero, dates are compared with the boundary from
 * GetLockedMonth, and document types whose facility flag is false are exempt. When
 * PostingPeriodDays is zero or less, every CanBePosted call returns true.
 */
using FENSALIX.Framework;
using System;

namespace FENSALIX.Common.DomainObjects
{
  public static class PostingPeriod
  {
    public enum DocumentType
    {
      All,
      CloseRepairOrder,
      RepairOrderReceipts,
      VendorInvocies,
      VendorCredits,
      Deposits
    }

    public static DateTime GetLockedMonth(this RepairFacility rfrd)
    {
      DateTime now = DateTime.Now;
      // Until day PostingPeriodDays of the current month, the previous month stays open. With 10
      // days, the offset is 0 on 15 March and -1 month on 5 March.
      DateTime dt = now.AddMonths(now.Day >= rfrd.PostingPeriodDays ? 0 : -1);

      // Steps back to day 1 of that month, then one second before Midnight() of it. Assuming
      // Midnight() gives the start of the day, this is the last second of February on 15 March and
      // the last second of January on 5 March.
      return (dt.AddDays(-1 * now.Day + 1).Midnight()).AddSeconds(-1);
    }

    public static bool CanBePosted(this RepairFacility rfrd, DateTime dateTime, DocumentType documentType)
    {
      if (rfrd.Enabled() == false)
      {
        return true;
      }

      if (rfrd.IsDocumentTypeLocked(documentType) == false)
      {
        return true;
      }

      return rfrd.canBePosted(dateTime);
    }

    public static bool CanBePosted(this RepairFacility rfrd, DateTime postingDate)
    {
      if (rfrd.Enabled() == false)
      {
        return true;
      }

      return rfrd.canBePosted(postingDate);
    }

    public static bool canBePosted(this RepairFacility rfrd, DateTime postingDate)
    {
      DateTime lockedMonth = rfrd.GetLockedMonth();

      // The >= comparison lets a date equal to the boundary itself pass.
      return postingDate >= lockedMonth;
    }

    public static bool IsDocumentTypeLocked(this RepairFacility rfrd, DocumentType documentType)
    {
      if (rfrd.Enabled() == false)
      {
        return false;
      }

      switch (documentType)
      {
        // All is locked whenever the feature is on. The other types follow their facility flag,
        // and an undefined enum value throws.
        case DocumentType.All:
          return true;
        case DocumentType.Deposits:
          return rfrd.PostingPeriodDeposits;
        case DocumentType.RepairOrderReceipts:
          return rfrd.PostingPeriodRepairOrderReceipts;
        case DocumentType.CloseRepairOrder:
          return rfrd.PostingPeriodCloseRepairOrder;
        case DocumentType.VendorCredits:
          return rfrd.PostingPeriodVendorCredits;
        case DocumentType.VendorInvocies:
          return rfrd.PostingPeriodVendorInvoices;
        default:
          throw new FENSALIXException("PostingPeriod.IsDocumentTypeLocked unknown enum value!");
      }
    }

    public static bool Enabled(this RepairFacility rfrd)
    {
      return rfrd.PostingPeriodDays > 0;
    }

  }
}
