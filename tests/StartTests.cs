/*
 * Checks a new game's main screen and that the first run writes freesavevaule1006.txt. It then
 * checks that a second run on that save loads with the same stamina and prints no error.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void NewGameShowsTheMainScreenAndASecondStartLoadsTheSave()
    {
        string save = Play.NewSave();
        string screen = Play.Run(save, "show");
        Assert.Contains("Canvas/MainButtonPanel/RmbImage/RmbText: 0", screen);
        Assert.Contains("Canvas/MainButtonPanel/TiLiPanel/jinduImage/tilitext: 10/10", screen);
        Assert.Contains("Canvas/MainButtonPanel/PubAButton/Image/Text: 酒馆1", screen);
        Assert.Contains("Canvas/TalkPanel(Clone)/TalkImage/TalkText: 主公，欢迎来到三国酒馆", screen);
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(save, "freesavevaule1006.txt")));
        string again = Play.Run(save, "show");
        Assert.Contains("Canvas/MainButtonPanel/TiLiPanel/jinduImage/tilitext: 10/10", again);
        Assert.DoesNotContain("error", again);
    }
}
