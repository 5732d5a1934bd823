/*
 * Covers the opening flow from a fresh state: the intro panels, language choice and character
 * creation. Creation moves stat points within the pool, keeps each stat at 1 or more, and defaults
 * an empty name. Finishing creation saves the "already played" flag and opens the game scene
 * holding research, which later restarts go to directly.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void IntroPanelsStepThenLoadTheMainScene()
    {
        var game = Play.Fresh("Help");
        game.Press("dalee");
        Assert.True(game.Shown("obj1"));
        Assert.False(game.Shown("obj0"));
        game.Press("dalee");
        // The second press leaves the intro and loads the scene whose res label shows the default
        // 1080x1920 resolution.
        Assert.Equal("1080x1920", game.Text("res"));
    }

    [Fact]
    public void LanguageIsSetAndANewPlayerGoesToCharacterCreation()
    {
        var game = Play.Fresh("MainScene");
        game.Press("rus");
        // The texts switch on the next frame, so a frame is run before checking them.
        game.Frame();
        Assert.Equal("rus", PlayerData.lang);
        Assert.Equal("Распредели параметры", game.Text("changePar"));
    }

    [Fact]
    public void APlayerWhoHasStartedGoesToTheGame()
    {
        var game = Play.Restart(Play.NewGame());
        Assert.NotNull(game.Script<research>());
        Assert.Equal(110, PlayerData.Player.hp);
    }

    [Fact]
    public void CharacterCreationMovesPointsAndStartsTheGame()
    {
        var game = Play.Fresh("MainScene");
        game.Press("eng");
        game.Press("plusS");
        // Intelligence is already at its floor of 1, so minusI is refused. The label still names
        // the stat pressed last.
        game.Press("minusI");
        Assert.Equal(2, PlayerData.Player.Strength);
        Assert.Equal(1, PlayerData.Player.Intellect);
        Assert.Equal("Points: 7", game.Text("all"));
        Assert.Equal("Intelligence", game.Text("NameLabel"));
        game.Enter("nameT", "Ann");
        game.Press("StartGame");
        var p = PlayerData.Player;
        Assert.Equal("Ann", p.name);
        // Strength 2 gives the same 120 hp as upgrading it in game.
        Assert.Equal(120, p.hp);
        Assert.Equal(120, p.maxhp);
        Assert.Equal(100, p.hung);
        Assert.Equal(100, p.thirst);
        Assert.Equal("Уже играл", PlayerPrefs.GetString("start"));
        Assert.NotNull(game.Script<research>());
    }

    [Fact]
    public void PointsStayWithinThePoolAndAboveOne()
    {
        var game = Play.Fresh("MainScene");
        game.Press("rus");
        // The eighth press spends the last of the 8 points, so the ninth is refused.
        for (int i = 0; i < 9; i++) game.Press("plusA");
        Assert.Equal(9, PlayerData.Player.Agility);
        Assert.Equal(0, PlayerData.Player.all);
        game.Press("minusC");
        Assert.Equal(1, PlayerData.Player.Charisma);
        Assert.Equal("Харизма", game.Text("NameLabel"));
        Assert.Equal("Очков осталось: 0", game.Text("all"));
        game.Press("StartGame");
        // An empty name field falls back to the default name.
        Assert.Equal("Pocketer", PlayerData.Player.name);
    }
}
