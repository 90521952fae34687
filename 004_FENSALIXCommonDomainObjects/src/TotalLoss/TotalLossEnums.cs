// Enums of the total loss valuation request and response that TotalLossClaim, TotalLossComp and
// TireValuationData use and that were not in the tree; written from those classes, in the form
// xsd.exe gives them (values serialize by name).
namespace FENSALIX.Common.DomainObjects.TotalLoss
{
    public enum TotalLossStatus { Open, Closed, Cancelled }

    public enum TotalLossConditionType { Y, N }

    public enum TotalLossConditionCommentsType { Y, N }

    public enum TotalLossSelection { Y, N }

    public enum TotalLossPrePostTaxType { PreTax, PostTax }

    public enum RequirementType { Required, Optional, NotRequired }

    public enum TotalLossGenericConditionDescriptionType { Y, N }

    public enum TotalLossReturnResp { Y, N }

    public enum TotalLossProductType { Valuation, ValuationWithCondition }

    public enum TotalLossCalculationTaxType { None, Sales, SalesAndTitle }
}

namespace FENSALIX.Common.DomainObjects.TotalLoss.Tires
{
    public enum TypeTread { Standard, AllSeason, Snow, Performance }
}
