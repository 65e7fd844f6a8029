// Team, hero attributes, equipment, skills, levelling up. Every test starts a new game,
// takes the first hero (少年赵云, Lv1) and redeems code 3212A0 for 关羽 (Lv5); the bag is sorted by
// level, so 关羽 is the first bag head and 赵云 the second.
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class TeamTests
{
    /// <summary>
    /// An unindexed HeroHeadPanel(Clone) or EquipItemPanel(Clone) is the first sibling; a suffix
    /// [n] picks the sibling at index n.
    /// </summary>
    const string Team = "Canvas/HeroTeamPanel(Clone)";
    const string Bag0 = Team + "/HeroListPanel/HeroHeadPanel(Clone)";
    const string Bag1 = Team + "/HeroListPanel/HeroHeadPanel(Clone)[1]";
    const string Level = Team + "/HeroLevelBGImage/HeroLevelPanel/HeroHeadPanel(Clone)";
    const string Item0 = Team + "/EquipBagPanel/EquipListPanel/EquipItemPanel(Clone)";
    const string Slot0 = Team + "/EquipBGImage/EquipPanel/EquipItemPanel(Clone)";

    /// <summary>
    /// Runs three talks, confirms candidate [1] as the first hero, then redeems 3212A0 from the
    /// settings panel and dismisses its message. Take(5) stops right after the confirm, and Skip(5)
    /// is just the redeem.
    /// </summary>
    static readonly string[] Heroes =
    {
        "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton", "NewTalkButton.NextTalkButton",
        "Canvas/SelectFristHero(Clone)/MaskPanel/HeroHeadPanel(Clone)[1] HeroButton.ExitToggle",
        "SelectFirstHeroButton.TrueButton",
        "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel",
        "type Canvas/RedeemCodePanel(Clone)/InputField/Text 3212A0", "SettingUi.RedeemCodeTure", "TipsButton.ErrorTrueButton",
    };

    // The tutorial skipped past the first hero gives the wine of one brew; the finished brew recruits.
    static readonly string[] Recruit =
    {
        "NewTalkButton.SkipNewTalk", "Canvas/SelectFristHero(Clone)/MaskPanel/HeroHeadPanel(Clone)[1] HeroButton.ExitToggle",
        "SelectFirstHeroButton.TrueButton", "NewTalkButton.SkipNewTalk", "NewTalkButton.SkipNewTalk", "NewTalkButton.SkipNewTalk",
        "MainUI.PubButton 0", "PubUI.RandomPub", "PubUI.StartBusiness", "GMButton.AddPubCDTime", "MainUI.PubButton 0", "MainUI.ClosePubRewardPanel",
    };

    /// <summary>
    /// Redeems 1657DA, which SettingTests shows paying 1000 on RmbText. That is enough for exactly
    /// ten rerolls at 100 each.
    /// </summary>
    static readonly string[] Diamonds =
    {
        "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel",
        "type Canvas/RedeemCodePanel(Clone)/InputField/Text 1657DA", "SettingUi.RedeemCodeTure",
    };

    /// <summary>
    /// Flattens the command groups into one run on a new save, so each call starts a fresh game.
    /// </summary>
    static string Run(params string[][] parts) => Play.Run(Play.NewSave(), parts.SelectMany(p => p).ToArray());

    // The numbers ending the lines shown for the path, e.g. "…/ATKText: 攻击：77" gives 77.
    static int[] Numbers(string screen, string path) => screen.Split('\n').Where(l => l.StartsWith(path + ": "))
        .Select(l => int.Parse(Regex.Match(l, @"-?\d+\s*$").Value)).ToArray();

    /// <summary>
    /// Returns the path's value from its latest show. Last throws when no line matched, which fails
    /// the test.
    /// </summary>
    static int Number(string screen, string path) => Numbers(screen, path).Last();

    // 关羽's base ATK, as the save holds it (before skills and equipment).
    static int GuanYuBaseATK(string save) => int.Parse(File.ReadAllLines(Path.Combine(save, "freesavevaule1006.txt"))
        .Single(l => l.StartsWith("2±") && l.Contains("±关羽±")).Split('±')[13]);

    [Fact]
    public void HeroesDraggedOntoTeamSlotsJoinTheTeamAndTheMainScreen()
    {
        // With 赵云 selected, the dragged 关羽 joins slot 0; from page 1, left twice and right is the last page.
        string screen = Run(Heroes, new[]
        {
            "MainUI.OpenTeamPanel 1", Bag1 + " HeroButton.ExitToggle",
            "drag " + Bag0 + " " + Team + "/HeroTeamPanel/HeroHeadPanel(Clone)", "drag " + Bag1 + " " + Team + "/HeroTeamPanel/HeroHeadPanel(Clone)[2]",
            "show " + Team, "TeamButton.LeftButton", "TeamButton.LeftButton", "TeamButton.RightButton", "show " + Team + "/HeroListPanel/PageText",
            "TeamButton.RightButton", "TeamButton.CloseTeamPanel", "show",
        });
        // After both drags the tips panel still shows the selected 赵云, and both bag heads carry
        // 已上阵.
        Assert.Contains(Team + "/HeroTipsPanel/HeroHeadPanel(Clone)/HeroNameText: 少年赵云", screen);
        Assert.Contains(Team + "/HeroTipsPanel/ATKTypeText: 群", screen);
        Assert.Contains(Bag0 + "/TeamStateText: 已上阵", screen);
        Assert.Contains(Bag1 + "/TeamStateText: 已上阵", screen);
        Assert.Contains(Team + "/HeroListPanel/PageText: 20/20", screen);
        // The main screen's team heads keep the team slots: 关羽 at Lv5 from slot 0, and 赵云 at Lv1
        // from slot [2].
        Assert.Contains("Canvas/MainButtonPanel/TeamPanel/HeroHeadPanel(Clone)/HeroLevelText: Lv:5", screen);
        Assert.Contains("Canvas/MainButtonPanel/TeamPanel/HeroHeadPanel(Clone)[2]/HeroLevelText: Lv:1", screen);
        // The main screen's power comes from the final show and the team panel's from its one
        // show; the two must agree.
        int power = Number(screen, "Canvas/MainButtonPanel/TeamPanel/CombatPowerText");
        Assert.Equal(Number(screen, Team + "/TeamBGImage/CombatPowerText"), power);
        Assert.True(power > 0);
        // A hero's battle ATK and HP are his from the start: dragged in unselected, he adds to the power.
        string unselected = Run(Heroes.Take(5).ToArray(), new[] { "MainUI.OpenTeamPanel 1",
            "drag " + Bag0 + " " + Team + "/HeroTeamPanel/HeroHeadPanel(Clone)", "TeamButton.CloseTeamPanel", "show Canvas/MainButtonPanel/TeamPanel" });
        Assert.True(Number(unselected, "Canvas/MainButtonPanel/TeamPanel/CombatPowerText") > 0);
        // A hero recruited before the redeemed 关羽 has a UID of its own: only the dragged 关羽 is marked.
        string save = Play.NewSave();
        // Recruit adds a hero before 关羽 arrives, so 关羽's bag position is not fixed. The regex
        // reads it from the shown list, with group 1 being the head name plus any [n] index.
        string bag = Play.Run(save, Recruit.Concat(Heroes.Skip(5)).Concat(new[] { "MainUI.OpenTeamPanel 1", "show " + Team + "/HeroListPanel" }).ToArray());
        string guanYu = Team + "/HeroListPanel/" + Regex.Match(bag, @"(HeroHeadPanel\(Clone\)(\[\d+\])?)/HeroNameText: 关羽").Groups[1].Value;
        string team = Play.Run(save, "MainUI.OpenTeamPanel 1", guanYu + " HeroButton.ExitToggle", "show " + Team + "/HeroTipsPanel/ATKText",
            "drag " + guanYu + " " + Team + "/HeroTeamPanel/HeroHeadPanel(Clone)", "show " + Team + "/HeroListPanel");
        // His first tap shows his ATK with 勇武 (+10%).
        Assert.Contains(Team + "/HeroTipsPanel/ATKText: 攻击：" + (int)(GuanYuBaseATK(save) * 1.1f), team);
        // The list holds only one 已上阵, so the recruited hero stays out while 关羽 is dragged in.
        Assert.Single(Regex.Matches(team, "TeamStateText: 已上阵"));
    }

    [Fact]
    public void AttributesNeedASelectedHeroThenListTen()
    {
        // Opening panel 4 with no hero tapped gives the message. After Bag0 (关羽) is tapped, the
        // panel lists attributes, and index [9] is the tenth entry.
        string screen = Run(Heroes, new[]
        {
            "MainUI.OpenTeamPanel 4", "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton",
            "MainUI.OpenTeamPanel 1", Bag0 + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 4", "show " + Team + "/AttributeBGImage",
        });
        Assert.Contains("Canvas/ErrorPanel(Clone)/TipsText: 需要选中一个武将", screen);
        string list = Team + "/AttributeBGImage/AttributeListPanel/EquipTipsVaulePanel(Clone)";
        Assert.Contains(list + "/NameText: 暴击率", screen);
        Assert.Contains(list + "/VauleText: 5", screen);
        Assert.Contains(list + "[1]/VauleText: 50", screen);
        Assert.Contains(list + "[9]/NameText: 负面时长", screen);
    }

    [Fact]
    public void AnItemDraggedOntoASlotIsWornAndAddsItsValueOnlyThere()
    {
        // First 关羽 wears Item0 in slot 0. Then 赵云 takes the same item into his own slot 0. Then 关羽
        // is tried on his slot [2]. The three Team shows come before wearing, after wearing, and
        // at the end.
        string screen = Run(Heroes, new[]
        {
            "MainUI.TestTquip", "MainUI.OpenTeamPanel 1", Bag0 + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2",
            "TeamButton.EquipLeftButton", "TeamButton.EquipLeftButton", "TeamButton.EquipRightButton", "show " + Team + "/EquipBagPanel/PageText",
            "TeamButton.EquipRightButton", Item0 + " EquipButton.EquipToggle", "show " + Team,
            "drag " + Item0 + " " + Slot0, "show " + Team,
            "MainUI.OpenTeamPanel 1", Bag1 + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2", "drag " + Item0 + " " + Slot0,
            "MainUI.OpenTeamPanel 1", Bag0 + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2", "drag " + Item0 + " " + Slot0 + "[2]", "show " + Team,
        });
        Assert.Contains(Team + "/EquipBagPanel/PageText: 20/20", screen);
        string tips = Team + "/EquipBagPanel/EquipTipsPanel/EquipItemPanel(Clone)";
        // Item0's value as last shown must match both the tips panel and the copy worn in slot 0.
        int value = Number(screen, Item0 + "/EquipVaulelText");
        Assert.Equal(value, Number(screen, tips + "/EquipVaulelText"));
        Assert.Equal(value, Number(screen, Slot0 + "/EquipVaulelText"));
        Assert.Contains(Item0 + "/EquipStateText: 关羽", screen);
        Assert.Contains(Item0 + "/EquipStateText: 少年赵云", screen);
        // Each array holds the selected hero's value from each Team show: [0] before wearing, [1]
        // while worn, [2] after the item moved on.
        int[] atk = Numbers(screen, Team + "/HeroTipsPanel/ATKText"), hp = Numbers(screen, Team + "/HeroTipsPanel/HPText");
        // An item whose tips name holds 生命 adds exactly its value to HP. Any other item must raise
        // ATK by at least its value, not necessarily exactly, and leave HP unchanged.
        if (screen.Contains(tips + "/EquipNameText: 生命")) Assert.Equal(hp[0] + value, hp[1]);
        else Assert.True(atk[1] >= atk[0] + value && hp[1] == hp[0]);
        // Worn by 赵云 now, the item is gone from 关羽, and 关羽's locked third slot does not take it.
        Assert.Equal((atk[0], hp[0]), (atk[2], hp[2]));
    }

    [Fact]
    public void RecyclingNeedsAMarkedItemAndGivesWineForIt()
    {
        // SellEquip is pressed twice with nothing marked, which gives the message. After that,
        // marking Item0 with EquipToggle between two SellEquip presses recycles it.
        string screen = Run(Heroes, new[]
        {
            "MainUI.TestTquip", "MainUI.OpenTeamPanel 1", Bag1 + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2",
            "show " + Team + "/HeroTipsPanel", "drag " + Item0 + " " + Slot0,
            "EquipButton.SellEquip", "EquipButton.SellEquip", "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton",
            "EquipButton.SellEquip", Item0 + " EquipButton.EquipToggle", "EquipButton.SellEquip",
            "show Canvas/SellEquipPanel(Clone)", "RewardUI.CloseRewardUI", "show " + Team,
        });
        Assert.Contains("Canvas/ErrorPanel(Clone)/TipsText: 没有选择要回收的装备", screen);
        // Adds up the count after the last space of each NumText line in the reward panel; the one
        // recycled item must yield 5.
        int wine = screen.Split('\n').Where(l => l.StartsWith("Canvas/SellEquipPanel(Clone)/") && l.Contains("/NumText: "))
            .Sum(l => int.Parse(l.Substring(l.LastIndexOf(' ') + 1)));
        Assert.Equal(5, wine);
        // An item remains at index [8], but none at [9].
        Assert.Contains(Item0 + "[8]/EquipVaulelText", screen);
        Assert.DoesNotContain(Item0 + "[9]/EquipVaulelText", screen);
        // The recycled item was worn by 赵云: he is back to his own ATK and HP at once.
        Assert.Equal(Numbers(screen, Team + "/HeroTipsPanel/HPText").First(), Number(screen, Team + "/HeroTipsPanel/HPText"));
        Assert.Equal(Numbers(screen, Team + "/HeroTipsPanel/ATKText").First(), Number(screen, Team + "/HeroTipsPanel/ATKText"));
    }

    [Fact]
    public void ASkillShowsItsTipsAndARerollCostsDiamonds()
    {
        // Each reroll taps the skill panel's reset and confirms the buy. Each shown pair prints
        // the skill list first and then the ATK.
        string skills = Team + "/EquipBGImage/SkillPanel";
        string[] shown = { "show " + skills, "show " + Team + "/HeroTipsPanel/ATKText" };
        string[] reroll = { skills + " SkillUI.ResetSkillButton", "TipsButton.BuyTrueButton" };
        string save = Play.NewSave();
        // The order is: the tips of skill [1]; a reroll with no diamonds, which gives 钻石不足; the
        // redeem; one paid reroll with its price shown; then nine more, for ten paid rerolls in
        // all.
        string screen = Play.Run(save, new[] { Heroes, new[]
        {
            "MainUI.OpenTeamPanel 1", Bag0 + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2",
            skills + "/SkillPanel(Clone)[1] SkillUI.OpenTipsUI", "show Canvas/SkillTips(Clone)", "SkillTipsUI.CloseTipsUI",
            skills + " SkillUI.ResetSkillButton", "TipsButton.BuyTrueButton", "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton",
        }, Diamonds, new[]
        {
            "MainUI.OpenTeamPanel 1", Bag0 + " HeroButton.ExitToggle", "MainUI.OpenTeamPanel 2",
            skills + " SkillUI.ResetSkillButton", "show Canvas/BuyPanel(Clone)", "TipsButton.BuyTrueButton", "show Canvas/MainButtonPanel/RmbImage",
        }, shown }.Concat(Enumerable.Repeat(reroll.Concat(shown).ToArray(), 9)).SelectMany(c => c).ToArray());
        Assert.Contains("Canvas/SkillTips(Clone)/SkillPanel/SkillName: 勇武", screen);
        Assert.Contains("Canvas/SkillTips(Clone)/SkillSTRTextPanel/SkillStringText: 被动：攻击力提高10%", screen);
        Assert.Contains("Canvas/ErrorPanel(Clone)/TipsText: 钻石不足", screen);
        Assert.Contains("Canvas/BuyPanel(Clone)/TipsText: 是否花费100钻石重置英雄技能，技能数量不会改变", screen);
        // The only RmbImage show follows the first paid reroll: 1000 − 100 = 900.
        Assert.Contains("Canvas/MainButtonPanel/RmbImage/RmbText: 900", screen);
        // From the last 900 on, the output holds only the ten skill and ATK shows. The hero keeps
        // two skills: [1] is present but [2] is not.
        string after = screen.Substring(screen.LastIndexOf("RmbText: 900"));
        Assert.Contains(skills + "/SkillPanel(Clone)[1]/SkillName: ", after);
        Assert.DoesNotContain(skills + "/SkillPanel(Clone)[2]/SkillName: ", after);
        // After each of the ten rerolls the ATK shown is the one of the skills shown (勇武 +10% each).
        string[] rerolls = after.Split(Team + "/HeroTipsPanel/ATKText: 攻击：");
        Assert.Equal(11, rerolls.Length);
        for (int i = 0; i < 10; i++)
        {
            int atk = GuanYuBaseATK(save);
            // Each 勇武 multiplies and truncates in turn. With base 75 and two of them, the first
            // gives 82, then (int)(82 × 1.1) = 90.
            foreach (Match _ in Regex.Matches(rerolls[i], "SkillName: 勇武")) atk = (int)(atk * 1.1f);
            Assert.StartsWith(atk + "\n", rerolls[i + 1]);
        }
    }

    [Fact]
    public void FeedingAHeroRaisesItsLevelButNotWithATeamMember()
    {
        // 赵云 goes onto the team first, so feeding him to 关羽 is refused. The swapped drags then
        // make 赵云 the hero raised and 关羽 the one used up.
        string screen = Run(Heroes, new[]
        {
            "MainUI.OpenTeamPanel 1", Bag1 + " HeroButton.ExitToggle", "drag " + Bag1 + " " + Team + "/HeroTeamPanel/HeroHeadPanel(Clone)",
            "MainUI.OpenTeamPanel 3", "drag " + Bag0 + " " + Level, "drag " + Bag1 + " " + Level + "[1]",
            "show Canvas/ErrorPanel(Clone)", "TipsButton.ErrorTrueButton",
            "drag " + Bag1 + " " + Level, "drag " + Bag0 + " " + Level + "[1]", "MainUI.HeroLevelupButton",
            "show Canvas/ErrorPanel(Clone)", "show " + Team + "/HeroListPanel", "MainUI.OpenTeamPanel 2", "show " + Team + "/HeroTipsPanel",
        });
        Assert.Contains("Canvas/ErrorPanel(Clone)/TipsText: 该武将在阵上，不可消耗", screen);
        Assert.Contains("Canvas/ErrorPanel(Clone)/TipsText: 少年赵云升级至：3", screen);
        // From the level-up message on, the re-sorted bag puts the Lv3 赵云 first and 关羽 is gone.
        string bag = screen.Substring(screen.LastIndexOf("升级至"));
        Assert.Contains(Bag0 + "/HeroLevelText: Lv:3", bag);
        Assert.DoesNotContain("关羽", bag);
        // The fed 赵云 is still the one selected, though the bag was sorted again.
        Assert.True(Number(bag, Team + "/HeroTipsPanel/ATKText") > 0);
    }
}
