namespace ELVIREN.MeldaZa.Application.ShopManagement.Constants
{
    /// <summary>
    /// Numbering starts at 1, so default(SMSApp) is 0 and matches no member.
    /// </summary>
    public enum SMSApp
    {
        Quarovel = 1,
        ROWriterSQL,
        ROWriter,
        Tracs,
        YesSoftware,
        AlriVanAllData,
        AlriVanWinWork,
        AutomotiveExperts,
        AutoTraker,
        AlriVanQuarovelV5_9,
        BayMasters,
        GBMS,
        SimplyGenius,
        ShopPro,
        VastAccess,
        LankarSQL,
        Lankar,
        AllSystemsMax,
        AllSystemsMaxPro,
        RWDataTransfer,
        BayMastersSQL,
        EasyRO,
        InvoMax,
        Infinity,
        AutoShopWriter,
        AutomotiveRepairShop,
        RWSQL,
        FastTrack,
        AutoFluent,
        MaxxTraxx,
        MotorShop,
        MyRepairShop,
        PTMShop,
        TireMaster,
        GaragePartnerPro,
        Navex,
        /// <summary>
        /// NavexV2 is pinned at 361, outside the sequence that Navex ends at 36.
        /// </summary>
        NavexV2 = 361,
        /// <summary>
        /// Resets numbering to 37 after NavexV2, so the members from here on continue from Navex.
        /// Inserting a member above this line shifts every later value.
        /// </summary>
        YesMongo = 37,
        VastSQL,
        AutoGenius,
        CIS,
        QuickBook,
        AutoRepairBoss,
        FENSALIXOne,
        SocialMediaReviewSyncApp,
        TracsSQL,
        Identifix,
        MeinekeMKeyExcelFileUpload,
        Motorware,
        MkeySQL,
        Yes,
        FENSALIXOneFileSend,
        ShopController,
        TakeCharge,
        AllDataOnline,
        AutoRepairManagerOnline,
        PBS,
        AutoLeap,
        ShopMonkey,
        MaxxTraxxCloud,
        Autosoft,
        Tekion,
        Tekmetric,
        DominionVUE,
        VastOnline,
        ReynoldsAndReynolds,
        DealerBuilt,
        IdentifixOnline,
        QuarovelOnline
    }
}
