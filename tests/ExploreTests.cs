/*
 * Drives the game as a player would: each test starts from Play.NewGame, which gives a fresh prefs
 * file and a new character one frame into the game scene. Each Press runs one frame after its
 * handler. The tests then read the PlayerData statics, the text and visibility of named objects,
 * and Play.output.
 */
using UnityEngine;
using Xunit;

public class ExploreTests
{
    [Fact]
    public void ExploringLivesADay()
    {
        var game = Play.NewGame();
        // From day 1, one trip spends a day and, by these asserts, also reaches level 1 with 110
        // hp and plays the level-up clip.
        game.Press("researchWasteland");
        var p = PlayerData.Player;
        Assert.Equal(2, p.day);
        Assert.Equal(1, p.lvl);
        Assert.Equal(110, p.hp);
        Assert.InRange(p.cups, 9, 200);
        Assert.InRange(p.hung, 96, 98);
        Assert.Contains("plays LevelUpClip", Play.output.ToString());
        Assert.StartsWith("[Day 1]  I reached the 1 level!", game.Text("LogText1"));
        Assert.StartsWith("[Day 1]  ", game.Text("LatestLogText"));
        // During the cooldown timer_text holds a number; Wait(2) runs 100 frames of 0.02 seconds,
        // after which it reads Ready.
        Assert.True(float.Parse(game.Text("timer_text")) > 0);
        game.Wait(2);
        Assert.Equal("Ready", game.Text("timer_text"));

        // With Location 4 and 100 ammo, the trip spends 7 to 9 ammo, and hp loses 4 to 7 plus the
        // radiation held before it.
        p.Location = 4;
        p.ammo = 100;
        int rad = p.rad;
        game.Press("researchWasteland");
        Assert.Equal(3, p.day);
        Assert.InRange(p.exp, 15, 18);
        Assert.InRange(p.hp, 110 - 3 - 4 - rad, 110 - 4 - rad);
        Assert.InRange(p.rad, rad, rad + 1);
        Assert.InRange(p.ammo, 91, 93);

        // With hp back at 110 and hunger at 1, both hp bounds sit 3 lower than before.
        game.Wait(2);
        (p.hp, p.hung, rad) = (110, 1, p.rad);
        game.Press("researchWasteland");
        Assert.InRange(p.hp, 110 - 3 - 4 - rad - 3, 110 - 4 - rad - 3);
    }

    [Fact]
    public void DuringTheCooldownATapLivesNoDay()
    {
        var game = Play.NewGame();
        game.Press("researchWasteland");
        // This press falls inside the cooldown, so the day stays 2.
        game.Press("researchWasteland");
        Assert.Equal(2, PlayerData.Player.day);
        game.Press("open2");
        Assert.Equal("Touch here", game.Text("timer_text"));
    }

    [Fact]
    public void AFullBackpackOnlyLogsAWarning()
    {
        var game = Play.NewGame();
        PlayerData.Player.water = 20;
        // The frame lets Update see 20 water before the trip, which then leaves the day at 1 and
        // only logs the warning.
        game.Frame();
        game.Press("researchWasteland");
        Assert.Equal(1, PlayerData.Player.day);
        Assert.Equal("Too heavy. The backpack is full.", game.Text("LatestLogText"));
    }

    [Fact]
    public void DeathEndsTheJournalAndResetsThePlayer()
    {
        var game = Play.NewGame();
        PlayerData.Player.lvl = 1;
        PlayerData.Player.hp = 1;
        PlayerData.Player.rad = 20;
        // Level 1, 1 hp and 20 radiation make this trip fatal: diePanel replaces hero, the journal
        // empties, the day goes back to 1 and iSave reads empty.
        game.Press("researchWasteland");
        Assert.True(game.Shown("diePanel"));
        Assert.False(game.Shown("hero"));
        Assert.Equal("", game.Text("LatestLogText"));
        Assert.Equal("", game.Text("LogText1"));
        Assert.Equal(0, PlayerData.Player.hp);
        Assert.Equal(1, PlayerData.Player.day);
        Assert.Equal("", PlayerPrefs.GetString("iSave"));
    }

    [Fact]
    public void TheAdCounterResetsOnlyWithAdsOn()
    {
        var game = Play.NewGame("rus");
        PlayerData.Player.AdsWatched = 35;
        // With ads on, 35 watched resets the counter to 0, yet Advertisement.Show is not reached.
        game.Press("researchWasteland");
        Assert.Equal(0, PlayerData.Player.AdsWatched);
        Assert.Contains("Реклама", Play.output.ToString());
        Assert.DoesNotContain("an ad would play", Play.output.ToString());

        game.Wait(2);
        // With ads off the counter just rises from 35 to 36.
        PlayerData.haveAds = "No";
        PlayerData.Player.AdsWatched = 35;
        game.Press("researchWasteland");
        Assert.Equal(36, PlayerData.Player.AdsWatched);
    }

    [Fact]
    public void JournalShiftsDownAndComesBackAfterARestart()
    {
        var game = Play.NewGame();
        // Each entry pushes older ones down a line: entry 6 is latest, entry 5 in LogText1 and
        // entry 2 in LogText4.
        for (int i = 1; i <= 6; i++) game.Script<research>().AddLogEntry("entry " + i);
        Assert.Equal("[Day 1]  entry 6", game.Text("LatestLogText"));
        Assert.Equal("[Day 1]  entry 5", game.Text("LogText1"));
        Assert.Equal("[Day 1]  entry 2", game.Text("LogText4"));
        // Restart saves the prefs on quit and rereads the same file, so the older lines come back
        // while the latest line starts with Help:.
        game = Play.Restart(game);
        Assert.StartsWith("Help:", game.Text("LatestLogText"));
        Assert.Equal("[Day 1]  entry 5", game.Text("LogText1"));
        Assert.Equal("[Day 1]  entry 2", game.Text("LogText4"));
    }

    [Fact]
    public void JournalLineFollowsHealthWeightAndLanguage()
    {
        var game = Play.NewGame("rus");
        var log = game.Script<research>();
        PlayerData.Player.hp = 20;
        // hp 20 adds a health remark in the game's language, hp 0 adds none, and Weight 20 also
        // drops the day prefix.
        log.AddLogEntry("a");
        Assert.Equal("[День 1]  a У меня плохое самочувствие.", game.Text("LatestLogText"));
        PlayerData.Player.hp = 0;
        log.AddLogEntry("b");
        Assert.Equal("[День 1]  b", game.Text("LatestLogText"));
        PlayerData.Player.Weight = 20;
        log.AddLogEntry("c");
        Assert.Equal("c", game.Text("LatestLogText"));
        PlayerData.lang = "eng";
        PlayerData.Player.Weight = 0;
        PlayerData.Player.hp = 25;
        log.AddLogEntry("d");
        Assert.Equal("[Day 1]  d I have a bad feeling.", game.Text("LatestLogText"));
    }

    [Fact]
    public void RatingPromptFollowsTheMarkAndCloses()
    {
        var game = Play.NewGame();
        PlayerData.timerRate = 2.6f;
        game.Press("researchWasteland");
        Assert.True(game.Shown("rateObj"));
        Assert.False(game.Shown("main"));
        // mark2 sets the label to Bad, leaving star1 at full alpha and star2 dimmed to 70/255.
        game.Press("mark2");
        Assert.Equal("Bad", game.Text("RatingLabel"));
        Assert.Equal(1f, game.Object("star1").GetComponent<UnityEngine.UI.Image>().color.a);
        Assert.Equal(70f / 255f, game.Object("star2").GetComponent<UnityEngine.UI.Image>().color.a);
        // A low mark logs a line, opens no page, closes the prompt and sends timerRate below 0.
        game.Press("rate");
        Assert.StartsWith("[Day 2]  Спасибо за ваш отзыв", game.Text("LatestLogText"));
        Assert.DoesNotContain("opens", Play.output.ToString());
        Assert.False(game.Shown("rateObj"));
        Assert.True(game.Shown("main"));
        Assert.True(PlayerData.timerRate < 0);
    }

    [Fact]
    public void AHighMarkOpensTheStorePage()
    {
        var game = Play.NewGame("rus");
        game.Press("mark4");
        Assert.Equal("Хорошо", game.Text("RatingLabel"));
        game.Press("rate");
        Assert.Contains("opens https://play.google.com/store/apps/details?id=", Play.output.ToString());
    }

    [Fact]
    public void DeathShowsThePanelAndRestartCreatesACharacter()
    {
        var game = Play.NewGame();
        PlayerData.myGun.name = "Криолятор";
        // The frame lets the scripts see the changed gun name; dying then restores the starting
        // gun and empties gunSave.
        game.Frame();
        game.Press("dieF");
        Assert.True(game.Shown("diePanel"));
        Assert.False(game.Shown("hero"));
        Assert.Equal("Помповый дробовик", PlayerData.myGun.name);
        Assert.Equal("", PlayerPrefs.GetString("gunSave"));
        game.Press("restart");
        Assert.NotNull(game.Script<starter>());
    }

    [Fact]
    public void ADeadSaveDiesAtTheStart()
    {
        var game = Play.NewGame();
        game.Press("dieF");
        // The save made at death brings diePanel back as soon as the game restarts.
        game = Play.Restart(game);
        Assert.True(game.Shown("diePanel"));
        game.Frame();
        Assert.NotNull(game.Script<starter>());
    }
}
