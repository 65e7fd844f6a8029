/*
 * Connects the recharge table to Unity IAP. The single instance is created on first access to
 * Instance, and its constructor registers store IDs as consumables and starts
 * UnityPurchasing.Initialize, which returns the controller through OnInitialized. On iPhone,
 * ProcessPurchase finds the matching entries in PlayerInfo's normal, daily and monthly recharge
 * lists, grants first-time or repeat rewards, records the purchase and saves; on other platforms
 * it grants nothing. Success and failure both reset UIUpData.RechargeTime.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Events;

public class PurchaseManager : IStoreListener
{
    private static PurchaseManager _instance;

    /// <summary>
    /// The constructor is private, so the only instance comes from Instance; it runs Start, which
    /// reads ReadXml.RechargeAppleShopID, so the table must be loaded before first access.
    /// </summary>
    private PurchaseManager()
    {
        Start();
    }

    public static PurchaseManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PurchaseManager();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Both stay null until OnInitialized runs; ProcessPurchase reads controller.products in its
    /// log line.
    /// </summary>
    public IStoreController controller;
    public IExtensionProvider extension;



    void Start()
    {
        //商店的商品注册，-1为钻石或广告购买
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        for (int i = 0; i < ReadXml.RechargeAppleShopID.Length; i++)
        {
            if (ReadXml.RechargeAppleShopID[i] != "-1")
            {
                builder.AddProduct(ReadXml.RechargeAppleShopID[i], ProductType.Consumable);
            }
        }
        // Initialization is asynchronous: the result comes back through OnInitialized or
        // OnInitializeFailed, and controller is null until then.
        UnityPurchasing.Initialize(this, builder);
    }




    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    { //(1)初始化积分
        this.controller = controller;
        this.extension = extensions;
    }

    void OnDeferred(Product item)
    {
        Debug.Log("Purchase deferred: " + item.definition.id);
    }
    //初始化失败函数
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log(error);
    }

    //订单操作
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        // Only the iPhone path grants anything, yet both paths return Complete, so the store
        // treats every purchase as finished.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // ChargeID accumulates the RechargeRmbVaule of every matched entry across the three
            // lists and is then added to PlayerInfo.RechargeRmbNum.
            int ChargeID = 0;
            for (int i = 0; i < ReadXml.RechargeAppleShopID.Length; i++)
            {
                // Matching is by storeSpecificId against the table, then by RechargeAppleShopID
                // within each list, so one store ID shared by several entries grants each of them.
                if (ReadXml.RechargeAppleShopID[i] == e.purchasedProduct.definition.storeSpecificId)
                {
                    //（1）代表充值的角色
                    for (int j = 0; j < PlayerInfo.RechargeVauleList.Length; j++)
                    {
                        if (PlayerInfo.RechargeVauleList[j].RechargeAppleShopID == ReadXml.RechargeAppleShopID[i])
                        {
                            // RechargeFirstState 0 grants RechargeFirstRewardID and sets the state
                            // to 1; otherwise RechargeRewardID is granted. The tip code is 15
                            // here, 17 for daily and 16 for monthly, and it shows element 1 of
                            // GetReward's result.
                            if (PlayerInfo.RechargeVauleList[j].RechargeFirstState == 0)
                            {
                                TipsButton.OpenError(15, PlayerInfo.GetReward.GetReward(PlayerInfo.RechargeVauleList[j].RechargeFirstRewardID, PlayerInfo.RechargeVauleList[j].HeroReward.HeroID, PlayerInfo.RechargeVauleList[j].EquipReward.EquipID)[1], "");
                                PlayerInfo.RechargeVauleList[j].RechargeFirstState = 1;
                            }
                            else
                            {
                                TipsButton.OpenError(15, PlayerInfo.GetReward.GetReward(PlayerInfo.RechargeVauleList[j].RechargeRewardID, PlayerInfo.RechargeVauleList[j].HeroReward.HeroID, PlayerInfo.RechargeVauleList[j].EquipReward.EquipID)[1], "");
                            }
                            //记录钻石获得方式，方便进行统一充值
                            ChargeID += PlayerInfo.RechargeVauleList[j].RechargeRmbVaule;
                            PlayerInfo.RechargeOverID.Add(PlayerInfo.RechargeVauleList[j].RechargeID);
                        }
                    }
                    for (int j = 0; j < PlayerInfo.RechargeDayVauleList.Length; j++)
                    {
                        //每日商品加载，加载状态为1可领取，2，已经领取
                        if (PlayerInfo.RechargeDayVauleList[j].RechargeAppleShopID == ReadXml.RechargeAppleShopID[i] && PlayerInfo.RechargeDayVauleList[j].RechargeType != 5)
                        {
                            PlayerInfo.BuyType = PlayerInfo.RechargeDayVauleList[j].RechargeType;
                            PlayerInfo.BuyID = i;
                            AddRechargeDayTime(PlayerInfo.RechargeDayVauleList[j].RechargeID);
                            if (PlayerInfo.RechargeDayVauleList[j].RechargeFirstState == 0)
                            {
                                PlayerInfo.RechargeDayVauleList[j].RechargeFirstState = 1;
                                TipsButton.OpenError(17, PlayerInfo.GetReward.GetReward(PlayerInfo.RechargeDayVauleList[j].RechargeFirstRewardID, PlayerInfo.RechargeDayVauleList[j].HeroReward.HeroID, PlayerInfo.RechargeDayVauleList[j].EquipReward.EquipID)[1], "");
                            }
                            else
                            {
                                TipsButton.OpenError(17, PlayerInfo.GetReward.GetReward(PlayerInfo.RechargeDayVauleList[j].RechargeRewardID, PlayerInfo.RechargeDayVauleList[j].HeroReward.HeroID, PlayerInfo.RechargeDayVauleList[j].EquipReward.EquipID)[1], "");

                            }
                            //记录钻石获得方式，方便进行统一充值
                            ChargeID += PlayerInfo.RechargeDayVauleList[j].RechargeRmbVaule;
                            PlayerInfo.RechargeOverID.Add(PlayerInfo.RechargeDayVauleList[j].RechargeID);
                        }
                    }
                    //加载每月礼包
                    for (int j = 0; j < PlayerInfo.RechargeMonthVauleList.Length; j++)
                    {
                        if (PlayerInfo.RechargeMonthVauleList[j].RechargeAppleShopID == ReadXml.RechargeAppleShopID[i])
                        {
                            // A slot that already holds this RechargeID gets RechargeTime added;
                            // otherwise the first slot with 0 is claimed. If all four slots hold
                            // other IDs, no time is recorded, though the reward is still granted.
                            int State = 0;
                            for (int j2 = 0; j2 < PlayerInfo.RechargeMonthState.Length; j2++)
                            {
                                if (PlayerInfo.RechargeMonthState[j2] == PlayerInfo.RechargeMonthVauleList[j].RechargeID)
                                {
                                    PlayerInfo.RechargeMonthTime[j2] = PlayerInfo.RechargeMonthTime[j2] + PlayerInfo.RechargeMonthVauleList[j].RechargeTime;
                                    State = 1;
                                }
                            }
                            if (State == 0)
                            {
                                for (int j2 = 0; j2 < PlayerInfo.RechargeMonthState.Length; j2++)
                                {
                                    if (PlayerInfo.RechargeMonthState[j2] == 0)
                                    {
                                        PlayerInfo.RechargeMonthState[j2] = PlayerInfo.RechargeMonthVauleList[j].RechargeID;
                                        PlayerInfo.RechargeMonthTime[j2] = PlayerInfo.RechargeMonthTime[j2] + PlayerInfo.RechargeMonthVauleList[j].RechargeTime;
                                        break;
                                    }
                                }
                            }


                            if (PlayerInfo.RechargeMonthVauleList[j].RechargeFirstState == 0)
                            {
                                TipsButton.OpenError(16, PlayerInfo.GetReward.GetReward(PlayerInfo.RechargeMonthVauleList[j].RechargeFirstRewardID, PlayerInfo.RechargeMonthVauleList[j].HeroReward.HeroID, PlayerInfo.RechargeMonthVauleList[j].EquipReward.EquipID)[1], "");
                                PlayerInfo.RechargeMonthVauleList[j].RechargeFirstState = 1;
                            }
                            else
                            {
                                TipsButton.OpenError(16, PlayerInfo.GetReward.GetReward(PlayerInfo.RechargeMonthVauleList[j].RechargeRewardID, PlayerInfo.RechargeMonthVauleList[j].HeroReward.HeroID, PlayerInfo.RechargeMonthVauleList[j].EquipReward.EquipID)[1], "");

                            }
                            //记录钻石获得方式，方便进行统一充值
                            ChargeID += PlayerInfo.RechargeMonthVauleList[j].RechargeRmbVaule;
                            PlayerInfo.RechargeOverID.Add(PlayerInfo.RechargeMonthVauleList[j].RechargeID);

                        }
                    }

                }
            }
            // After all matches, the recharge and task UIs are refreshed and the save is written;
            // PlayerInfo.TaskList must have an element 0 here.
            UIUpData.RechargeTime = 0;
            Debug.Log("充值成功？进入了app充值连接？：" + controller.products);
            PlayerInfo.RechargeRmbNum += ChargeID;
            PlayerInfo.RechargeVauleList[0].RechargeObj.ResetRechargeUI();
            ((TaskVaule)PlayerInfo.TaskList[0]).ResetTaskObjUI();
            PlayerInfo.SaveGame.SaveButton();
            return PurchaseProcessingResult.Complete;
        }
        return PurchaseProcessingResult.Complete;
    }
    //每日商品（礼包、广告）记一次
    public static void AddRechargeDayTime(int RechargeID)
    {
        // Every slot already holding RechargeID has its counter incremented, with no break, so
        // duplicate slots each count. Otherwise the first 0 slot takes the ID and its counter is
        // incremented; with no free slot, the purchase is not counted.
        int State = 0;
        for (int j2 = 0; j2 < PlayerInfo.RechargeDayState.Length; j2++)
        {
            if (PlayerInfo.RechargeDayState[j2] == RechargeID)
            {
                PlayerInfo.RechargeDayTime[j2]++;
                Debug.Log(PlayerInfo.RechargeDayState[j2] + "每日礼包增加一天");
                State = 1;
            }
        }
        if (State == 0)
        {
            for (int j2 = 0; j2 < PlayerInfo.RechargeDayState.Length; j2++)
            {
                if (PlayerInfo.RechargeDayState[j2] == 0)
                {
                    PlayerInfo.RechargeDayState[j2] = RechargeID;
                    PlayerInfo.RechargeDayTime[j2]++;
                    Debug.Log(PlayerInfo.RechargeDayState[j2] + "每日礼包增加一天");
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Shows tip 27 and clears UIUpData.RechargeTime, the same reset a successful purchase does; no
    /// player state changes.
    /// </summary>
    public void OnPurchaseFailed(Product item, PurchaseFailureReason r)
    { //ios
        TipsButton.OpenError(27, 1, "");
        UIUpData.RechargeTime = 0;
    }
}
