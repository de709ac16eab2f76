/*
 * Runs a pay-to-remove-ads purchase as a state machine kept in GameDefines.ISGONEXT. ClickButton
 * starts it at state 1 and starts a login if one hasn't finished. Each call to PayForRemoveAD then
 * handles the current state: 1 confirms the price, 2 sends the order request, 3 waits for an order
 * id, 4 waits for the payment result, and 5 turns ads off and resets to 0. CYReceiver.PayFailed,
 * GameDefines.IsBuy and form.SubForm.buyisok carry results between the calls.
 */
using UnityEngine;
using AndroidNative;
using EEUIForm;
using Game;
using EEGame;
using System;
using Assets.MonkeyScript;
using main = bririlin.common.main;


public class OfflinePay
{
    public static void ClickButton(String goodid)
    {
        // Any nonzero state means a purchase is already running, so extra clicks are ignored until
        // some path resets ISGONEXT to 0.
        if (GameDefines.ISGONEXT > 0)
        {
            return;
        }
        GameDefines.GoodsId = goodid;
        MyDebug.LogWarning("要购买的商品ID是：" + GameDefines.GoodsId + "---------WB");
        GameDefines.ISGONEXT = 1;
        // Clears a failure left from an earlier attempt, so states 3 and 4 don't act on it at
        // once.
        CYReceiver.PayFailed = false;

        MyDebug.LogWarning("即将拉起游戏登录模块");
        // If login has already finished, neither login path runs.
        if (GameDefines.sdkHasTellUseMScript == true && GameDefines.USERLOGINISFINISH == false)
        {
            TalkingDataGA.Login();
            MyDebug.LogWarning("拉起游戏登录模块完成");
        }
        else if (!ThirdPartyPlatform.useSDKLogin && GameDefines.USERLOGINISFINISH == false)
        {
            MyDebug.LogWarning("WB-----4444444444444444444");
            //拉起游戏登录模块
            ThirdPartyPlatform.AtlanticLogin();
            MyDebug.LogWarning("即将开始执行和JAVA服务器的通讯---WB");
        }
    }
    /// <summary>
    /// 返回true则继续执行后续的代码
    /// 返回false则不继续执行后面的代码
    /// </summary>
    public static bool PayForRemoveAD()
    {

        // If login isn't finished, the price is "0.00", or removal is already paid, state stays 1
        // and true is returned.
        if (GameDefines.ISGONEXT == 1)
        {
            if (GameDefines.USERLOGINISFINISH)
            {
                // This is an exact string match, so a price such as "0" or "0.0" still shows the
                // dialog.
                if (!"0.00".Equals(Assets.MonkeyScript.MonkeyGameLog.OfflineGamePrice) && !GameDefines.PaySuccess_removeAD)
                {
                    //询问玩家是否要付费去广告
                    MyDebug.LogWarning("从服务器返回的价格是：" + Assets.MonkeyScript.MonkeyGameLog.OfflineGamePrice + "----WB");
                    Dialog mDialog = new Dialog(3, "付费去广告");

                    mDialog.SetText("只需" + Assets.MonkeyScript.MonkeyGameLog.OfflineGamePrice + "元 ,即可去除广告，畅快游玩！");

                    mDialog.SetButtons(new string[] { "前往购买", "取消" });
                    // 4 is the confirm button and 8 or 2 mean cancel. Any other code leaves state
                    // 1, so the dialog shows again on a later call.
                    int res = mDialog.Show();

                    if (res == 4)
                    {
                        MyDebug.LogWarning("点击了是按钮");
                        // Android goes on to send the order (state 2). The Windows editor jumps to
                        // state 5, which completes without a server. iPhone only logs and stays at
                        // state 1.
                        if (Application.platform == RuntimePlatform.Android)
                        {
                            MyDebug.LogWarning("这里是安卓设备");
                            GameDefines.ISGONEXT = 2;
                        }
                        else if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {

                            Debug.Log(new object[]
                            {
                        "IOS"
                            });
                        }
                        else if (Application.platform == RuntimePlatform.WindowsEditor)
                        {
                            MyDebug.LogWarning("这里是Unity");
                            GameDefines.ISGONEXT = 5;
                        }
                        return true;
                    }
                    else if (res == 8 || res == 2)
                    {
                        MyDebug.LogWarning("点击了否或者取消按钮");
                        // Resetting to 0 lets ClickButton start a new purchase.
                        GameDefines.ISGONEXT = 0;
                        form.SubForm.buyisok = true;
                        return false;
                    }
                }
            }
            return true;
        }
        else if (GameDefines.ISGONEXT == 2)
        {
            // State 2 sends the order once and moves to 3 without waiting for a reply.
            NetSender.Instance.RequestPayAddOrder(GameDefines.GoodsId, ThirdPartyPlatform.PayChannelID, ThirdPartyPlatform.ChannelId);
            MyDebug.LogWarning("向服务器发送了订单信息的包----WB");
            GameDefines.ISGONEXT = 3;
            return true;
        }
        else if (GameDefines.ISGONEXT == 3)
        {
            // The out argument writes the order id into main.AppData.BuyGameorderID, which state 4
            // then checks.
            if (Globals.Instance.MCYReceiver.IfGetOrderFinish(GameDefines.GoodsId, out main.AppData.BuyGameorderID))
            {
                GameDefines.ISGONEXT = 4;
                MyDebug.LogWarning("GameDefines.ISGONEXT = " + GameDefines.ISGONEXT);
            }
            else
            {
                // On failure, confirming resends the order but keeps state 3, so a new order id is
                // awaited.
                if (CYReceiver.PayFailed)
                {
                    MyDebug.LogWarning("购买失败----WB");
                    CYReceiver.PayFailed = false;
                    Dialog mDialog = new Dialog(3, "购买失败");
                    mDialog.SetText("购买失败，请重新购买");
                    mDialog.SetButtons(new string[] { "购买", "取消" });
                    int res = mDialog.Show();

                    if (res == 4)
                    {
                        MyDebug.LogWarning("点击了是按钮");
                        NetSender.Instance.RequestPayAddOrder(GameDefines.GoodsId, ThirdPartyPlatform.PayChannelID, ThirdPartyPlatform.ChannelId);
                        MyDebug.LogWarning("再次向服务器发送了订单信息的包----WB");
                        return true;
                    }
                    else if (res == 8 || res == 2)
                    {

                        GameDefines.ISGONEXT = 0;
                        form.SubForm.buyisok = true;
                        return false;
                    }
                }
            }
            return true;
        }
        else if (GameDefines.ISGONEXT == 4)
        {
            // State 4: when the order reports finished, the buy-status query is sent. ISGONEXT
            // isn't changed here, so this branch repeats on later calls.
            if (Globals.Instance.MCYReceiver.IfPayOrderFinish(main.AppData.BuyGameorderID))
            {
                //支付完成
                MyDebug.LogWarning("IfPayOrderFinish包验证的结果是：" + Globals.Instance.MCYReceiver.IfPayOrderFinish(main.AppData.BuyGameorderID) + "----WB");

                {
                    //向服务器检查商品是否购买成功
                    NetSender.Instance.SendGetPayIsBuy();
                }
                MyDebug.LogWarning("GameDefines.ISGONEXT = " + GameDefines.ISGONEXT + "----WB");
            }
            else
            {
                if (CYReceiver.PayFailed)
                {
                    // SENDPACKAGAIN makes this query go out once each time the flag is set.
                    if (GameDefines.SENDPACKAGAIN)
                    {
                        NetSender.Instance.SendGetPayIsBuy();
                        GameDefines.SENDPACKAGAIN = false;
                    }

                    // IsBuy 0 returns false and keeps state 4. IsBuy 2 offers a retry. Other
                    // values fall through to true.
                    if (GameDefines.IsBuy == 0)
                    {
                        return false;
                    }
                    else if (GameDefines.IsBuy == 2)
                    {
                        CYReceiver.PayFailed = false;
                        MyDebug.LogWarning("购买失败----WB");
                        Dialog mDialog = new Dialog(3, "购买失败");
                        mDialog.SetText("购买失败，请重新购买");
                        mDialog.SetButtons(new string[] { "购买", "取消" });
                        int res = mDialog.Show();

                        if (res == 4)
                        {
                            MyDebug.LogWarning("点击了是按钮");
                            NetSender.Instance.RequestPayAddOrder(GameDefines.GoodsId, ThirdPartyPlatform.PayChannelID, ThirdPartyPlatform.ChannelId);
                            // A retry goes back to state 3 to wait for the new order id.
                            GameDefines.ISGONEXT = 3;
                            MyDebug.LogWarning("再次向服务器发送了订单信息的包----WB");
                            return true;
                        }
                        else if (res == 8 || res == 2)
                        {

                            GameDefines.ISGONEXT = 0;
                            form.SubForm.buyisok = true;
                            return false;
                        }
                        // Reached only when the dialog returns a code other than 4, 8 or 2.
                        GameDefines.IsBuy = 0;
                    }
                }
            }
            return true;
        }
        else if (GameDefines.ISGONEXT == 5)
        {
            MyDebug.LogWarning("GameDefines.ISGONEXT =" + GameDefines.ISGONEXT + "----WB");
            //支付完成
            MyDebug.LogWarning("支付完成---WB");
            //关闭广告
            MyDebug.LogWarning("开始关闭广告---WB");
            // Ads are turned off before state resets to 0, so buyisok is set only after the flags
            // are stored.
            CloseAD_Success();
            MyDebug.LogWarning("关闭广告成功---WB");
            GameDefines.ISGONEXT = 0;
            form.SubForm.buyisok = true;

            Dialog mDialog = new Dialog(0, "去广告成功");
            mDialog.SetText("恭喜去广告成功！！");
            mDialog.Show();
            return true;

        }
        else
        {
            // State 0 and any unknown value have nothing to do.
            return true;
        }

    }

    /// <summary>
    /// Stores and applies the paid ad removal: AD_OFF=1 in PlayerPrefs, the ad SDK calls, and the
    /// in-memory flags.
    /// </summary>
    public static void CloseAD_Success()
    {
        //如果支付成功
        //存储广告已支付成功的数据
        PlayerPrefs.SetInt("AD_OFF", 1);
        // Save writes the preference to disk right away rather than when the app quits.
        PlayerPrefs.Save();
        MyDebug.LogWarning("存储了数据：AD_OFF");
        //关闭广告
        MyDebug.LogWarning("通知TalkingDataGA调取AndroidADClose()方法----WB");
        TalkingDataGA.ShowBanner();
        TalkingDataGA.AndroidADClose();
        MyDebug.LogWarning("TalkingDataGA调取AndroidADClose()方法完毕----WB");

        // The stored AD_OFF value and these in-memory flags are set together, so the current
        // session also stops ads.
        main.AppData.m_IsPaySuccess_removeAD = 1;
        GameDefines.ADMOB_ENABLE = false;

    }
}
