/*
 * Drives the game through Play.Run command lists and checks the printed output and the save file
 * for settings, redeem codes, help pages and the hero codex. Each test starts from Play.NewSave. A
 * second Play.Run on the same directory starts from what the first run left in
 * freesavevaule1006.txt, and that is how these tests check what persists.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

public class SettingTests
{
    /// <summary>
    /// Path of the redeem panel's input text. A "type &lt;path&gt; &lt;text&gt;" command fills it
    /// before SettingUi.RedeemCodeTure submits.
    /// </summary>
    const string Code = "Canvas/RedeemCodePanel(Clone)/InputField/Text";

    /// <summary>
    /// Group 1 holds only the digits after the first "ComputerID: ID:", so "ComputerID: ID:123456"
    /// gives "123456".
    /// </summary>
    static string Id(string screen) => Regex.Match(screen, "ComputerID: ID:(\\d+)").Groups[1].Value;

    // Music, then after a restart sounds, switched off: each is saved at once (beside the player id
    // the settings show), and music stays off.
    [Fact]
    public void SettingsShowThePlayerIdAndSwitchMusicAndSoundsOff()
    {
        string save = Play.NewSave();
        string screen = Play.Run(save, "MainUI.OpenTeamPanel 10", "show Canvas/SettingPanel(Clone)",
            "SettingButton.MusicButton", "SettingUi.CloseSetting", "show Canvas/SettingPanel(Clone)");
        string id = Id(screen);
        Assert.Matches("^\\d{6}$", id);
        // The panel is shown twice but the id appears only once. The second show comes after
        // SettingUi.CloseSetting, so by then the panel must be gone.
        Assert.Single(Regex.Matches(screen, "ComputerID"));
        // The save's second line ends with the music switch, the sound switch and the id. Here 2
        // marks a switch turned off and 1 one still on, so only music is off.
        Assert.EndsWith("±2±1±" + id + "±", File.ReadAllLines(Path.Combine(save, "freesavevaule1006.txt"))[1]);
        Play.Run(save, "MainUI.OpenTeamPanel 10", "SettingButton.SoundButton");
        // The second run turns sounds off, and music still reads 2, so the first run's setting was
        // loaded rather than reset.
        Assert.EndsWith("±2±2±" + id + "±", File.ReadAllLines(Path.Combine(save, "freesavevaule1006.txt"))[1]);
    }

    // A right code pays once and is remembered after a restart; a used or wrong code gives its
    // message; a TimeState 2 code is made from the player's id.
    [Fact]
    public void ARedeemCodePaysOnceAndUsedOrWrongCodesGiveTheirMessage()
    {
        string save = Play.NewSave();
        string screen = Play.Run(save, "MainUI.OpenTeamPanel 10", "show", "SettingUi.OpenRedeemCodePanel",
            "type " + Code + " 1657DA", "SettingUi.RedeemCodeTure", "show");
        // A new game shows RmbText 0, so these 1000 are what the code paid. The panel also closes
        // on success.
        Assert.Contains("Canvas/MainButtonPanel/RmbImage/RmbText: 1000", screen);
        Assert.DoesNotContain("RedeemCodePanel", screen);
        // MD5 gives 16 bytes, ToHexString turns them into 32 upper-case hex digits, and
        // Substring(26) keeps the last six, the same length as the other typed codes.
        byte[] hash = MD5.HashData(Encoding.ASCII.GetBytes(Id(screen) + "2001"));
        string own = System.Convert.ToHexString(hash).Substring(26);
        string again = Play.Run(save, "MainUI.OpenTeamPanel 10", "SettingUi.OpenRedeemCodePanel",
            "type " + Code + " 1657DA", "SettingUi.RedeemCodeTure", "show Canvas/ErrorPanel(Clone)",
            "TipsButton.ErrorTrueButton", "SettingUi.OpenRedeemCodePanel",
            "type " + Code + " 000000", "SettingUi.RedeemCodeTure", "show Canvas/ErrorPanel(Clone)",
            "TipsButton.ErrorTrueButton", "SettingUi.OpenRedeemCodePanel",
            "type " + Code + " " + own, "SettingUi.RedeemCodeTure",
            "SettingUi.OpenRedeemCodePanel", "SettingUi.CloseRedeemCodePanel", "show");
        Assert.Contains("TipsText: 兑换码已使用！", again);
        Assert.Contains("TipsText: 兑换码错误！", again);
        // RmbText stays at 1000, so the reused code paid nothing the second time. Stamina reads
        // 20/10 after the id-based code, twice the 10/10 of a new game.
        Assert.Contains("Canvas/MainButtonPanel/RmbImage/RmbText: 1000", again);
        Assert.Contains("Canvas/MainButtonPanel/TiLiPanel/jinduImage/tilitext: 20/10", again);
    }

    [Fact]
    public void HelpShowsEachPageAndCloses()
    {
        // Page 3 is opened but closed before any further show, so its title must never reach the
        // output. Pages 1 and 2 are each shown while they are open.
        string screen = Play.Run(Play.NewSave(), "HelpUI.OpenHelpUI 1", "show Canvas/HelpPanel(Clone)",
            "HelpUI.OpenHelpUI 2", "show Canvas/HelpPanel(Clone)", "HelpUI.OpenHelpUI 3", "HelpUI.CloseHelpPanel", "show");
        Assert.Contains("HelpPanel(Clone)/HeroTitleImage/HeroNameText: 武将说明", screen);
        Assert.Contains("HelpPanel(Clone)/HeroTitleImage/HeroNameText: 装备技能", screen);
        Assert.DoesNotContain("酒馆说明", screen);
    }

    [Fact]
    public void TheCodexShowsSixteenHeroesAPageAndTurnsPages()
    {
        const string Ill = "Canvas/IllustrationsPanel(Clone)";
        string screen = Play.Run(Play.NewSave(), "MainUI.OpenTeamPanel 9", "show " + Ill,
            "IllustrationsUI.LeftButton", "show " + Ill, "IllustrationsUI.RightButton", "show " + Ill + "/IllustrationsPagNumText",
            "IllustrationsUI.CloseIll", "show");
        // Each page number follows its heads: 1/2 (page one), 2/2 (left wraps to the last page), 1/2.
        string[] pages = screen.Split(Ill + "/IllustrationsPagNumText: ");
        Assert.Equal(16, Regex.Matches(pages[0], "HeroNameText").Count);
        Assert.Contains("HeroHeadPanel(Clone)/HeroNameText: 典韦", pages[0]);
        Assert.StartsWith("1/2", pages[1]);
        // Index [15] is the sixteenth head, so page 2, reached by the left wrap, is full as well.
        Assert.Contains("HeroHeadPanel(Clone)[15]/HeroNameText: 左慈", pages[1]);
        Assert.StartsWith("2/2", pages[2]);
        Assert.StartsWith("1/2", pages[3]);
        // Substring(3) skips the leading "1/2". The final show must then print no codex panel,
        // because CloseIll removed it.
        Assert.DoesNotContain("IllustrationsPanel", pages[3].Substring(3));
    }
}
