using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class ShopTests
{
    const string Rmb = "Canvas/MainButtonPanel/RmbImage/RmbText: ";
    const string Error = "Canvas/ErrorPanel(Clone)/TipsText: ";
    const string Recharge = "Canvas/ShopPanel(Clone)/MaskPanel/RechargePanel/ShopObjPanel(Clone)";
    const string Day = "Canvas/ShopPanel(Clone)/MaskPanel/RechargeDayPanel/ShopObjPanel(Clone)";
    const string Item = "Canvas/ShopPanel2(Clone)/MaskPanel/ShopItemListPanel/ShopObjPanel(Clone)";
    const string Month = "Canvas/ShopPanel(Clone)/MaskPanel/RechargeMonthPanel/ShopObjPanel(Clone)";
    const string DayTab = "Canvas/ShopPanel(Clone)/RechargeDayButton ShopButton.ShopToggleButton";

    // The only test that starts the game in-process: the store pays only on a test's own call. The
    // month card and daily pack bought are no first purchase after a restart.
    [Fact]
    public void RechargeIsRefusedUnpaidAndGrantsFirstAndNormalRewardsWhenPaid()
    {
        string save = Play.NewSave();
        // The game runs in this process, and Store.Pays is the store's own switch, shared by
        // everything the test process runs.
        var session = new Session(save);
        try
        {
            session.Run("MainUI.OpenTeamPanel 8");
            session.Run("click " + Recharge + "/RechargeRewardButton");
            // With Pays false, the purchase is refused.
            Assert.Contains(Error + "充值失败！", session.Run("show"));
            UnityEngine.Purchasing.Store.Pays = true;
            session.Run("click " + Recharge + "/RechargeRewardButton");
            // 120 diamonds is the first-purchase reward; the next click buys the same pack at its
            // normal reward.
            Assert.Contains(Error + "充值成功获得120钻石", session.Run("show"));
            session.Run("click " + Recharge + "/RechargeRewardButton");
            session.Run("Canvas/ShopPanel(Clone)/RechargeMonthButton ShopButton.ShopToggleButton");
            session.Run("click " + Month + "/RechargeRewardButton");
            Assert.Contains(Error + "月卡购买成功，获得600钻石", session.Run("show"));
            session.Run(DayTab);
            session.Run("click " + Day + "/RechargeRewardButton");
            string screen = session.Run("show");
            Assert.Contains(Error + "每日礼包购买成功！", screen);
            Assert.Contains(Day + "/RechargeRewardButton/RechargeRewardText: 今日已购", screen);
            session.Run("Canvas/ShopPanel(Clone)/RechargeRewardButton ShopButton.ShopToggleButton");
            screen = session.Run("show");
            Assert.Contains(Rmb + "780", screen);
            Assert.Contains("累计充值满6元可领取\\n(48/6)", screen);
            // The claimed task's next level shows its own text.
            session.Run("Canvas/ShopPanel(Clone)/MaskPanel/RechargeRewardPanel/TaskObjPanel(Clone)/TaskRewardButton TaskObjVaule.GetRewardButton");
            Assert.Contains("累计充值满30元可领取\\n(48/30)", session.Run("show"));
        }
        finally
        {
            // Reset even when an assertion fails, so no other game in this process finds a paying
            // store.
            UnityEngine.Purchasing.Store.Pays = false;
        }
        // After the restart, the month card and daily pack show their plain rewards rather than
        // first-purchase ones.
        string again = Play.Run(save, "MainUI.OpenTeamPanel 8", "Canvas/ShopPanel(Clone)/RechargeMonthButton ShopButton.ShopToggleButton",
            "show " + Month, DayTab, "show " + Day);
        Assert.Contains(Month + "/RechargeState: 获得300钻石，30天内每日领取100钻石", again);
        Assert.Contains(Day + "/RechargeState: 女儿红*3", again);
    }

    [Fact]
    public void DiamondShopSpendsDiamondsForWineAndRefusesWithoutThem()
    {
        // The first buy with 0 diamonds is refused with 钻石不足 and never reaches the store. After
        // the 1000 from the code, item 0 and then five of item 11 leave 1000 − 20 − 200 = 780.
        string screen = Play.Run(Play.NewSave(),
            "MainUI.OpenTeamPanel 11", "click " + Item + "/RechargeRewardButton", "TipsButton.BuyTrueButton",
            "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton", "Shop.CloseShop",
            "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel",
            "type Canvas/RedeemCodePanel(Clone)/InputField/Text 1657DA", "SettingUi.RedeemCodeTure",
            "SettingUi.CloseRedeemCodePanel", "SettingUi.CloseSetting",
            "MainUI.OpenTeamPanel 11", "click " + Item + "/RechargeRewardButton", "TipsButton.BuyTrueButton",
            "click " + Item + "[11]/RechargeRewardButton", "show Canvas/ErrorPanel(Clone)", "show Canvas/BuyPanel(Clone)",
            "TipsButton.BuyTrueButton", "Shop.CloseShop", "MainUI.PubButton 0", "show");
        Assert.Contains(Error + "钻石不足", screen);
        Assert.DoesNotContain("充值失败", screen);
        Assert.Contains("Canvas/BuyPanel(Clone)/TipsText: 是否花费200钻石购大彩5个", screen);
        Assert.Contains(Rmb + "780", screen);
        Assert.Contains("Canvas/PubPanel(Clone)/PubListPanel/PubItemImage(Clone)/NumText: 10", screen);
        Assert.Contains("Canvas/PubPanel(Clone)/PubListPanel/PubItemImage(Clone)[11]/NumText: 5", screen);
    }

    // Five ads a day, each paying 10 diamonds; the count is kept after a restart.
    [Fact]
    public void WatchingAnAdPaysTenDiamondsFiveTimesADay()
    {
        string save = Play.NewSave();
        // Six rounds: five pay, and the sixth finds the button no longer interactable.
        string[] watch = { "click " + Day + "[3]/RechargeRewardButton", "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton" };
        string screen = Play.Run(save, new[] { "MainUI.OpenTeamPanel 8", DayTab }
            .Concat(Enumerable.Repeat(watch, 6).SelectMany(c => c)).Concat(new[] { "show Canvas/MainButtonPanel/RmbImage" }).ToArray());
        Assert.Equal(5, Regex.Matches(screen, Regex.Escape(Error + "获得10钻石！")).Count);
        Assert.Contains("not interactable: " + Day + "[3]/RechargeRewardButton", screen);
        // From 0 diamonds, 5 × 10 = 50.
        Assert.Contains(Rmb + "50", screen);
        string again = Play.Run(save, "MainUI.OpenTeamPanel 8", DayTab, "show " + Day + "[3]/RechargeRewardButton");
        Assert.Contains(Day + "[3]/RechargeRewardButton/RechargeRewardText: 次数用尽", again);
    }
}
