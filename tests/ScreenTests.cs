/*
 * Drives the game's screen through the Play/Game test driver. Each test starts a game, presses
 * named buttons and checks which objects are shown, label texts, image alpha, audio volumes and
 * canvas scaling. Statics such as PlayerData.lang and Screen.currentResolution are changed partway
 * through a test. Later presses, or a Play.Restart, then read them, so the order of steps inside a
 * test matters.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    /// <summary>
    /// Reads only the alpha channel of the Image on the named object, which is how the tests tell a
    /// dimmed tab button from a full one.
    /// </summary>
    static float Alpha(Game game, string name)
    {
        return game.Object(name).GetComponent<Image>().color.a;
    }

    [Fact]
    public void ATabShowsItsPanelAlone()
    {
        var game = Play.NewGame();
        // ShopObjects1 is forced visible and a message is posted first, so the asserts below show
        // that opening a tab hides both.
        game.Object("ShopObjects1").SetActive(true);
        game.Script<messager>().mf("hello");
        game.Press("open3");
        Assert.Equal("Trade", game.Text("TitleText"));
        // Of obj0 to obj7, only obj3 (the pressed tab's index) may be shown.
        for (int i = 0; i < 8; i++) Assert.Equal(i == 3, game.Shown("obj" + i));
        Assert.Equal(0.2745098f, Alpha(game, "ButtonObjects2"));
        Assert.Equal(1f, Alpha(game, "ButtonObjects1"));
        Assert.False(game.Shown("main"));
        Assert.True(game.Shown("trader"));
        Assert.False(game.Shown("ShopObjects1"));
        Assert.False(game.Shown("MessagePanel"));
        // The language is switched without a restart, so the next tab press already builds its
        // title in Russian.
        PlayerData.lang = "rus";
        game.Press("open4");
        Assert.Equal("Карта", game.Text("TitleText"));
        Assert.True(game.Shown("main"));
        Assert.False(game.Shown("trader"));
        // Opening another tab returns ButtonObjects2 to full alpha.
        Assert.Equal(1f, Alpha(game, "ButtonObjects2"));
    }

    [Fact]
    public void StatusScreenShowsTheStatsAndTakesALevelPoint()
    {
        var game = Play.NewGame();
        // A new character starts with 110 of 110 hp and a carried weight of 2 out of a limit of 8.
        Assert.Equal("HP: 110/110", game.Text("UpperLabels0"));
        Assert.Equal("WGHT: 2/8", game.Text("UpperLabels5"));
        Assert.Equal("Gun:\nПомповый дробовик(Damage:5;Weight:2)", game.Text("myGun"));
        Assert.True(game.Shown("StatPanels0"));
        // One Strength point gives +10 max hp (110 to 120) and +1 weight limit (8 to 9), and it
        // spends one pool point (8 to 7). The hp slider's maxValue follows the new max hp.
        game.Press("UpgradeStrength");
        var p = PlayerData.Player;
        Assert.Equal((2, 120f, 7), (p.Strength, p.maxhp, p.all));
        Assert.Equal("WGHT: 2/9", game.Text("UpperLabels5"));
        Assert.Equal(120, game.Object("HpSlider").GetComponent<Slider>().maxValue);
    }

    [Fact]
    public void LevelPointsRunOutInEitherLanguage()
    {
        var game = Play.NewGame("rus");
        // The pool starts at 8, so eight Agility presses take Agility from 1 to 9 and empty it.
        // The Intelligence and Charisma presses after that are refused, and both stats stay at 1.
        for (int i = 0; i < 8; i++) game.Press("UpgradeAgility");
        game.Press("UpgradeIntelligence");
        game.Press("UpgradeCharisma");
        var p = PlayerData.Player;
        Assert.Equal((9, 1, 1, 0), (p.Agility, p.Intellect, p.Charisma, p.all));
        // With no points left, StatPanels3 is hidden.
        Assert.False(game.Shown("StatPanels3"));
        Assert.Equal("ЗД: 110/110", game.Text("UpperLabels0"));
        Assert.Equal("9", game.Text("PlayerPanelLabels4"));
    }

    [Fact]
    public void TheRadioSilencesTheMusic()
    {
        var game = Play.NewGame();
        var music = game.Object("music").GetComponent<AudioSource>();
        Assert.Equal(0.7f, music.volume);
        // Turning the radio on sets the radio source to volume 1 and mutes the music. Turning it
        // off puts the music back at its starting 0.7.
        game.Press("onRadio");
        Assert.Equal("ON", game.Text("StatusText"));
        Assert.True(game.Shown("wave"));
        Assert.Equal(1, game.Object("RadioSource").GetComponent<AudioSource>().volume);
        Assert.Equal(0, music.volume);
        game.Press("offRadio");
        Assert.Equal("OFF", game.Text("StatusText"));
        Assert.Equal(0.7f, music.volume);
    }

    [Fact]
    public void EnglishRelabelsTheScreenAndRussianKeepsIt()
    {
        var game = Play.NewGame();
        Assert.Equal("PIP-BOY", game.Text("txt0"));
        Assert.Equal("You died. Start again?", game.Text("DeathMessageText"));
        Assert.Equal("How do you like Pocket Fallout", game.Text("QuestionText"));
        Assert.Equal("[Makes you more experienced]", game.Text("TradeFoodDescriptions5"));
        Assert.Equal("[Transportable weight: 15]", game.Text("bagT3"));
        // In a Russian game these labels are not rewritten, so they keep their empty scene text.
        game = Play.NewGame("rus");
        Assert.Equal("", game.Text("txt0"));
        Assert.Equal("", game.Text("gunT0"));
    }

    [Fact]
    public void TheAdsLabelFollowsTheSavedFlag()
    {
        var game = Play.NewGame();
        Assert.Equal("Yes", PlayerPrefs.GetString("haveAds"));
        Assert.Equal("Отключить рекламу", game.Text("ads"));
        // Only the static flag is changed, so offAds.Start is pressed again to refresh the label
        // from it.
        PlayerData.haveAds = "No";
        game.Press("offAds.Start");
        Assert.Equal("Реклама отключена", game.Text("ads"));
    }

    [Fact]
    public void TheCommunityPageOpens()
    {
        var game = Play.NewGame();
        game.Press("OpenVkPage");
        // Opening a page is recorded in Play.output rather than launched.
        Assert.Contains("opens https://vk.com/examplestudio", Play.output.ToString());
    }

    [Fact]
    public void TallScreensMatchTheCanvasWidth()
    {
        var game = Play.NewGame();
        Assert.Equal(1, game.Script<CanvasScaler>().matchWidthOrHeight);
        // A 1440x2960 screen (height/width about 2.06) and a 1080x2160 screen (exactly 2.0) both
        // switch the scaler to match width (0). The value is only read when the scene starts,
        // which is why each case needs a restart.
        Screen.currentResolution = new Resolution { width = 1440, height = 2960 };
        game = Play.Restart(game);
        Assert.Equal(0, game.Script<CanvasScaler>().matchWidthOrHeight);
        Screen.currentResolution = new Resolution { width = 1080, height = 2160 };
        game = Play.Restart(game);
        Assert.Equal(0, game.Script<CanvasScaler>().matchWidthOrHeight);
    }

    [Fact]
    public void SoundsPlayAndTheMessageShowsAndHides()
    {
        var game = Play.NewGame();
        game.Press("PlayCink");
        game.Press("knock");
        game.Press("PlayLevelUpSound");
        // The three sounds must be logged in press order. Carriage returns are stripped so the
        // check also passes with Windows line endings.
        Assert.Contains("plays CinkClip\nplays KnockClip\nplays LevelUpClip", Play.output.ToString().Replace("\r", ""));
        game.Script<messager>().mf("hello");
        Assert.True(game.Shown("MessagePanel"));
        Assert.Equal("hello", game.Text("message"));
        game.Press("offMessage");
        Assert.False(game.Shown("MessagePanel"));
    }
}
