/*
 * A shop button component that, when clicked, prepares a purchase confirmation for one recharge
 * item. RechargeObjButton plays a sound and stores the matching daily-recharge index in
 * PlayerInfo.BuyID. It then finds the matching shop entry and reads its reward row's display
 * values from ReadXml. Finally it opens a buy tip through TipsButton.OpenBuyTips. On iOS this
 * always runs; elsewhere it runs only when AppString is "-1". GetRmb reads the currency amount of
 * a type-1 reward row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
public class RechargeObjVaule : MonoBehaviour
{
    /// <summary>
    /// Stays -1 until set; RechargeVaule.OnPurchaseClicked passes this value back into
    /// RechargeObjButton.
    /// </summary>
    public int RechargeID = -1;
    /// <summary>
    /// On iOS, RechargeVaule.OnPurchaseClicked hands this string to the store controller's
    /// InitiatePurchase; on other platforms its value decides whether the tip opens at all.
    /// </summary>
    public string AppString = string.Empty;

    void Start()
    {
    }

  

    /// <summary>
    /// 点击商店按钮
    /// </summary>
    /// <param name="RechargeID"></param>
    public void RechargeObjButton(int RechargeID)
    {
        PlayerInfo.AotuSound.AotuSound(1);
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // There is no break, so if several daily entries share the ID, BuyID ends up as the
            // last matching index.
            for (int a = 0; a < PlayerInfo.RechargeDayState.Length; a++)
            {
                if (PlayerInfo.RechargeDayVauleList[a].RechargeID == RechargeID)
                {
                    PlayerInfo.BuyID = a;
                }
            }
            for (int i = 0; i < PlayerInfo.ShopList.Length; i++)
            {
                if (RechargeID == PlayerInfo.ShopList[i].RechargeID)
                {
                    int Pub = 0;
                    int Type = 0;
                    // Also has no break, so the last reward row with the shop entry's reward ID
                    // supplies Pub (RewardVaule2) and Type (RewardVaule1); both stay 0 if none
                    // matches.
                    for (int j = 0; j < ReadXml.RewardID.Length; j++)
                    {
                        if (ReadXml.RewardID[j] == PlayerInfo.ShopList[i].RechargeRewardID)
                        {
                            Pub = ReadXml.RewardVaule2[j];
                            Type = ReadXml.RewardVaule1[j];
                        }
                    }
                    // Passes the price, reward ID, Pub amount and the first element of
                    // UI.GetPubType for that Type.
                    TipsButton.OpenBuyTips(6, PlayerInfo.ShopList[i].RechargeRmbVaule, PlayerInfo.ShopList[i].RechargeRewardID, Pub, UI.GetPubType(Type)[0]);
                    // Only the first shop entry with this ID opens a tip.
                    break;
                }
            }
        }
        else
        {
            UnityEngine.Debug.Log("我不是ios用户！|AppString:" + AppString);
            // Any other AppString value only produces the log line above and opens nothing.
            if (AppString == "-1")
            {
                for (int i = 0; i < PlayerInfo.RechargeDayState.Length; i++)
                {
                    if (PlayerInfo.RechargeDayVauleList[i].RechargeID == RechargeID)
                    {
                        PlayerInfo.BuyID = i;
                    }
                }
                for (int i = 0; i < PlayerInfo.ShopList.Length; i++)
                {
                    if (RechargeID == PlayerInfo.ShopList[i].RechargeID)
                    {
                        int Pub = 0;
                        int Type = 0;
                        for (int j = 0; j < ReadXml.RewardID.Length; j++)
                        {
                            if (ReadXml.RewardID[j] == PlayerInfo.ShopList[i].RechargeRewardID)
                            {
                                Pub = ReadXml.RewardVaule2[j];
                                Type = ReadXml.RewardVaule1[j];
                            }
                        }
                        TipsButton.OpenBuyTips(6, PlayerInfo.ShopList[i].RechargeRmbVaule, PlayerInfo.ShopList[i].RechargeRewardID, Pub, UI.GetPubType(Type)[0]);
                        break;
                    }
                }
            }
        }
    }

    void OnLogin(bool result, string param)
    {
        UnityEngine.Debug.Log("OnLogin result:" + result);
        UnityEngine.Debug.Log("100Gold 0");
    }

    void OnLogOut(bool result, string param)
    {
        UnityEngine.Debug.Log("OnLogOut result:" + result);

    }

    void OnCharge(Dictionary<string, string> param)
    {

       
    }

    /// <summary>
    /// Scans the whole reward table and keeps RewardVaule1 from the last row that has this ID and
    /// RewardType 1; returns 0 when no such row exists.
    /// </summary>
    public int GetRmb(int RewardID)
    {
        int RmbValue = 0;
        for (int i = 0; i < ReadXml.RewardID.Length; i++)
        {
            if (ReadXml.RewardID[i] == RewardID && ReadXml.RewardType[i] == 1)
            {
                RmbValue = ReadXml.RewardVaule1[i];
            }
        }
        return RmbValue;
    }
}
