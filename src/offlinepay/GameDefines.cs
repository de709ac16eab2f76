namespace Game
{
    public class GameDefines
    {
        // the purchase's step (see OfflinePay.PayForRemoveAD): 0 none, 1 sign-in and the offer, 2 send the order,
        // 3 wait for the order, 4 wait for the payment, 5 remove the ads
        public static int ISGONEXT;

        public static string GoodsId;

        // sign in through TalkingDataGA rather than ThirdPartyPlatform
        public static bool sdkHasTellUseMScript;

        public static bool USERLOGINISFINISH;

        // the pay server's answer whether the goods were bought: 0 none yet, 1 yes, 2 no
        public static int IsBuy;

        // a payment failed: ask the pay server once more whether the goods were bought
        public static bool SENDPACKAGAIN;

        public static bool ADMOB_ENABLE = true;

        // one value under two names: AppData's flag
        public static bool PaySuccess_removeAD => bririlin.common.main.AppData.m_IsPaySuccess_removeAD == 1;
    }
}
