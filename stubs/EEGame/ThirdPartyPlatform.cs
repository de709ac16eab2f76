// Stand-in for the sign-in platform, which is not here: sign-in completes at once and brings the price
// that the pay server stand-in (NetSender) asks.
using Assets.MonkeyScript;
using Game;

namespace EEGame {
	public static class ThirdPartyPlatform {
		public static bool useSDKLogin;

		public static int PayChannelID, ChannelId;

		public static void AtlanticLogin() {
			GameDefines.USERLOGINISFINISH = true;
			MonkeyGameLog.OfflineGamePrice = NetSender.Price;
		}
	}
}
