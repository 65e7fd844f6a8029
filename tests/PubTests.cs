using System.IO;
using System.Linq;
using Xunit;

// The pub: load wine and brew, recruit. The tutorial, skipped past the first hero, gives
// 3 of each of the first five wines (one brew); those five wines always draw a water (水) hero.
public class PubTests
{
    /// <summary>
    /// W lists the wines and D the desk slots; a path with no [n] is the first clone, so
    /// {W}/NumText is wine 0.
    /// </summary>
    const string W = "Canvas/PubPanel(Clone)/PubListPanel/PubItemImage(Clone)";
    const string D = "Canvas/PubPanel(Clone)/PubDeskPanel/PubItemImage(Clone)";
    const string PubA = "Canvas/MainButtonPanel/PubAButton/Image/Text";
    const string Offer = "Canvas/BuyPanel(Clone)/TipsText";
    const string Error = "Canvas/ErrorPanel(Clone)/TipsText";
    const string Joined = "Canvas/PubRewardPanel(Clone)/JoinListPanel/HeroHeadPanel(Clone)/HeroTypeText";

    /// <summary>
    /// Skips the opening talk, takes the second starting hero ([1]) and skips the rest of the talk,
    /// which leaves the wines the class comment describes.
    /// </summary>
    static readonly string[] WithWine =
    {
        "NewTalkButton.SkipNewTalk",
        "Canvas/SelectFristHero(Clone)/MaskPanel/HeroHeadPanel(Clone)[1] HeroButton.ExitToggle",
        "SelectFirstHeroButton.TrueButton",
        "NewTalkButton.SkipNewTalk", "NewTalkButton.SkipNewTalk", "NewTalkButton.SkipNewTalk",
    };

    /// <summary>
    /// RandomPub fills the desk and StartBusiness opens it, so every test built on this starts with
    /// the pub showing 营业中 and 0/2.
    /// </summary>
    static readonly string[] Brewing = WithWine.Concat(new[] { "MainUI.PubButton 0", "PubUI.RandomPub", "PubUI.StartBusiness" }).ToArray();

    // Wine k (UID k) onto desk slot s (UID 100+s; the desk lists its slots last first).
    static string Drag(int k, int s) => $"drag {W}[{k}]/MoveCanvas/MoveImage {D}[{4 - s}]/MoveCanvas/MoveImage";

    static string Run(string save, string[] start, params string[] commands) => Play.Run(save, start.Concat(commands).ToArray());

    [Fact]
    public void WineGoesOnTheDeskComesBackAndBrews()
    {
        // Only show commands print, so the expected lines are exactly the shown values. Closing
        // the pub returns wine 0's 3 to the list. Switching to the next desk returns wine 1.
        // RandomPub takes all 3 of wine 4.
        string output = Run(Play.NewSave(), WithWine,
            "MainUI.PubButton 0", Drag(0, 0), $"show {D}[4]/NameText", $"show {W}/NumText",
            "PubUI.PubButton 0", "show Canvas/PubPanel(Clone)", "MainUI.PubButton 0", $"show {W}/NumText",
            Drag(1, 2), "PubUI.RightButton", $"show {W}[1]/NumText", "show Canvas/PubPanel(Clone)/PubDeskPanel/PubDeskTitleImage",
            "PubUI.LeftButton", "PubUI.RandomPub", $"show {W}[4]/NumText", "PubUI.StartBusiness", $"show {PubA}");
        Assert.Equal(new[]
        {
            $"{D}[4]/NameText: 米酒", $"{W}/NumText: 0",
            $"{W}/NumText: 3",
            $"{W}[1]/NumText: 3", "Canvas/PubPanel(Clone)/PubDeskPanel/PubDeskTitleImage/TitleNameText: 中级酒桌",
            $"{W}[4]/NumText: 0", $"{PubA}: 营业中\\n0/2",
        }, output.TrimEnd().Split('\n'));
    }

    [Fact]
    public void ABattleAdvancesTheBrewAndTheFinishedPubRecruitsIntoTheBag()
    {
        const string T = "Canvas/HeroTeamPanel(Clone)";
        // One battle brings the brew to 1/2. AddPubCDTime finishes it, and opening the pub then
        // gives the reward panel with the recruited hero.
        string output = Run(Play.NewSave(), Brewing,
            "MainUI.OpenTeamPanel 1", $"{T}/HeroListPanel/HeroHeadPanel(Clone) HeroButton.ExitToggle",
            $"drag {T}/HeroListPanel/HeroHeadPanel(Clone) {T}/HeroTeamPanel/HeroHeadPanel(Clone)", "TeamButton.CloseTeamPanel",
            "MainUI.OpenTeamPanel 5", "Canvas/CombatNodePanel(Clone)/CombatNodList/CombatButton(Clone) CombatNudeButton.BattleStart",
            "BattleButton.touxiangbutton", "TipsButton.BuyTrueButton", "BattleButton.BattleExit", $"show {PubA}",
            "GMButton.AddPubCDTime", "MainUI.PubButton 0", $"show {Joined}", "MainUI.ClosePubRewardPanel", $"show {PubA}",
            "MainUI.OpenTeamPanel 1", $"show {T}/HeroListPanel", "TeamButton.CloseTeamPanel",
            "MainUI.OpenTeamPanel 7", "show Canvas/TaskPanel(Clone)/MaskPanel/TaskObjListPanel/TaskObjPanel(Clone)[3]");
        Assert.Contains($"{PubA}: 营业中\\n1/2", output);
        Assert.Contains($"{Joined}: 水", output);
        Assert.Contains($"{PubA}: 酒馆1", output);
        // The recruit may be listed before or after the starting hero, so the index is optional.
        Assert.Matches(@"HeroListPanel/HeroHeadPanel\(Clone\)(\[1\])?/HeroTypeText: 水", output);
        Assert.Contains("TaskObjPanel(Clone)[3]/TaskName: 在酒馆招募1名武将", output);
        Assert.Contains("TaskObjPanel(Clone)[3]/TaskRewardButton/TaskRewardText: 领取", output);
    }

    [Fact]
    public void SpeedingUpABrewIsOfferedForDiamonds()
    {
        // Declining the offer leaves the brew running. With 0 diamonds, accepting it shows 钻石不足.
        // After the code pays 1000, the speed-up leaves 1000 − 20 = 980.
        string output = Run(Play.NewSave(), Brewing,
            "MainUI.PubButton 0", $"show {Offer}", "TipsButton.ButFalseButton", $"show {PubA}",
            "MainUI.PubButton 0", "TipsButton.BuyTrueButton", $"show {Error}", "TipsButton.ErrorTrueButton",
            "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel", "type Canvas/RedeemCodePanel(Clone)/InputField/Text 1657DA",
            "SettingUi.RedeemCodeTure", "TipsButton.ErrorTrueButton",
            "MainUI.PubButton 0", "TipsButton.BuyTrueButton", "show Canvas/MainButtonPanel/RmbImage/RmbText",
            "MainUI.PubButton 0", $"show {Joined}");
        Assert.Equal(new[]
        {
            $"{Offer}: 是否花费20钻石直接完成 ?\\n（或进行2次战斗可完成）", $"{PubA}: 营业中\\n0/2",
            $"{Error}: 钻石不足",
            "Canvas/MainButtonPanel/RmbImage/RmbText: 980",
            $"{Joined}: 水",
        }, output.TrimEnd().Split('\n'));
    }

    [Fact]
    public void MistakesShowTheirMessages()
    {
        string save = Play.NewSave();
        // Drag(0, 0) fills one slot only, so starting is refused. Wine 5 is not among the
        // tutorial's wines, so dragging it fails the at-least-3 check. The brew started afterwards
        // through MainUI.PubButton 1 prints nothing.
        string output = Run(save, WithWine,
            "MainUI.PubButton 0", Drag(0, 0), "PubUI.StartBusiness", $"show {Error}", "TipsButton.ErrorTrueButton",
            Drag(5, 1), $"show {Error}", "TipsButton.ErrorTrueButton", "PubUI.PubButton 0",
            "MainUI.PubButton 1", "PubUI.RandomPub", "PubUI.StartBusiness");
        Assert.Equal(new[] { $"{Error}: 需要将酒桌上摆满酒品", $"{Error}: 数量不足，至少需要3个" }, output.TrimEnd().Split('\n'));
        // A full bag: the save's one hero in all 300 bag places.
        string file = Path.Combine(save, "freesavevaule1006.txt");
        var lines = File.ReadAllLines(file).ToList();
        // Single throws unless the save holds exactly one bag hero. Field 1 is its bag place and
        // is rewritten as 0 to 299, while the remaining fields are copied.
        string[] hero = lines.Single(l => l.StartsWith("2±")).Split('±');
        lines.RemoveAll(l => l.StartsWith("2±"));
        lines.AddRange(Enumerable.Range(0, 300).Select(k => $"2±{k}±" + string.Join("±", hero.Skip(2))));
        File.WriteAllLines(file, lines);
        // A new run of the same save, where finishing that brew meets the full bag and offers the
        // expansion instead.
        output = Play.Run(save, "GMButton.AddPubCDTime", "MainUI.PubButton 1", $"show {Offer}");
        Assert.Equal($"{Offer}: 武将背包已满是否花费50钻石扩展15个空位", output.TrimEnd());
    }
}
