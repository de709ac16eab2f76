// Stand-in for TalkingDataGA, the device's SDK of sign-in and ads, which is not here: sign-in completes at
// once and brings the price that the pay server stand-in (NetSender) asks; the ads' banner keeps its state.
using Assets.MonkeyScript;
using EEGame;
using Game;

namespace AndroidNative {
	public static class TalkingDataGA {
		// the ads' banner: up as the game starts
		static internal bool BannerShown = true;

		public static void Login() {
			GameDefines.USERLOGINISFINISH = true;
			MonkeyGameLog.OfflineGamePrice = NetSender.Price;
		}

		public static void ShowBanner() {
			BannerShown = true;
		}

		public static void AndroidADClose() {
			BannerShown = false;
		}
	}
}
