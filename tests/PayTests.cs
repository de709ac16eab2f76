/*
 * Drives the remove-ads purchase either whole, through Start.Run("pay", "removead"), or a frame at
 * a time with OfflinePay.ClickButton and PayForRemoveAD. Each dialog is answered from standard
 * input, where "1" means yes or retry and "2" means no. The tests check the step in
 * GameDefines.ISGONEXT, the orders NetSender kept, the dialog titles printed and the ad flags left
 * behind.
 */
using System;
using System.IO;
using AndroidNative;
using bririlin.common.main;
using EEGame;
using form;
using Game;
using UnityEngine;
using Xunit;

public class PayTests {

	// All the game's state is static: each test starts signed out, with the ads on and no purchase running.
	public PayTests() {
		GameDefines.ISGONEXT = 0;
		GameDefines.USERLOGINISFINISH = false;
		GameDefines.sdkHasTellUseMScript = false;
		GameDefines.ADMOB_ENABLE = true;
		AppData.m_IsPaySuccess_removeAD = 0;
		PlayerPrefs.SetInt("AD_OFF", 0);
		TalkingDataGA.BannerShown = true;
		SubForm.buyisok = false;
		NetSender.Price = "6.00";
		NetSender.Instance.orders.Clear();
		NetSender.Instance.paid.Clear();
	}

	// Plays with these answers on standard input and hands back what was printed.
	static string Play(string answers, Action play) {
		// The console is restored in finally, so a play that throws still leaves the next test the
		// real console.
		TextReader input = Console.In;
		TextWriter output = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetIn(new StringReader(answers));
		Console.SetOut(printed);
		try {
			play();
		} finally {
			Console.SetIn(input);
			Console.SetOut(output);
		}
		return printed.ToString();
	}

	static string Pay(string answers) {
		return Play(answers, () => Console.Write(Run.Start("pay", "removead")));
	}

	static void Frames(int frames) {
		for (int frame = 0; frame < frames; frame++) {
			OfflinePay.PayForRemoveAD();
		}
	}

	static void EndsWithTheAdsOn(string shown) {
		Assert.Equal(0, GameDefines.ISGONEXT);
		// The last four lines are the run's report. buyisok ends true even though the ads stay on.
		Assert.Equal(new[] { "ads removed (AppData.m_IsPaySuccess_removeAD): 0", "GameDefines.ADMOB_ENABLE: True", "stored AD_OFF: 0",
			"SubForm.buyisok: True" }, shown.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)[^4..]);
	}

	[Fact]
	public void BuyingSendsTheOrderThePaymentFailsAndCancelKeepsTheAds() {
		// Yes to the offer, then no at the failure dialog: one order is sent, it is never paid,
		// and so it fails.
		string shown = Pay("1\n2\n");
		Assert.Single(NetSender.Instance.orders);
		Assert.Contains("== 购买失败 ==", shown);
		EndsWithTheAdsOn(shown);
	}

	[Fact]
	public void RetryingSendsANewOrderThatFailsAgain() {
		// One retry sends a second order, which fails too, before the answer no ends the purchase.
		string shown = Pay("1\n1\n2\n");
		Assert.Equal(2, NetSender.Instance.orders.Count);
		Assert.Equal(2, shown.Split("== 购买失败 ==").Length - 1);
		EndsWithTheAdsOn(shown);
	}

	[Fact]
	public void DecliningTheOfferEndsAtOnce() {
		string shown = Pay("2\n");
		Assert.Empty(NetSender.Instance.orders);
		Assert.DoesNotContain("购买失败", shown);
		EndsWithTheAdsOn(shown);
	}

	[Fact]
	public void APaidOrderRemovesTheAds() {
		Play("1\n", () => {
			OfflinePay.ClickButton("removead");
			// The click and three frames reach step 4, which waits for the payment.
			Frames(3);
		});
		Assert.Equal(4, GameDefines.ISGONEXT);
		// Only now is the stored order marked paid. Two more frames remove the ads, store AD_OFF
		// and close the banner.
		NetSender.Instance.Paid(AppData.BuyGameorderID);
		string shown = Play("", () => Frames(2));
		Assert.Equal(0, GameDefines.ISGONEXT);
		Assert.Equal(1, PlayerPrefs.GetInt("AD_OFF"));
		Assert.Equal(1, AppData.m_IsPaySuccess_removeAD);
		Assert.False(GameDefines.ADMOB_ENABLE);
		Assert.False(TalkingDataGA.BannerShown);
		Assert.Contains("== 去广告成功 ==", shown);
	}

	[Fact]
	public void ASecondClickWhileAPurchaseRunsChangesNothing() {
		Play("1\n", () => {
			OfflinePay.ClickButton("removead");
			Frames(2);
			// A click for other goods while step 3 runs leaves GoodsId and the step as they were.
			OfflinePay.ClickButton("other");
		});
		Assert.Equal("removead", GameDefines.GoodsId);
		Assert.Equal(3, GameDefines.ISGONEXT);
		Assert.Contains("== 购买失败 ==", Play("2\n", () => Frames(2)));
		Assert.Equal(0, GameDefines.ISGONEXT);
	}

	[Fact]
	public void SignInGoesThroughTalkingDataWhenTheSdkSaysSoElseThroughThePlatform() {
		NetSender.Price = "3.00";
		GameDefines.sdkHasTellUseMScript = true;
		string shown = Pay("2\n");
		Assert.Contains("拉起游戏登录模块完成", shown);
		Assert.DoesNotContain("WB-----4444444444444444444", shown);
		Assert.Contains("只需3.00元", shown);
		GameDefines.sdkHasTellUseMScript = false;
		// This flag is reset so the second run signs in again, through the platform this time.
		GameDefines.USERLOGINISFINISH = false;
		shown = Pay("2\n");
		Assert.Contains("WB-----4444444444444444444", shown);
		Assert.DoesNotContain("拉起游戏登录模块完成", shown);
	}
}
