// Combat and stamina, played through the start with the tutorial's first hero.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class CombatTests
{
    const string Node = "Canvas/CombatNodePanel(Clone)/CombatNodList/CombatButton(Clone)";
    const string Result = "Canvas/BattlePanel(Clone)/BattleResultCanvas/BattleResultPanel";
    const string Stamina = "Canvas/MainButtonPanel/TiLiPanel";
    const string Team = "Canvas/HeroTeamPanel(Clone)/";

    // Tutorial group 1, the first hero, the hero put in the team, the map opened and its tutorial lines read.
    static readonly string[] HeroInTeam =
    {
        "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton",
        "Canvas/SelectFristHero(Clone)/MaskPanel/HeroHeadPanel(Clone) HeroButton.ExitToggle",
        "SelectFirstHeroButton.TrueButton", "MainUI.OpenTeamPanel 1",
        Team + "HeroListPanel/HeroHeadPanel(Clone) HeroButton.ExitToggle",
        "drag " + Team + "HeroListPanel/HeroHeadPanel(Clone) " + Team + "HeroTeamPanel/HeroHeadPanel(Clone)",
        "TeamButton.CloseTeamPanel", "MainUI.OpenTeamPanel 5", "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton",
        "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton",
    };

    static readonly string[] Surrender =
        { "MainUI.OpenTeamPanel 5", Node + " CombatNudeButton.BattleStart", "BattleButton.touxiangbutton",
          "TipsButton.BuyTrueButton", "BattleButton.BattleExit" };

    // Changes the save's line that starts with `start`, a field at a time.
    static void EditSave(string save, string start, Action<string[]> edit)
    {
        string file = Path.Combine(save, "freesavevaule1006.txt");
        string[] lines = File.ReadAllLines(file);
        int i = Array.FindIndex(lines, l => l.StartsWith(start));
        string[] fields = lines[i].Split('±');
        edit(fields);
        lines[i] = string.Join("±", fields);
        File.WriteAllLines(file, lines);
    }

    [Fact]
    public void WinsGiveDropsExpAndTheNextNodeSurrenderLoses()
    {
        string save = Play.NewSave();
        string empty = Play.Run(save, "MainUI.OpenTeamPanel 5", Node + " CombatNudeButton.BattleStart", "show Canvas/ErrorPanel(Clone)");
        Assert.Contains("TipsText: 当前阵上没有武将", empty);
        string[] play = new[] { "TipsButton.ErrorTrueButton", "CombatNudeButton.CloseCombatNudePanel" }.Concat(HeroInTeam).Concat(new[]
        {
            Node + "[2] CombatNudeButton.BattleStart", Node + " CombatNudeButton.BattleStart", "wait 40", "show " + Result,
            "BattleButton.BattleExit", "MainUI.OpenTeamPanel 5", Node + " CombatNudeButton.BattleStart",
            "BattleButton.AotuButton", "show Canvas/BattlePanel(Clone)/UI/AotuButton",
            "Canvas/BattlePanel(Clone)/UI/HeroHeadList0/GameObject/SkillPanel(Clone)[1] SkillUI.OpenTipsUI",
        }).Concat(Enumerable.Repeat("show Canvas/HeroBattle(Clone)/SkillTitle", 40)).Concat(new[]
        {
            "wait 40", "show " + Result, "BattleButton.BattleExit", "show Canvas/MainButtonPanel/TeamPanel", "BattleButton.AotuButton",
            "MainUI.OpenTeamPanel 5", Node + "[1] CombatNudeButton.BattleStart", "BattleButton.touxiangbutton",
            "TipsButton.BuyTrueButton", "show " + Result + "/TtleImage", "BattleButton.BattleExit",
            "MainUI.OpenTeamPanel 7", "show Canvas/TaskPanel(Clone)",
        }).ToArray();
        string screen = Play.Run(save, play);
        Assert.Contains("not interactable: " + Node + "[2]", screen);
        Assert.Contains("TtleImage/TitleText: 战斗胜利", screen);
        // A win drops 1 to 3 items, or none in 1 of 101 wins: both wins' results are shown.
        Assert.Contains("DropListPanel/EquipItemPanel(Clone)/EquipNameText", screen);
        // Node 0 drops only the first five wines (its row of CombatNude); node 1's row only others.
        Assert.Contains("DropListPanel/PubItemImage(Clone)", screen);
        Assert.DoesNotMatch(@"DropListPanel/PubItemImage\(Clone\)\[([5-9]|1[01])\]", screen);
        Assert.Contains("AotuText: 自动", screen);
        Assert.Contains("SkillTitleImage/SkillName: 少年突刺", screen);
        Assert.Contains("HeroListPanel/HeroHeadPanel(Clone)/HeroLevelText: Lv:2", screen);
        Assert.Contains("Canvas/MainButtonPanel/TeamPanel/HeroHeadPanel(Clone)/HeroLevelText: Lv:2", screen);
        Assert.Contains("TtleImage/TitleText: 战斗失败", screen);
        Assert.Contains("TaskObjPanel(Clone)[2]/TaskRewardButton/TaskRewardText: 领取", screen);
        // The surrender's half exp (node 1 gives 80) is saved with the loss.
        string[] hero = File.ReadAllLines(Path.Combine(save, "freesavevaule1006.txt")).Single(l => l.StartsWith("2±")).Split('±');
        Assert.Equal(("2", "40"), (hero[4], hero[7]));
        string again = Play.Run(save, "MainUI.OpenTeamPanel 5", Node + "[1] CombatNudeButton.BattleStart", "show Canvas/BattlePanel(Clone)/UI");
        Assert.DoesNotContain("not interactable", again);
        Assert.Contains("Canvas/BattlePanel(Clone)/UI/BattleTime: ", again);
    }

    // With the nodes to 5 open: a surrender leaves node 5's two monsters; the hero moves from team
    // slot 0 to slot 2; then nodes 1 and 0 are won by the hero alone against their one monster each.
    [Fact]
    public void ABattleKeepsNothingOfTheOneBefore()
    {
        string save = Play.NewSave();
        Play.Run(save, HeroInTeam);
        EditSave(save, "0±", f => f[25] = "5");
        string screen = Play.Run(save,
            "MainUI.OpenTeamPanel 5", Node + "[5] CombatNudeButton.BattleStart", "BattleButton.touxiangbutton", "TipsButton.BuyTrueButton",
            "BattleButton.BattleExit", "MainUI.OpenTeamPanel 1", Team + "HeroListPanel/HeroHeadPanel(Clone) HeroButton.ExitToggle",
            "drag " + Team + "HeroListPanel/HeroHeadPanel(Clone) " + Team + "HeroTeamPanel/HeroHeadPanel(Clone)[2]", "TeamButton.CloseTeamPanel",
            "MainUI.OpenTeamPanel 5", Node + "[1] CombatNudeButton.BattleStart", "wait 60", "show " + Result + "/TtleImage", "BattleButton.BattleExit",
            "MainUI.OpenTeamPanel 5", Node + " CombatNudeButton.BattleStart", "show Canvas/BattlePanel(Clone)/UI", "wait 40", "show " + Result);
        Assert.Equal(2, Regex.Matches(screen, "TitleText: 战斗胜利").Count);
        Assert.Contains("Canvas/BattlePanel(Clone)/UI/HeroHeadList2/", screen);
        Assert.DoesNotContain("Canvas/BattlePanel(Clone)/UI/HeroHeadList0/", screen);
        // Node 0's result shows none of the wines of node 1's row.
        Assert.DoesNotMatch(@"DropListPanel/PubItemImage\(Clone\)\[([5-9]|1[01])\]", screen);
        // Task 801 counts one defeated 群雄 monster a win.
        Assert.Equal("2", File.ReadAllLines(Path.Combine(save, "freesavevaule1006.txt")).Single(l => l.StartsWith("5±801±")).Split('±')[2]);
    }

    // The hero given three active skills, ATK 1 and HP 100000 holds out against node 5's two monsters
    // (the nodes to 5 opened): in 150 s auto battle casts more than one of the three.
    [Fact]
    public void AutoBattlePicksAmongTheActiveSkills()
    {
        string save = Play.NewSave();
        Play.Run(save, HeroInTeam);
        EditSave(save, "0±", f => f[25] = "5");
        EditSave(save, "2±", f =>
        {
            f[13] = "1";
            f[14] = "100000";
            f[f.Length - 3] = "3";
            f[f.Length - 2] = "100024±100001±100007";
        });
        string screen = Play.Run(save, new[] { "MainUI.OpenTeamPanel 5", Node + "[5] CombatNudeButton.BattleStart" }
            .Concat(Enumerable.Repeat("show Canvas/HeroBattle(Clone)/SkillTitle", 1500)).ToArray());
        Assert.True(Regex.Matches(screen, "SkillName: (.+)").Select(m => m.Groups[1].Value).Distinct().Count() > 1);
    }

    [Fact]
    public void StaminaRegainsEvery600SecondsRunsOutAndRefillsForDiamonds()
    {
        string save = Play.NewSave();
        var play = new[] { "MainUI.GetTiLi", "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton" }
            .Concat(HeroInTeam).Concat(Surrender).Concat(new[] { "show " + Stamina, "wait 600", "show " + Stamina })
            .Concat(Surrender).Concat(new[] { "show " + Stamina })
            .Concat(Enumerable.Range(0, 9).SelectMany(i => Surrender))
            .Concat(new[]
            {
                "show " + Stamina, "MainUI.OpenTeamPanel 5", Node + " CombatNudeButton.BattleStart", "show Canvas/ErrorPanel(Clone)",
                "TipsButton.ErrorTrueButton", "CombatNudeButton.CloseCombatNudePanel", "MainUI.GetTiLi", "show Canvas/BuyPanel(Clone)",
                "TipsButton.BuyTrueButton", "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton",
                "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel", "type Canvas/RedeemCodePanel(Clone)/InputField/Text 1657DA",
                "SettingUi.RedeemCodeTure", "TipsButton.ErrorTrueButton", "MainUI.GetTiLi", "TipsButton.BuyTrueButton",
                "show Canvas/MainButtonPanel",
            }).ToArray();
        string screen = Play.Run(save, play);
        string[] lines = screen.Split('\n');
        Assert.Equal("Canvas/ErrorPanel(Clone)/TipsText: 当前体力已经达到上限", lines[0]);
        Assert.Equal(Stamina + "/jinduImage/tilitext: 9/10", lines[1]);
        Assert.Equal(Stamina + "/jinduImage/tilitext: 10/10", lines[3]);
        Assert.Equal(Stamina + "/jinduImage/tilitext: 9/10", lines[4]);
        Assert.StartsWith(Stamina + "/jinduImage/tilitimetext: 9:5", lines[5]);
        Assert.Equal(Stamina + "/jinduImage/tilitext: 0/10", lines[6]);
        Assert.Equal("Canvas/ErrorPanel(Clone)/TipsText: 体力不足", lines[8]);
        Assert.Equal("Canvas/BuyPanel(Clone)/TipsText: 是否花费100钻石补满体力", lines[9]);
        Assert.Equal("Canvas/ErrorPanel(Clone)/TipsText: 钻石不足", lines[10]);
        Assert.Contains("RmbText: 900", screen);
        Assert.Equal(Stamina + "/jinduImage/tilitext: 10/10", lines.Last(l => l.Contains("tilitext:")));
        // Eleven surrenders drop no wine.
        string[] player = File.ReadAllLines(Path.Combine(save, "freesavevaule1006.txt")).Single(l => l.StartsWith("0±")).Split('±');
        Assert.All(player.Skip(1).Take(12), wine => Assert.Equal("0", wine));
        // Saved at 9/10 an hour ago, the game reopens at 10/10, not above.
        string tili = Path.Combine(save, "tfreetili1002.txt");
        DateTime before = DateTime.Now.AddHours(-1);
        string[] saved = File.ReadAllText(tili).Split('±');
        saved[1] = "9";
        new[] { before.Month, before.Day, before.Hour, before.Minute, before.Second }.Select(v => v.ToString()).ToArray().CopyTo(saved, 3);
        File.WriteAllText(tili, string.Join("±", saved));
        Assert.Contains(Stamina + "/jinduImage/tilitext: 10/10", Play.Run(save, "show " + Stamina));
    }
}
