/*
 * Byte-backed list of ten agreement kinds numbered 1 to 10, each with display text from its
 * Description attribute; new values must fit a byte's 0 to 255, and some labels differ from the
 * member names.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum AgreementType : byte
  {
    [Description("ERL Dashboard")]
    ErlDashboard = 1,

    [Description("ERAC Configuration")]
    EracConfiguration = 2,

    [Description("Repair Methods Trial")]
    RepairMethodsTrial = 3,

    [Description("Repair Methods")]
    RepairMethods = 4,

    [Description("Supplier")]
    Supplier = 5,

    [Description("Carwise")]
    Carwise = 6,

    [Description("Sydevia Configuration")]
    SydeviaConfiguration = 7,

    [Description("Data Sharing")]
    LibertyMutualDataSharing = 8,

    [Description("Keystone Electronic Ordering")]
    KeystoneElectronicOrdering = 9,

    [Description("Carwise.com Customer Reviews")]
    CarwiseCustomerReviews = 10
  }
}
