/*
 * Tests travel between locations, faction events and reputations, the timed faction reward, and
 * saving. Reputations and the reward timer live on PlayerData.Player. The time away and the game
 * save are written to PlayerPrefs by frames, so a test runs a frame before Play.Restart to see
 * them loaded again. Random costs and reputation steps are checked with ranges or counts instead
 * of fixed values.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests
{
    [Fact]
    public void TravelAsksThenMovesAtItsCost()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        p.lvl = 2;
        // Choosing a location only opens a yes/no prompt. The move happens when changeLocation is
        // confirmed.
        game.Press("change1");
        Assert.True(game.Shown("yesno"));
        Assert.Equal("Move to Shopping center?", game.Text("yesnoText"));
        game.Press("changeLocation");
        Assert.Equal(1, p.Location);
        Assert.False(game.Shown("yesno"));
        Assert.Equal("Shopping center", game.Text("locationText1"));
        Assert.True(game.Shown("LocationObjects1"));
        Assert.False(game.Shown("LocationObjects0"));
        // The current location's English map marker is dimmed to 120/255 alpha while the old one
        // is back at full alpha.
        Assert.Equal(120 / 255f, game.Object("objectsENG1").GetComponent<Image>().color.a);
        Assert.Equal(1f, game.Object("objectsENG0").GetComponent<Image>().color.a);
        // Hunger and thirst start at 100, so the trip cost a random 45..70 hunger and 40..70
        // thirst.
        Assert.InRange(p.hung, 30, 55);
        Assert.InRange(p.thirst, 30, 60);
    }

    [Fact]
    public void TravelIsRefusedBelowTheLevelToTheSamePlaceOrHungry()
    {
        var game = Play.NewGame("rus");
        var p = PlayerData.Player;
        Assert.True(game.Shown("mapRUS"));
        p.lvl = 2;
        // Location 2 is refused at level 2, and location 0 is refused because the player is
        // already there. Neither opens the prompt, but both count toward the three NoMoneyClip
        // plays.
        game.Press("change2");
        game.Press("change0");
        Assert.False(game.Shown("yesno"));
        game.Press("change1");
        Assert.Equal("Переместиться в Торговый центр?", game.Text("yesnoText"));
        // At thirst 99 the confirmed move is refused and makes the third NoMoneyClip. At 100 it
        // goes through.
        p.thirst = 99;
        game.Press("changeLocation");
        Assert.Equal(0, p.Location);
        Assert.Equal(3, Play.Played("NoMoneyClip"));
        p.thirst = 100;
        game.Press("changeLocation");
        Assert.Equal("Торговый центр", game.Text("locationText1"));
    }

    static int[] Reputations()
    {
        // The order is ncr, bos, rey, for the count-based asserts below.
        return new[] { PlayerData.Player.ncr, PlayerData.Player.bos, PlayerData.Player.rey };
    }

    [Fact]
    public void ApprovingRaisesOneFactionAndLowersTheOthers()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.ncr, p.bos, p.rey) = (50, 50, 50);
        game.Press("fractionEvent");
        Assert.True(game.Shown("fractionPanel"));
        Assert.False(game.Shown("main"));
        Assert.EndsWith("Do you approve this?", game.Text("desc"));
        game.Press("Yes");
        // Approving raises one faction by 1..3 and lowers each of the other two by 1..3.
        Assert.Single(Reputations(), r => r > 50 && r <= 53);
        Assert.Equal(2, Reputations().Count(r => r < 50 && r >= 47));
        Assert.False(game.Shown("fractionPanel"));
        Assert.True(game.Shown("main"));
    }

    [Fact]
    public void RefusingLowersThatFactionAlone()
    {
        var game = Play.NewGame("rus");
        var p = PlayerData.Player;
        (p.ncr, p.bos, p.rey) = (50, 50, 50);
        Assert.Equal("Да", game.Text("fraction.YesText"));
        game.Press("fractionEvent");
        Assert.Contains("Одобрить", game.Text("desc"));
        game.Press("No");
        // Refusing lowers a single faction by 1 or 2 and leaves the other two at 50.
        Assert.Single(Reputations(), r => r == 48 || r == 49);
        Assert.Equal(2, Reputations().Count(r => r == 50));
    }

    [Fact]
    public void ExploringBringsAFactionEventNowAndThen()
    {
        var game = Play.NewGame();
        // The event is random, so exploring repeats up to 1000 times and stops as soon as the
        // panel appears.
        for (int i = 0; i < 1000 && !game.Shown("fractionPanel"); i++) game.Press("researchWasteland");
        Assert.True(game.Shown("fractionPanel"));
    }

    [Fact]
    public void FactionScreenKeepsReputationsCountsDownAndRewards()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.ncr, p.bos, p.rey) = (150, -5, 20);
        p.Timer = 545.5f;
        // The frame clamps reputations into 0..100 and names NCR as the leader. It shows 545.5 s
        // as 9:05, dropping the fraction.
        game.Frame();
        Assert.Equal((100, 0), (p.ncr, p.bos));
        Assert.Equal(100, game.Object("ncrSlider2").GetComponent<Slider>().value);
        Assert.Equal("Моя фракция: НКР", game.Text("myFractionT"));
        Assert.True(game.Shown("objFraction0"));
        Assert.Equal("Осталось до награды: 9:05", game.Text("timerT"));
        p.Timer = 0.01f;
        // A frame uses up the last 0.01 s and shows the reward button.
        game.Frame();
        Assert.True(game.Shown("fractionController.button"));
        p.cups = 0;
        game.Press("getReward");
        // NCR at 100 pays 200 caps, 400 ammo and 2 water, hides the button, and restarts the
        // countdown near 600 s.
        Assert.Equal((200, 400, 2), (p.cups, p.ammo, p.water));
        Assert.False(game.Shown("fractionController.button"));
        Assert.InRange(p.Timer, 599, 600);
    }

    [Fact]
    public void TheRewardFollowsTheLeadingFactionAndItsTier()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.ncr, p.bos, p.rey) = (10, 50, 20);
        game.Press("getReward");
        Assert.Equal((50, 3, 0), (p.cups, p.cola, p.canned));
        Assert.True(game.Shown("objFraction1"));
        (p.ncr, p.bos, p.rey, p.cups) = (0, 0, 29, 0);
        game.Press("getReward");
        Assert.Equal((300, 0), (p.cups, p.beer));
        (p.rey, p.cups) = (80, 0);
        game.Press("getReward");
        Assert.Equal((500, 4), (p.cups, p.beer));
        (p.ncr, p.bos, p.rey, p.cups) = (40, 40, 40, 0);
        game.Press("getReward");
        Assert.Equal((200, 2, 0), (p.cups, p.water, p.ammo));
    }

    static void AwayFrom(DateTime then)
    {
        // The date is stored as a culture-formatted string, which the game and this test parse
        // back with Convert.ToDateTime.
        PlayerPrefs.SetString("dateSave", JsonUtility.ToJson(new dateSaver.dateSave { data = then + "" }));
    }

    [Fact]
    public void TimeAwayShortensTheRewardCountdown()
    {
        var game = Play.NewGame();
        Assert.DoesNotContain("Exception", Play.output.ToString());
        PlayerData.Player.Timer = 600;
        // The frame saves the 600 s timer. The date is written after it, so the frame's own date
        // save does not overwrite the five minutes.
        game.Frame();
        AwayFrom(DateTime.Now.AddMinutes(-5));
        game = Play.Restart(game);
        Assert.InRange(PlayerData.Player.Timer, 298, 301);
    }

    [Fact]
    public void TimeAwayIsSavedEachFrameAndCountsWholeDays()
    {
        var game = Play.NewGame();
        dateSaver.dateSave.newDate = DateTime.Now.AddHours(-3);
        // Each frame writes the current time, so the three-hours-ago value is replaced by now.
        game.Frame();
        var saved = Convert.ToDateTime(JsonUtility.FromJson<dateSaver.dateSave>(PlayerPrefs.GetString("dateSave")).data);
        Assert.InRange((DateTime.Now - saved).TotalSeconds, 0, 5);
        // One day and four minutes away empties the timer. Counting only the minutes would have
        // left about 360 s.
        AwayFrom(DateTime.Now.AddDays(-1).AddMinutes(-4));
        game = Play.Restart(game);
        Assert.Equal(0, PlayerData.Player.Timer);
    }

    [Fact]
    public void TheGameIsSavedAndLoadedAfterARestart()
    {
        var game = Play.NewGame();
        PlayerData.Player.cups = 16123;
        game.Press("BuyCryolator");
        PlayerData.myBag.slots = 8;
        PlayerData.myArm.ArmorIndex = 2;
        PlayerData.timerRate = 7;
        PlayerData.haveAds = "No";
        game.Frame();
        game = Play.Restart(game);
        // 16123 minus the 16000 Cryolator leaves 123. All the changes are saved by the frame and
        // loaded by the restart.
        Assert.Equal(123, PlayerData.Player.cups);
        Assert.Equal("Криолятор", PlayerData.myGun.name);
        Assert.Equal(8, PlayerData.myBag.slots);
        Assert.True(game.Shown("ArmObjects2"));
        Assert.Equal(7, PlayerData.timerRate);
        Assert.Equal("No", PlayerData.haveAds);
    }

    [Fact]
    public void ADeadPlayerIsNotSaved()
    {
        var game = Play.NewGame();
        PlayerData.Player.cups = 999;
        PlayerData.Player.hp = 0;
        game.Frame();
        // A frame with hp 0 does not write the player to the iSave entry.
        Assert.DoesNotContain("\"cups\":999", PlayerPrefs.GetString("iSave"));
    }
}
