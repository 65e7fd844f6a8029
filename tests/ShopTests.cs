using Xunit;

public class ShopTests
{
    const string Rmb = "Canvas/MainButtonPanel/RmbImage/RmbText: ";
    const string Error = "Canvas/ErrorPanel(Clone)/TipsText: ";
    const string Recharge = "Canvas/ShopPanel(Clone)/MaskPanel/RechargePanel/ShopObjPanel(Clone)";
    const string Day = "Canvas/ShopPanel(Clone)/MaskPanel/RechargeDayPanel/ShopObjPanel(Clone)";
    const string Item = "Canvas/ShopPanel2(Clone)/MaskPanel/ShopItemListPanel/ShopObjPanel(Clone)";

    // The only test that starts the game in-process: the store pays only on a test's own call.
    [Fact]
    public void RechargeIsRefusedUnpaidAndGrantsFirstAndNormalRewardsWhenPaid()
    {
        var session = new Session(Play.NewSave());
        try
        {
            session.Run("MainUI.OpenTeamPanel 8");
            session.Run("click " + Recharge + "/RechargeRewardButton");
            Assert.Contains(Error + "充值失败！", session.Run("show"));
            UnityEngine.Purchasing.Store.Pays = true;
            session.Run("click " + Recharge + "/RechargeRewardButton");
            Assert.Contains(Error + "充值成功获得120钻石", session.Run("show"));
            session.Run("click " + Recharge + "/RechargeRewardButton");
            session.Run("Canvas/ShopPanel(Clone)/RechargeMonthButton ShopButton.ShopToggleButton");
            session.Run("click Canvas/ShopPanel(Clone)/MaskPanel/RechargeMonthPanel/ShopObjPanel(Clone)/RechargeRewardButton");
            Assert.Contains(Error + "月卡购买成功，获得600钻石", session.Run("show"));
            session.Run("Canvas/ShopPanel(Clone)/RechargeDayButton ShopButton.ShopToggleButton");
            session.Run("click " + Day + "/RechargeRewardButton");
            string screen = session.Run("show");
            Assert.Contains(Error + "每日礼包购买成功！", screen);
            Assert.Contains(Day + "/RechargeRewardButton/RechargeRewardText: 今日已购", screen);
            session.Run("Canvas/ShopPanel(Clone)/RechargeRewardButton ShopButton.ShopToggleButton");
            screen = session.Run("show");
            Assert.Contains(Rmb + "780", screen);
            Assert.Contains("累计充值满6元可领取\\n(48/6)", screen);
        }
        finally
        {
            UnityEngine.Purchasing.Store.Pays = false;
        }
    }

    [Fact]
    public void DiamondShopSpendsDiamondsForWineAndRefusesWithoutThem()
    {
        string screen = Play.Run(Play.NewSave(),
            "MainUI.OpenTeamPanel 11", "click " + Item + "/RechargeRewardButton", "TipsButton.BuyTrueButton",
            "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton", "Shop.CloseShop",
            "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel",
            "type Canvas/RedeemCodePanel(Clone)/InputField/Text 1657DA", "SettingUi.RedeemCodeTure",
            "SettingUi.CloseRedeemCodePanel", "SettingUi.CloseSetting",
            "MainUI.OpenTeamPanel 11", "click " + Item + "/RechargeRewardButton", "TipsButton.BuyTrueButton",
            "click " + Item + "[11]/RechargeRewardButton", "show Canvas/BuyPanel(Clone)", "TipsButton.BuyTrueButton",
            "Shop.CloseShop", "MainUI.PubButton 0", "show");
        Assert.Contains(Error + "钻石不足", screen);
        Assert.Contains("Canvas/BuyPanel(Clone)/TipsText: 是否花费200钻石购大彩5个", screen);
        Assert.Contains(Rmb + "780", screen);
        Assert.Contains("Canvas/PubPanel(Clone)/PubListPanel/PubItemImage(Clone)/NumText: 10", screen);
        Assert.Contains("Canvas/PubPanel(Clone)/PubListPanel/PubItemImage(Clone)[11]/NumText: 5", screen);
    }

    [Fact]
    public void WatchingAnAdPaysTenDiamonds()
    {
        // The ad item also goes to the store, which refuses its id (-1) after the ad has paid.
        string screen = Play.Run(Play.NewSave(),
            "MainUI.OpenTeamPanel 8", "Canvas/ShopPanel(Clone)/RechargeDayButton ShopButton.ShopToggleButton",
            "click " + Day + "[3]/RechargeRewardButton", "show");
        Assert.Contains(Rmb + "10", screen);
    }
}
