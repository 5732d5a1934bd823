/*
 * Tests eating and drinking supplies, bounded stats, trade prices and buying weapons, bags and
 * clothes, all through named buttons. Results are read from PlayerData.Player, the static
 * PlayerData.myGun, myBag and myArm records, label texts and the sounds logged by Play. Supply
 * prices are drawn at random, so tests read the drawn price back from its label or check a range
 * instead of a fixed value.
 */
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Splitting on both brackets puts the number at index 1. For example, "Buy(25)" gives ["Buy",
    /// "25", ""] and so 25.
    /// </summary>
    static int Price(Game game, string label)
    {
        return int.Parse(game.Text(label).Split('(', ')')[1]);
    }

    [Fact]
    public void SuppliesChangeTheStatsAsWritten()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        // Stats are set mid-range and one of each supply is given, so every change below can be
        // traced from known values.
        p.lvl = 1;
        p.hp = 50;
        p.hung = 50;
        p.thirst = 50;
        p.rad = 20;
        p.canned = p.meat = p.water = p.med = p.cola = p.beer = 1;
        // Canned food: hunger 50 to 65 (+15), hp 50 to 58 (+8), thirst 50 to 45 (-5).
        game.Press("use0");
        Assert.Equal((65, 58f, 45), (p.hung, p.hp, p.thirst));
        // Meat: hunger +10 to 75, radiation +5 to 25.
        game.Press("use1");
        Assert.Equal((75, 25), (p.hung, p.rad));
        // Water: hp +5 to 63, radiation -5 to 20, thirst +15 to 60.
        game.Press("use2");
        Assert.Equal((63f, 20, 60), (p.hp, p.rad, p.thirst));
        // Medicine: hunger -15 to 60, thirst -10 to 50, hp +27 to 90, radiation -6 to 14.
        game.Press("use3");
        Assert.Equal((60, 50, 90f, 14), (p.hung, p.thirst, p.hp, p.rad));
        // Cola raises max hp from 110 to 112 and adds 5 each to hunger, thirst and radiation.
        game.Press("use4");
        Assert.Equal((112f, 65, 55, 19), (p.maxhp, p.hung, p.thirst, p.rad));
        // Beer adds 10 thirst and a random 15 to 19 experience.
        game.Press("use5");
        Assert.Equal(60, p.thirst);
        Assert.InRange(p.exp, 15, 19);
        Assert.Equal("x0", game.Text("CountTexts5"));
        // Using a supply with none left changes nothing and plays AudioClips6 as the last logged
        // sound.
        game.Press("use0");
        Assert.Equal(0, p.canned);
        Assert.EndsWith("plays AudioClips6\n", Play.output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void StatsAreKeptWithinTheirBoundsEachFrame()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.hung, p.thirst, p.rad, p.hp) = (150, -5, -3, 500);
        // One frame clamps hunger and thirst into 0..100, radiation up to 0, and hp down to max hp
        // (110).
        game.Frame();
        Assert.Equal((100, 0, 0, 110f), (p.hung, p.thirst, p.rad, p.hp));
        (p.hung, p.thirst) = (-5, 150);
        game.Frame();
        Assert.Equal((0, 100), (p.hung, p.thirst));
    }

    [Fact]
    public void BeerCanRaiseTheLevel()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.lvl, p.exp, p.beer, p.hp) = (1, 600, 1, 10);
        game.Press("use5");
        Assert.Equal((2, 0, 9, 110f), (p.lvl, p.exp, p.all, p.hp));
        Assert.Contains("plays LevelUpClip", Play.output.ToString());
        Assert.Equal("Получен новый уровень", game.Text("message"));
    }

    [Fact]
    public void SuppliesAreBoughtAndSoldAtTheDrawnPrice()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        p.cups = 1000;
        int price = Price(game, "buy0");
        Assert.InRange(price, 49, 58);
        game.Press("buyCanned");
        Assert.Equal(1000 - price, p.cups);
        Assert.Equal("x1", game.Text("CountLabels0"));
        game.Press("cellCanned");
        // Selling pays half the drawn price with integer division, for example 53 gives 26. The
        // sell label shows that same half.
        Assert.Equal(1000 - price + price / 2, p.cups);
        Assert.Equal(0, p.canned);
        Assert.Equal(price / 2, Price(game, "cell0"));
    }

    [Fact]
    public void TradeRefusesWithoutCapsOrItemsAndCharismaLowersPrices()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        // With 0 caps the purchase is refused, and with no beer the sale is refused. Each refusal
        // plays FailClip once.
        game.Press("buyMed");
        game.Press("cellBeer");
        Assert.Equal((0, 0, 0), (p.cups, p.med, p.beer));
        Assert.Equal(2, Play.Played("FailClip"));
        p.Charisma = 10;
        // Exploring redraws prices. At Charisma 10, buy0 falls from the 49..58 range to 40..49.
        game.Press("researchWasteland");
        Assert.InRange(Price(game, "buy0"), 40, 49);
        Assert.InRange(Price(game, "buy3"), 150, 209);
        (p.Charisma, p.cups) = (60, 0);
        // At Charisma 60 the cola price bottoms out at 1, which 0 caps still cannot pay.
        game.Press("uploadPrice");
        Assert.Equal(1, Price(game, "buy4"));
        game.Press("buyCola");
        Assert.Equal((0, 0), (p.cups, p.cola));
    }

    [Fact]
    public void WeaponsAndAmmunitionAreBoughtWithATradeIn()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        p.cups = 100;
        // With the starting gun, 25 caps buy 100 rounds.
        game.Press("buyAmmo");
        Assert.Equal((75, 100), (p.cups, p.ammo));
        Assert.Equal("x100", game.Text("ammo"));
        Assert.Equal("Buy(25)", game.Text("ammoPrice"));
        p.cups = 16000;
        // The Cryolator costs exactly 16000. It becomes gun 9 with damage 50, swaps the sprite,
        // and raises the ammo price to 250.
        game.Press("BuyCryolator");
        Assert.Equal((0, 9, 50), (p.cups, PlayerData.myGun.num, PlayerData.myGun.damage));
        Assert.Equal("GunSprites9", game.Object("gunObj").GetComponent<UnityEngine.SpriteRenderer>().sprite.name);
        Assert.Equal("Buy(250)", game.Text("ammoPrice"));
        p.cups = 19000;
        // Buying over the Cryolator leaves 4000 of 19000, a net charge of 15000 with the current
        // gun traded in.
        game.Press("BuySmartRifle");
        Assert.Equal(4000, p.cups);
    }

    [Fact]
    public void WeaponsAreRefusedWhenOwnedOrUnaffordable()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        p.cups = 20000;
        game.Press("BuyDragonFlamethrower");
        p.cups = 20000;
        // The second purchase of an owned gun is refused and keeps the caps. The ammo press below
        // is refused too, because 100 caps no longer cover ammo for this gun. That gives two
        // NoMoneyClip plays.
        game.Press("BuyDragonFlamethrower");
        Assert.Equal(20000, p.cups);
        p.cups = 100;
        game.Press("buyAmmo");
        Assert.Equal((100, 0), (p.cups, p.ammo));
        Assert.Equal(2, Play.Played("NoMoneyClip"));
    }

    [Fact]
    public void BagsAreUpgradesWithATradeIn()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.lvl, p.cups) = (3, 2500);
        // The leather bag needs level 3 and takes exactly 2500, giving 5 slots.
        game.Press("BuyLeatherBag");
        Assert.Equal((0, 5), (p.cups, PlayerData.myBag.slots));
        Assert.Equal("BagSprites1", game.Object("bagObj").GetComponent<UnityEngine.SpriteRenderer>().sprite.name);
        (p.lvl, p.cups) = (4, 3500);
        // The school bag leaves 625 of 3500, a net 2875 after trade-in, and gives 8 slots. The
        // bought tier's price text then reads "not on sale" in Russian, and the next tier's text
        // is empty.
        game.Press("BuySchoolBag");
        Assert.Equal((625, 8), (p.cups, PlayerData.myBag.slots));
        Assert.Equal("Нет в продаже", game.Text("PriceTexts1"));
        Assert.Equal("", game.Text("PriceTexts2"));
    }

    [Fact]
    public void BagsAreRefusedBelowTheLevelOrWhenNoUpgrade()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.lvl, p.cups) = (4, 10000);
        // The military bag is refused at level 4. The leather bag is refused once 8 slots are
        // held, since 5 slots would not be an upgrade.
        game.Press("BuyMilitaryBag");
        PlayerData.myBag.slots = 8;
        game.Press("BuyLeatherBag");
        Assert.Equal(10000, p.cups);
        Assert.Equal(2, Play.Played("NoMoneyClip"));
    }

    [Fact]
    public void ClothesNeedCapsAndLevelAndShowTheirFigure()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.lvl, p.cups) = (2, 800);
        // At level 2, armor 1 is refused even with its full 800 caps. At level 3 it is bought,
        // shows its figure and hides the default one.
        game.Press("buyArm1");
        Assert.Equal((800, 0), (p.cups, PlayerData.myArm.ArmorIndex));
        p.lvl = 3;
        game.Press("buyArm1");
        Assert.Equal((0, 1, 1), (p.cups, PlayerData.myArm.ArmorIndex, PlayerData.myArm.armor));
        Assert.True(game.Shown("ArmObjects1"));
        Assert.False(game.Shown("ArmObjects0"));
    }

    [Fact]
    public void TheChemicalSuitStopsRadiation()
    {
        var game = Play.NewGame();
        var p = PlayerData.Player;
        (p.lvl, p.cups) = (6, 5000);
        game.Press("buyArm3");
        Assert.Equal(3, PlayerData.myArm.ArmorIndex);
        // Each exploration advances one day, with two seconds waited between them, so the day goes
        // from 1 to 11 while radiation stays 0 under the chemical suit.
        for (int day = 0; day < 10; day++)
        {
            game.Press("researchWasteland");
            game.Wait(2);
        }
        Assert.Equal(11, p.day);
        Assert.Equal(0, p.rad);
    }
}
