/*
 * checks the menu by driving the game through code: Open relaunches the app and loads the menu,
 * handlers are called directly in place of taps, Frame.Step and Frame.Run advance time, and
 * results are read from labels, active flags, PlayerPrefs and the saved diamonds. A new install
 * starts with 99 diamonds, so every expected balance here is counted from 99. Input keys, the
 * default web proxy and Application's list of opened URLs are shared static state, so tests that
 * touch them either clear them first or put them back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void LogoFadesOutThenInAndOpensTheMenu()
    {
        Scenes.Launch();
        // the alpha is read near its midpoint twice, at 0.48 s and again at 3.48 s after launch,
        // once while fading out and once while fading in; the menu must still be missing at 3.48 s
        // and be present by 4.08 s
        Frame.Run(0.48f);
        Assert.InRange(Find<CanvasGroup>().alpha, 0.45f, 0.55f);
        Frame.Run(3);
        Assert.InRange(Find<CanvasGroup>().alpha, 0.45f, 0.55f);
        Assert.Null(Find<MenuScene>());
        Frame.Run(0.6f);
        Assert.NotNull(Find<MenuScene>());
    }

    [Fact]
    public void MenuFadesFromFullAlpha()
    {
        Open("Menu");
        // one second into the menu's fade from full alpha the value must be near 0.66, between
        // 0.64 and 0.68
        Frame.Run(1);
        Assert.InRange(Find<CanvasGroup>().alpha, 0.64f, 0.68f);
    }

    [Fact]
    public void MenuShowsTheBestDistanceOfEachPlanet()
    {
        string[] planets = { "Earth", "Moon", "Neptune", "Mars", "Venus", "Jupiter" };
        // bests are stored as 10.04, 11.04 and so on up to 15.04, and each label must show them
        // with one decimal, as "d = 10.0m", so the 0.04 is rounded away
        for (int i = 0; i < planets.Length; i++) PlayerPrefs.SetFloat("BestOn" + planets[i], 10.04f + i);
        Open("Menu");
        Assert.Equal(planets.Select((p, i) => $"d = {10 + i}.0m"), planets.Select(p => Label("BestOn" + p).text));
    }

    [Fact]
    public void EarthLoadsThroughTheLoadingBar()
    {
        Open("Menu");
        // level 2 is Earth; the loop records the Loading label once per frame for as long as a
        // MenuScene is found, using Object's false-when-null conversion, so exactly four frames
        // showing 0%, 33%, 66% and 100% must pass before the menu is gone
        Find<loadingBar>().loadLevel(2);
        var shown = new List<string>();
        for (; Find<MenuScene>(); Frame.Step()) shown.Add(Label("Loading").text);
        Assert.Equal(new[] { "0%", "33%", "66%", "100%" }, shown);
        Assert.NotNull(Find<scorePlanetEarth>());
    }

    //each planet opens only when the best on the one before is over its threshold
    [Theory]
    [InlineData(typeof(LoadPlanetMoon), "BestOnEarth", 75.55f, 3, typeof(ScorePlanetMoon))]
    [InlineData(typeof(LoadPlanetNeptune), "BestOnMoon", 99.99f, 4, typeof(ScorePlanetNeptune))]
    [InlineData(typeof(LoadPlanetMars), "BestOnNeptune", 111.11f, 5, typeof(ScorePlanetMars))]
    [InlineData(typeof(LoadPlanetVenus), "BestOnMars", 149.12f, 6, typeof(ScorePlanetVenus))]
    [InlineData(typeof(LoadPlanetJupiter), "BestOnVenus", 185.88f, 7, typeof(ScorePlanetJupiter))]
    public void PlanetUnlocksOnlyAboveItsThreshold(System.Type button, string best, float threshold, int scene, System.Type score)
    {
        // a best exactly at the threshold must stay locked: the help text names the threshold, as
        // "75.55m" for the Moon, the lock image stays shown, and loading the planet leaves the
        // menu in place after 0.2 s
        PlayerPrefs.SetFloat(best, threshold);
        Open("Menu");
        Tap(button, "helpButton");
        Assert.Contains(threshold.ToString("0.00") + "m", Label("Help").text);
        Assert.True(Lock(button).activeSelf);
        Tap(button, "loadLevel", scene);
        Frame.Run(0.2f);
        Assert.NotNull(Find<MenuScene>());

        // one hundredth more unlocks it; Open relaunches the app so the menu reads the new best,
        // and 0.2 s after loading exactly one behaviour of the planet's score type must be active
        PlayerPrefs.SetFloat(best, threshold + 0.01f);
        Open("Menu");
        Assert.False(Lock(button).activeSelf);
        Tap(button, "loadLevel", scene);
        Frame.Run(0.2f);
        Assert.Single(Object.FindObjectsOfType<MonoBehaviour>(), b => b.GetType() == score);
    }

    /// <summary>
    /// these helpers take the first active behaviour whose type is exactly the one given, call a
    /// public handler on it by name, or read its public helpimg field; a renamed member makes the
    /// reflection lookup return null and the call throw
    /// </summary>
    static MonoBehaviour Button(System.Type type) => Object.FindObjectsOfType<MonoBehaviour>().First(b => b.GetType() == type);

    static void Tap(System.Type type, string handler, params object[] args) => type.GetMethod(handler).Invoke(Button(type), args);

    static GameObject Lock(System.Type type) => (GameObject)type.GetField("helpimg").GetValue(Button(type));

    [Fact]
    public void ShopOpensAndCloses()
    {
        Open("Menu");
        // the panel is taken from the button's field, so its active flag can be read whether it is
        // shown or not
        GameObject shop = Find<shopButton>().ShopUI;
        Find<shopButton>().ShopButton();
        Assert.True(shop.activeSelf);
        Find<shopButton>().CloseShop();
        Assert.False(shop.activeSelf);
    }

    //the store stand-in declines every purchase; only a completed one, called here, adds diamonds
    [Theory]
    [InlineData("gems750", 750)]
    [InlineData("gems3750", 3750)]
    [InlineData("gems18750", 18750)]
    [InlineData("gemspack", 23550)]
    [InlineData("unknown", 0)]
    public void GemPackAddsDiamondsOnlyWhenThePurchaseCompletes(string product, int diamonds)
    {
        Open("Menu");
        // the 99 diamonds of a new install must not change when the store is only asked to buy
        Find<IapManager>().Buy750Gems();
        Assert.Equal(99, SaveManager.Instance.state.Diamonds);
        // the purchase is built by hand from a product id alone; every id, even one the manager
        // does not know, must come back Complete, and the saved diamonds must rise by that pack's
        // amount, by 0 for the unknown id
        var done = Find<IapManager>().ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition(product, ProductType.Consumable))));
        Assert.Equal(PurchaseProcessingResult.Complete, done);
        Assert.Equal(99 + diamonds, Saved);
    }

    [Fact]
    public void ChestAdAddsFiftyDiamondsAndCountsDownAMinute()
    {
        Open("Menu");
        // a new install shows the chest as Free; one frame after the click the save holds 149,
        // which is 99 plus 50, the first Button found, taken here to be the chest's, is no longer
        // interactable, and the timer shows two digits and s, such as "59s"
        Assert.Equal("Free", Label("ChestTimer").text);
        Find<freeDiamondVideo>().Chestclick();
        Frame.Step();
        Assert.Equal(149, Saved);
        Assert.False(Find<Button>().IsInteractable());
        Assert.Matches(@"^\d\ds$", Label("ChestTimer").text);
    }

    [Theory]
    [InlineData(30, false)]
    [InlineData(61, true)]
    public void ChestOpensAgainOnlyAfterSixtySeconds(int secondsAgo, bool ready)
    {
        // the last opening is stored as local-time ticks; 30 s ago must leave the chest shut with
        // "30s" or "29s" to go, as a second may tick over during the launch, while 61 s ago must
        // show Free and an interactable button
        PlayerPrefs.SetString("lastDiamondOpen", System.DateTime.Now.AddSeconds(-secondsAgo).Ticks.ToString());
        Open("Menu");
        Assert.Equal(ready, Find<Button>().IsInteractable());
        Assert.Contains(Label("ChestTimer").text, ready ? new[] { "Free" } : new[] { "30s", "29s" });
    }

    [Fact]
    public void ChestWithNoAdTellsOfTheConnectionForTwoSeconds()
    {
        Open("Menu");
        // with Advertisement reset just before the click, the error must show at once, with no
        // frame stepped, and nothing is added to the save; after 2.1 s the error panel must be
        // hidden again
        Advertisement.Reset();
        Find<freeDiamondVideo>().Chestclick();
        Assert.Equal("Connection error", Label("Error").text);
        Assert.True(Find<NetworkCheck>().errorUI.activeSelf);
        Assert.Equal(99, Saved);
        Frame.Run(2.1f);
        Assert.False(Find<NetworkCheck>().errorUI.activeSelf);
    }

    [Fact]
    public void ChestWithNoAdOnAWorkingNetworkSaysTheAdIsMissing()
    {
        //a web page served on this machine, through a proxy setting, stands for the internet
        var web = new TcpListener(IPAddress.Loopback, 0);
        // port 0 lets the system pick a free port, and the proxy setting sends the game's web
        // requests to it; the listener answers a single request, reading headers up to the blank
        // line and replying with a small page that carries a schema.org WebPage tag
        web.Start();
        IWebProxy before = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)web.LocalEndpoint).Port);
        Task.Run(() =>
        {
            using TcpClient client = web.AcceptTcpClient();
            var request = new StreamReader(client.GetStream());
            while (request.ReadLine() != "") { }
            string page = "<html itemscope itemtype=\"http://schema.org/WebPage\">";
            // Content-Length can use the string's length because the page is ASCII, one byte per
            // character
            client.GetStream().Write(System.Text.Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {page.Length}\r\n\r\n{page}"));
        });
        Open("Menu");
        Advertisement.Reset();
        Find<freeDiamondVideo>().Chestclick();
        // the proxy is restored and the listener stopped before the assert, so a failing assert
        // leaves neither behind
        WebRequest.DefaultWebProxy = before;
        web.Stop();
        Assert.Equal("Ad error", Label("Error").text);
    }

    [Fact]
    public void EscapeAsksToQuit()
    {
        Open("Menu");
        // Escape is held for one frame only and cleared at once, since Input.held is static and
        // would otherwise reach later tests
        Input.held.Add(KeyCode.Escape);
        Frame.Step();
        Input.held.Clear();
        Assert.True(Find<exitGame>().QuitUI.activeSelf);
        // No must hide the quit panel again, and Yes must reach Application.quitCalled
        Find<exitGame>().NoButton();
        Assert.False(Find<exitGame>().QuitUI.activeSelf);
        Find<exitGame>().YesButton();
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void SocialPanelOpensClosesAndLinks()
    {
        Open("Menu");
        var social = Find<socialMedia>();
        social.UpArrow();
        Assert.True(social.MediaPanel.activeSelf && social.downArrow.activeSelf && !social.upArrow.activeSelf);
        // earlier opened URLs are cleared so only the four links below are counted; four distinct
        // URLs means no two of these buttons open the same address
        Application.openedURLs.Clear();
        social.openInsta();
        social.openFB();
        social.playMazeEscpae();
        social.playLineRider();
        Assert.Equal(4, Application.openedURLs.Distinct().Count());
        social.DownArrow();
        Assert.True(!social.MediaPanel.activeSelf && !social.downArrow.activeSelf && social.upArrow.activeSelf);
    }
}
