/*
 * Defines the codes recorded for clicks on trial, buy and opt-out notifications, the stages a
 * trial can be in, and the kinds of trial. Most members carry display text in a Description.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.ComponentModel;


    /// <summary>
    /// Codes are grouped by hundreds: 1xx for Login Trial 1, 2xx for Login Trial 2, 3xx for Buy 1,
    /// 4xx for Buy 2, 5xx for Opt Out Only and 6xx for Opt Out Extend. The Buy 1 group alone starts
    /// at 300 rather than x01, and Unknown = 0 is the default.
    /// </summary>
    public enum TrialClick {
        Unknown = 0,

        //Trial Notifications

        [Description("Login - Trial 1 - Start Button")]
        LoginTrial1StartButton = 101,
        [Description("Login - Trial 1 - Dismiss")]
        LoginTrial1Dismiss = 102,
        [Description("Login - Trial 1 - Not Interested")]
        LoginTrial1NotInterested = 103,
        [Description("Login - Trial 1 - Learn More")]
        LoginTrial1LearnMore = 104,

        [Description("Login - Trial 2 - Print")]
        LoginTrial2Print = 201,
        [Description("Login - Trial 2 - Print Preview")]
        LoginTrial2PrintPreview = 202,
        [Description("Login - Trial 2 - Dismiss")]
        LoginTrial2Dismiss = 203,
        [Description("Login - Trial 2 - Learn More")]
        LoginTrial2LearnMore = 204,
        [Description("Login - Trial 2 - Accept")]
        LoginTrial2Accept = 205,
        [Description("Login - Trial 2 - Do Not Accept")]
        LoginTrial2DoNotAccept = 206,

        //Buy Notifications

        [Description("Buy 1 - Opened")]
        Buy1Opened = 300,
        [Description("Buy 1 - Learn More")]
        Buy1LearnMore = 301,
        [Description("Buy 1 - Buy Button")]
        Buy1BuyButton = 302,
        [Description("Buy 1 - Opt Out - Not Expired")]
        Buy1OptOutNotExpired = 303,
        [Description("Buy 1 - Dismiss")]
        Buy1Dismiss = 304,
        [Description("Buy 1 - Opt Out - Expired")]
        Buy1OptOutExpired = 305,

        [Description("Buy 2 - Print")]
        Buy2Print = 401,
        [Description("Buy 2 - Print Preview")]
        Buy2PrintPreview = 402,
        [Description("Buy 2 - Dismiss")]
        Buy2Dismiss = 403,
        [Description("Buy 2 - Learn More")]
        Buy2LearnMore = 404,
        [Description("Buy 2 - Purchased")]
        Buy2Purchased = 405,

        //Opt Out Only

        [Description("Opt Out Only - Opted Out")]
        OptOutOnlyOptedOut = 501,
        [Description("Opt Out Only - Dismiss")]
        OptOutOnlyDismiss = 502,

        //Opt Out Extend

        [Description("Opt Out Extend - Opted Out")]
        OptOutExtendOptedOut = 601,
        [Description("Opt Out Extend - Dismiss")]
        OptOutExtendDismiss = 602,
        [Description("Opt Out Extend - Extended")]
        OptOutExtendExtended = 603,
        /// <summary>
        /// LoginTrialSplashDismiss, LinkEulaAccept and LinkEulaClose form the 7xx range, which is
        /// separate from the 6xx Opt Out Extend codes above them.
        /// </summary>
        [Description("Login - Splash - Dismiss")]
        LoginTrialSplashDismiss = 701,
        [Description("Link - EULA - Accept")]
        LinkEulaAccept = 702,
        [Description("Link - EULA - Close")]
        LinkEulaClose = 703
    }

    /// <summary>
    /// Values start at 1, so there is no zero member and a default TrialStatus matches none of the
    /// five stages.
    /// </summary>
    public enum TrialStatus {
        [Description("Permitted")]
        Permitted = 1,

        [Description("Started")]
        Started = 2,

        [Description("Extended")]
        Extended = 3,

        [Description("Opt Out")]
        OptOut = 4,

        [Description("Buy")]
        Buy = 5
    }

    /// <summary>
    /// RepairMethods = 1 is the only trial type.
    /// </summary>
    public enum TrialType {
        [Description("Repair Methods")]
        RepairMethods = 1
    }
}
