using Xunit;

public class TaskTests
{
    const string Task = "Canvas/TaskPanel(Clone)/MaskPanel/TaskObjListPanel/TaskObjPanel(Clone)";
    const string Bag = "Canvas/HeroTeamPanel(Clone)/HeroListPanel/HeroHeadPanel(Clone)";

    // The combat-power task follows the team, its reward is paid once, the group's next level takes
    // its place, an unfinished task pays nothing, and all of it is there after a restart.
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
            "MainUI.CloseTask", "show");
        Assert.Contains(Task + "[5]/TaskState: 0/50", screen);
        Assert.Contains(Task + "[5]/TaskRewardButton/TaskRewardText: 领取", screen);
        Assert.Contains("not interactable: " + Task + "[3]/TaskRewardButton", screen);
        Assert.Contains("Canvas/MainButtonPanel/RmbImage/RmbText: 50", screen);
        Assert.DoesNotContain("Canvas/TaskPanel", screen.Substring(screen.IndexOf("酒馆1")));
        string again = Play.Run(save, "MainUI.OpenTeamPanel 7", "show");
        Assert.Contains(Task + "[5]/TaskName: 军团战斗力达到1000", again);
        Assert.DoesNotContain("军团战斗力达到50", again);
        Assert.Contains("Canvas/MainButtonPanel/RmbImage/RmbText: 50", again);
    }
}
