/*
 * Drives the menu and shop through Launch and Run: each test starts at the Intro scene, clicks
 * buttons named by script and method, advances frames, then checks cloned objects counted by name,
 * text components, DataCollector fields and the save file. A click's visible effects often appear
 * only after a frame, so most clicks are followed by a frames command before asserting. Rich is a
 * save holding 8000 coins and a best speed of 25.5, for tests that need money or a stored best.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
    /// <summary>
    /// 8000 coins pay for the 7000 turkey skin once and leave 1000, too little for a second
    /// purchase.
    /// </summary>
    private const string Rich = "{\"actualicoins\":8000,\"highestspeed\":25.5}";

    [Fact]
    public void LaunchShowsTheMenuWithTheSavedBestSpeed()
    {
        Launch(Rich);
        Assert.Equal(1, Count("Menu(Clone)"));
        // The stored 25.5 is expected with two decimals and the ly/h suffix.
        Assert.Equal("25.50ly/h", TextOf("TopSpeed"));
    }

    [Fact]
    public void PlayShowsLoadingOnceThenLoadsTheRun()
    {
        Launch();
        // A second click on Play must not add a second Loading screen, and one frame is enough for
        // the first to appear.
        Run("click menuscrippt.gogame", "click menuscrippt.gogame", "frames 1");
        Assert.Equal(1, Count("Loading(Clone)"));
        Run("frames 10");
        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);
        // Relaunching checks that the Menu.letsgo button also starts the run, here within one
        // frame.
        Launch();
        Run("click Menu.letsgo", "frames 1");
        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ShopReplacesTheMenuAndShowsTheSavedCoins()
    {
        Launch();
        // The file is written after launch, so 8000 can only show if the coins are read from the
        // file when the shop opens.
        File.WriteAllText(SaveFile, Rich);
        Run("click menuscrippt.goshop", "frames 2");
        Assert.Equal(0, Count("Menu(Clone)"));
        Assert.Equal(1, Count("Shop(Clone)"));
        Assert.Equal("8000", TextOf("Coins"));
    }

    [Fact]
    public void ShopPagesTurnAndLeavingClosesPromptsAndSaves()
    {
        Launch();
        Run("click menuscrippt.goshop", "frames 1", "click ShopScript.askturkeyskin", "click ShopScript.page2", "frames 1");
        // Counts are in the order Shop, Shop2, AskTurkey: turning to page two closes page one and
        // the open prompt.
        Assert.Equal(new[] { 0, 1, 0 }, new[] { Count("Shop(Clone)"), Count("Shop2(Clone)"), Count("AskTurkey(Clone)") });
        Run("click ShopScript.back1", "click ShopScript.askturkeyskin", "frames 1");
        Assert.Equal(new[] { 1, 0, 1 }, new[] { Count("Shop(Clone)"), Count("Shop2(Clone)"), Count("AskTurkey(Clone)") });
        // Opening another item's prompt with askdestroyer is expected to close the turkey prompt.
        Run("click ShopScript.askdestroyer", "frames 1");
        Assert.Equal(0, Count("AskTurkey(Clone)"));
        // Leaving with the AskHeart prompt open removes the shop and the prompt, brings the menu
        // back, and writes a save although none existed at launch.
        Run("click ShopScript.askheartskin", "click ShopScript.gobacckk", "frames 1");
        Assert.Equal(new[] { 1, 0, 0 }, new[] { Count("Menu(Clone)"), Count("Shop(Clone)"), Count("AskHeart(Clone)") });
        Assert.True(File.Exists(SaveFile));
    }

    [Fact]
    public void BuyingTakesThePriceOwnsRecoloursAndSaves()
    {
        Launch(Rich);
        Run("click menuscrippt.goshop", "frames 1", "click ShopScript.askturkeyskin", "click ShopScript.buyturkeyskin", "frames 2");
        // 8000 minus the 7000 price leaves 1000.
        Assert.Equal(1000, Data.actualicoins);
        Assert.True(Data.boughtturkeyskin);
        Assert.Equal("1000", TextOf("Coins"));
        // An owned skin's button turns this green; both sides go through Color32, so 0–255
        // channels are compared instead of floats.
        Assert.Equal(new Color32(0, 255, 46, 255).ToString(), ((Color32)GameObject.Find("TurkeySkin").GetComponent<Button>().colors.normalColor).ToString());
        Assert.Equal(0, Count("AskTurkey(Clone)"));
        Assert.Contains("\"actualicoins\":1000", File.ReadAllText(SaveFile));
        // With 1000 left, buying the 7000 skin again opens NotEnough.
        Run("click ShopScript.buyturkeyskin", "frames 1");
        Assert.Equal(1, Count("NotEnough(Clone)"));
        Run("click ShopScript.closenotenoughscreeen", "frames 1");
        Assert.Equal(0, Count("NotEnough(Clone)"));
    }

    [Theory]
    [InlineData("buyturkeyskin", "boughtturkeyskin", 7000, "Shop")]
    [InlineData("buygreenskin", "boughtgreenskin", 10000, "Shop")]
    [InlineData("buyorangeskin", "boughtorangeskin", 10000, "Shop")]
    [InlineData("buyblueskin", "boughtblueskin", 10000, "Shop")]
    [InlineData("buyturkiesskin", "boughtturkiesskin", 50000, "Shop2")]
    [InlineData("buyheartskin", "boughtheartskin", 70000, "Shop2")]
    [InlineData("buypinkskin", "boughtpinkskin", 90000, "Shop2")]
    [InlineData("buyunicornskin", "boughtunicornskin", 5000000, "Shop2")]
    public void EachSkinCostsItsPriceAndNoLess(string buy, string owned, int price, string page)
    {
        Launch();
        // Page-one skins pass an empty string where the page turn would go.
        Run("click menuscrippt.goshop", page == "Shop2" ? "click ShopScript.page2" : "", "frames 1");
        var field = typeof(DataCollector).GetField(owned);
        // One coin short, e.g. 6999 for the turkey skin, must open NotEnough and change neither
        // the coins nor the owned flag.
        Data.actualicoins = price - 1;
        Run("click ShopScript." + buy, "frames 1");
        Assert.Equal(1, Count("NotEnough(Clone)"));
        Assert.Equal(price - 1, Data.actualicoins);
        Assert.False((bool)field.GetValue(Data));
        Data.actualicoins = price;
        // With exactly the price the purchase goes through and leaves 0; no frames run, so coins
        // and flag change during the click itself.
        Run("click ShopScript." + buy);
        Assert.Equal(0, Data.actualicoins);
        Assert.True((bool)field.GetValue(Data));
    }

    [Fact]
    public void TheSelectedSkinIsSavedOnLeavingAndRunsNext()
    {
        // The save already owns green and has a selected key spelled as it stands here.
        Launch("{\"boughtgreenskin\":true,\"selectedturkeysin\":true}");
        // For an owned skin the ask click selects it instead of leaving the AskGreen prompt open.
        Run("click menuscrippt.goshop", "frames 1", "click ShopScript.askgreeenskin", "frames 1");
        Assert.Equal(0, Count("AskGreen(Clone)"));
        Run("click ShopScript.gobacckk");
        Assert.Contains("\"selectedgreenskin\":true", File.ReadAllText(SaveFile));
        Run("click menuscrippt.gogame", "frames 10");
        // The next run spawns the saved selection as the Skin-tagged player.
        Assert.Equal("GreenSkin(Clone)", GameObject.FindWithTag("Skin").name);
    }

    [Theory]
    [InlineData("selectdefault", "selecteddefaultskin")]
    [InlineData("askturkeyskin", "selectedturkeyskin")]
    [InlineData("askgreeenskin", "selectedgreenskin")]
    [InlineData("askoraaangeskin", "selectedorangeskin")]
    [InlineData("askblueskin", "selectedblueskin")]
    [InlineData("askturkieskin", "selectedturkiesskin")]
    [InlineData("askheartskin", "selectedheartskin")]
    [InlineData("askpinkskin", "selectedpinkskin")]
    [InlineData("askunicornskin", "selectedunicornskin")]
    public void SelectingLeavesExactlyThatSkinSelected(string select, string selected)
    {
        Launch();
        Run("click menuscrippt.goshop", "frames 1");
        // Every bool field, owned and selected alike, is set true first, so the click itself must
        // clear the other selections.
        var flags = typeof(DataCollector).GetFields().Where(f => f.FieldType == typeof(bool)).ToArray();
        foreach (var field in flags)
        {
            field.SetValue(Data, true);
        }
        Run("click ShopScript." + select);
        foreach (var field in flags)
        {
            // Non-selected fields keep true; of the selected ones only the chosen stays true, e.g.
            // selectdefault leaves selecteddefaultskin alone set.
            Assert.Equal(!field.Name.StartsWith("selected") || field.Name == selected, field.GetValue(Data));
        }
    }

    [Fact]
    public void QuitEndsTheGameFromTheMenuAndTheRun()
    {
        Launch();
        // ShopScript.close is clicked from the menu without opening the shop.
        Run("click ShopScript.close");
        Assert.True(Engine.QuitCalled);
        Launch();
        // During a run, the HUD's daswars button quits as well.
        Run("click Menu.letsgo", "frames 2", "click HUDButton.daswars");
        Assert.True(Engine.QuitCalled);
    }
}
