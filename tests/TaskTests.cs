/*
 * Plays one long command list through the task panel (OpenTeamPanel 7) and reads task rows by
 * sibling index: row [5] holds the team combat-power task and row [4] the hero-levelling task. A
 * second run on the same save then checks that the claimed rewards and the advanced task levels
 * were saved.
 */
using Xunit;

public class TaskTests
{
    const string Task = "Canvas/TaskPanel(Clone)/MaskPanel/TaskObjListPanel/TaskObjPanel(Clone)";
    const string Bag = "Canvas/HeroTeamPanel(Clone)/HeroListPanel/HeroHeadPanel(Clone)";
    const string Level = "Canvas/HeroTeamPanel(Clone)/HeroLevelBGImage/HeroLevelPanel/HeroHeadPanel(Clone)";
    /// <summary>
    /// Prefix of the reward value printed for task row [4]; the number after it is the reward on
    /// offer.
    /// </summary>
    const string Preview = Task + "[4]/RewardImage/EquipItemPanel(Clone)/EquipVaulelText: ";

    // The combat-power task follows the team, its reward is paid once, the group's next level takes
    // its place with its own reward shown (task 302's after 301's, a level up by feeding the redeemed 关羽),
    // an unfinished task pays nothing, and all of it is there after a restart.
    [Fact]
    public void ADoneTaskPaysAndTheNextLevelAppearsAndSurvivesARestart()
    {
        string save = Play.NewSave();
        string screen = Play.Run(save,
            "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton",
            "Canvas/SelectFristHero(Clone)/MaskPanel/HeroHeadPanel(Clone) HeroButton.ExitToggle",
            "SelectFirstHeroButton.TrueButton",
            "MainUI.OpenTeamPanel 1", Bag + " HeroButton.ExitToggle",
            "MainUI.OpenTeamPanel 7", "show " + Task + "[5]",
            "MainUI.OpenTeamPanel 1", Bag + " HeroButton.ExitToggle",
            "drag " + Bag + " Canvas/HeroTeamPanel(Clone)/HeroTeamPanel/HeroHeadPanel(Clone)",
            "MainUI.OpenTeamPanel 7", "show " + Task + "[5]",
            Task + "[5]/TaskRewardButton TaskObjVaule.GetRewardButton",
            "TipsButton.ErrorTrueButton",
            Task + "[3]/TaskRewardButton TaskObjVaule.GetRewardButton",
            "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel", "type Canvas/RedeemCodePanel(Clone)/InputField/Text 3212A0",
            "SettingUi.RedeemCodeTure", "TipsButton.ErrorTrueButton", "SettingUi.CloseSetting",
            "MainUI.OpenTeamPanel 3", "drag " + Bag + "[1] " + Level, "drag " + Bag + " " + Level + "[1]", "MainUI.HeroLevelupButton",
            "TipsButton.ErrorTrueButton", "MainUI.OpenTeamPanel 7", "show " + Task + "[4]",
            Task + "[4]/TaskRewardButton TaskObjVaule.GetRewardButton", "TipsButton.ErrorTrueButton", "show " + Task + "[4]",
            "MainUI.CloseTask", "show");
        // The first show of row [5], before the hero joins the team, reads 0/50. The second show,
        // after the drag, offers 领取.
        Assert.Contains(Task + "[5]/TaskState: 0/50", screen);
        Assert.Contains(Task + "[5]/TaskRewardButton/TaskRewardText: 领取", screen);
        // Tapping the reward button of row [3] is only reported as not interactable, so an
        // unfinished task pays nothing.
        Assert.Contains("not interactable: " + Task + "[3]/TaskRewardButton", screen);
        // These 50 are the single payment from row [5]. The later redeem of 3212A0 adds nothing to
        // RmbText.
        Assert.Contains("Canvas/MainButtonPanel/RmbImage/RmbText: 50", screen);
        // Row [4] offers 30 before its reward is claimed after the level-up. Its next level then
        // shows 150 in the same place.
        Assert.Contains(Preview + "30", screen);
        Assert.Contains(Preview + "150", screen);
        // The first 酒馆1 comes from the closing full show, because every earlier show names a
        // narrower path. After CloseTask, no task panel may follow it.
        Assert.DoesNotContain("Canvas/TaskPanel", screen.Substring(screen.IndexOf("酒馆1")));
        string again = Play.Run(save, "MainUI.OpenTeamPanel 7", "show");
        Assert.Contains(Task + "[5]/TaskName: 军团战斗力达到1000", again);
        Assert.DoesNotContain("军团战斗力达到50", again);
        Assert.Contains("Canvas/MainButtonPanel/RmbImage/RmbText: 50", again);
        Assert.Contains(Task + "[4]/TaskName: 进行3次武将升级", again);
        Assert.Contains(Preview + "150", again);
    }
}
