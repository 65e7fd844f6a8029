// The tutorial, the first hero, messages, save and load.
using System;
using System.IO;
using System.Linq;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// Shows the talk panel; a show while no talk is up adds no TalkText line.
    /// </summary>
    const string Talk = "show Canvas/TalkPanel(Clone)";
    const string Pick = "Canvas/SelectFristHero(Clone)/MaskPanel/HeroHeadPanel(Clone)";
    /// <summary>
    /// Clicks the selection panel's confirm button by its path; it stays not interactable until a
    /// candidate is tapped.
    /// </summary>
    const string True = "Canvas/SelectFristHero(Clone)/TrueButton SelectFirstHeroButton.TrueButton";
    const string BagHero = "Canvas/HeroTeamPanel(Clone)/HeroListPanel/HeroHeadPanel(Clone)";
    const string Slot = "Canvas/HeroTeamPanel(Clone)/HeroTeamPanel/HeroHeadPanel(Clone)";
    const string Node = "Canvas/CombatNodePanel(Clone)/CombatNodList/CombatButton(Clone) CombatNudeButton.BattleStart";
    const string Worn = "Canvas/HeroTeamPanel(Clone)/EquipBGImage/EquipPanel/EquipItemPanel(Clone)";
    /// <summary>
    /// Takes candidate [0], confirms it, opens the team panel and taps the first bag head.
    /// </summary>
    static readonly string[] ToTeam = { Pick + " HeroButton.ExitToggle", True, "MainUI.OpenTeamPanel 1", BagHero + " HeroButton.ExitToggle" };
    /// <summary>
    /// Opens the battle map, starts the first node, runs "wait 60" and exits the battle.
    /// </summary>
    static readonly string[] Battle = { "MainUI.OpenTeamPanel 5", Node, "wait 60", "BattleButton.BattleExit" };

    /// <summary>
    /// Collects every talk in the output, in order: the part after the first ": " of each line
    /// holding TalkText, trimmed.
    /// </summary>
    static string[] Talks(string output) => output.Split('\n').Where(l => l.Contains("TalkText: ")).Select(l => l.Substring(l.IndexOf(": ") + 2).Trim()).ToArray();

    /// <summary>
    /// Passes only if the output holds exactly as many talks as there are prefixes, and each talk
    /// starts with the prefix at its position.
    /// </summary>
    static void Steps(string output, params string[] starts)
    {
        string[] talks = Talks(output);
        Assert.Equal(starts.Length, talks.Length);
        for (int i = 0; i < starts.Length; i++) Assert.StartsWith(starts[i], talks[i]);
    }

    [Fact]
    public void TutorialRunsGroupsOneToFourOnTheGamesOwnActionsAndKeepsItsStep()
    {
        string save = Play.NewSave();
        // The ten Talk shows here yield eight talks, so two of them print none.
        string[] first = { "NewTalkButton.NextTalkButton", Talk, "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton", Pick + " HeroButton.ExitToggle", True, Talk,
            "MainUI.OpenTeamPanel 1", Talk, "TeamButton.CloseTeamPanel", Talk, "MainUI.OpenTeamPanel 1", BagHero + " HeroButton.ExitToggle", "drag " + BagHero + " " + Slot, Talk,
            "TeamButton.CloseTeamPanel", Talk, "MainUI.OpenTeamPanel 5", Talk, "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton", Talk,
            Node, Talk, "wait 60", "BattleButton.BattleExit", Talk };
        // Closing the team panel while the tutorial waits for the drag hides it; the drag brings it back.
        Steps(Play.Run(save, first), "在这里", "恭喜获得", "选中武将", "上阵成功", "点击【征战】", "这里是关卡地图", "点击第一个关卡", "首战告捷");
        // The second run starts on 首战告捷 again, so the tutorial step was saved and reloaded. Its
        // eight Talk shows yield six talks.
        string[] second = { Talk, "NewTalkButton.NextTalkButton", "MainUI.OpenTeamPanel 1", Talk, BagHero + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2", Talk,
            "NewTalkButton.NextTalkButton", "TeamButton.CloseTeamPanel", Talk, "MainUI.OpenTeamPanel 5", Talk, Node, "wait 60", "BattleButton.BattleExit", Talk,
            "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton", "MainUI.PubButton 0", Talk, "NewTalkButton.NextTalkButton", Talk };
        Steps(Play.Run(save, second), "首战告捷", "选中一名武将", "把背包里的装备", "点击【征战】", "又获得了不少酒", "把五份酒");
        // A third run shows no talk at all, because the tutorial is over.
        Assert.Empty(Talks(Play.Run(save, Talk)));
    }

    [Fact]
    public void FirstHeroIsChosenFromTheCandidatesAndJoinsTheBag()
    {
        // True is pressed before any candidate is tapped, and that press is only reported as not
        // interactable.
        string output = Play.Run(Play.NewSave(), "NewTalkButton.SkipNewTalk", "show Canvas/SelectFristHero(Clone)", True, Pick + "[2] HeroButton.ExitToggle", True, "MainUI.OpenTeamPanel 1", "show");
        Assert.Contains("not interactable: Canvas/SelectFristHero(Clone)/TrueButton", output);
        Assert.Contains(Pick + "[2]/HeroNameText: 少年周瑜", output);
        // The chosen hero joins the bag but not the team.
        Assert.DoesNotContain("已上阵", output);
        Assert.Contains(BagHero + "/HeroNameText: 少年周瑜", output);
        // After the failed confirm the candidates never show again, so the panel closed on the
        // second confirm. The one talk comes from the final show.
        Assert.DoesNotContain("SelectFristHero(Clone)/MaskPanel", output.Substring(output.IndexOf("not interactable")));
        Steps(output, "选中武将");
    }

    [Fact]
    public void ErrorTrueButtonClosesTheMessage()
    {
        string output = Play.Run(Play.NewSave(), "MainUI.OpenTeamPanel 4", "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton", "show Canvas/ErrorPanel(Clone)");
        // The whole output is that single line: the first show prints the message, and the show
        // after ErrorTrueButton prints nothing.
        Assert.Equal("Canvas/ErrorPanel(Clone)/TipsText: 需要选中一个武将", output.Trim());
    }

    [Fact]
    public void ASecondStartBringsBackWhatTheGameSaved()
    {
        string save = Play.NewSave();
        string file = Path.Combine(save, "freesavevaule1006.txt");
        // Reads the hour before the runs; the stamina check below is skipped if the clock hour
        // changes in the meantime.
        int hour = DateTime.Now.Hour;
        // Plays, in one run, joining the team, two battles, pub business, wearing an item, a task
        // reward, music off and the 1657DA redeem.
        string[] play = ToTeam.Concat(new[] { "drag " + BagHero + " " + Slot }).Concat(Battle).Concat(Battle).Concat(new[] {
            "NewTalkButton.SkipNewTalk", "NewTalkButton.SkipNewTalk", "NewTalkButton.SkipNewTalk", "MainUI.PubButton 0", "PubUI.RandomPub", "PubUI.StartBusiness",
            "MainUI.OpenTeamPanel 1", BagHero + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2",
            "drag Canvas/HeroTeamPanel(Clone)/EquipBagPanel/EquipListPanel/EquipItemPanel(Clone) " + Worn, "show " + Worn, "TeamButton.CloseTeamPanel",
            "MainUI.OpenTeamPanel 7", "Canvas/TaskPanel(Clone)/MaskPanel/TaskObjListPanel/TaskObjPanel(Clone)[2]/TaskRewardButton TaskObjVaule.GetRewardButton", "TipsButton.ErrorTrueButton", "MainUI.CloseTask",
            "MainUI.OpenTeamPanel 10", "SettingButton.MusicButton", "SettingUi.OpenRedeemCodePanel", "type Canvas/RedeemCodePanel(Clone)/InputField/Text 1657DA", "SettingUi.RedeemCodeTure", "show" }).ToArray();
        string before = Play.Run(save, play);
        string saved = File.ReadAllText(file);
        Assert.Matches("±5±1±2±1±\\d+±\n", saved); // tutorial done (group 5), music off, sounds on
        string again = Play.Run(save, "show", "MainUI.OpenTeamPanel 1", BagHero + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2", "show " + Worn,
            "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel", "type Canvas/RedeemCodePanel(Clone)/InputField/Text 1657DA", "SettingUi.RedeemCodeTure", "show Canvas/ErrorPanel(Clone)");
        Assert.Equal(saved, File.ReadAllText(file)); // what was loaded is saved again unchanged
        // Every line of the first run about RmbText, the pub button, combat power or the worn
        // item's value must appear again after the reload.
        foreach (string line in before.Split('\n').Where(l => l.Contains("RmbText") || l.Contains("PubAButton") || l.Contains("CombatPowerText") || l.StartsWith(Worn + "/EquipVaulelText")))
            Assert.Contains(line, again);
        // The 1050 includes the 1000 that the 1657DA code paid.
        Assert.Contains("RmbText: 1050", again);
        Assert.Contains("PubAButton/Image/Text: 营业中", again);
        if (DateTime.Now.Hour == hour) Assert.Contains("tilitext: 9/10", again);
        // No talk appears after the reload and 1657DA is reported as used, so both the end of the
        // tutorial and the used code were saved.
        Assert.Empty(Talks(again));
        Assert.Contains("TipsText: 兑换码已使用！", again);
        // Recycling every item, the first hero's worn one too, leaves a save that loads.
        Play.Run(save, new[] { "MainUI.OpenTeamPanel 1", BagHero + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2", "EquipButton.SellEquip" }
            .Concat(Enumerable.Range(0, 6).Select(k => "Canvas/HeroTeamPanel(Clone)/EquipBagPanel/EquipListPanel/EquipItemPanel(Clone)[" + k + "] EquipButton.EquipToggle"))
            .Append("EquipButton.SellEquip").ToArray());
        // A fourth run still loads, with RmbText unchanged by the recycling.
        Assert.Contains("RmbText: 1050", Play.Run(save, "show"));
    }
}
