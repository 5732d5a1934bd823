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
        Assert.Equal("1080x1920", game.Text("res"));
    }
}
