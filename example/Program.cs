/*
 * Drives the game without the engine: it launches the app, steps frames through Frame, and takes
 * the player's part by calling the scripts' handlers, holding keys for a frame and reporting
 * contacts through Scenes.Collide. Scene objects are looked up by type with Find after each
 * change, because a scene switch removes the last scene's objects. Show prints what is on screen
 * after each step, so the console reads as a transcript of one session that is relaunched twice
 * with its PlayerPrefs kept.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

//plays the engine's part: starts the game and plays it through with a player's taps and keys
public static class Program
{
    /// <summary>
    /// Gives an object of type T, or null when there is none; Unity objects convert to bool, so
    /// Find in a condition asks whether such an object exists.
    /// </summary>
    static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    //what a player sees now; sounds are printed as they play
    static void Show(string step)
    {
        Console.WriteLine($"== {step} ({Time.time:0.00}s)");
        // Only labels that hold text are listed, each under its object's name.
        var texts = UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.text != "").Select(t => $"{t.gameObject.name} \"{t.text}\"");
        Console.WriteLine("   texts: " + string.Join(", ", texts));
        // Panels are recognized by name alone: any object whose name ends in UI, as Scenes names
        // LoadingUI, ShopUI, PauseUI and the rest.
        var panels = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject.name).Where(n => n.EndsWith("UI"));
        Console.WriteLine($"   panels: {string.Join(", ", panels.DefaultIfEmpty("none"))}; saved diamonds: {SaveManager.Instance.state.Diamonds}");
    }

    static void Press(KeyCode key)
    {
        // The key counts as held for exactly one frame, so a script that checks it in Update sees
        // one press and later frames do not see it.
        Input.held.Add(key);
        Frame.Step();
        Input.held.Remove(key);
    }

    //taps a planet button and watches its loading bar until the scene is there
    static void Load(Action tap)
    {
        tap();
        // The label is read once because every planet button shares this one loading Text, so the
        // Earth button's label also shows the Moon's progress. The loop ends on the first step
        // whose scene switch has removed MenuScene; an asynchronous load rises 0.3 a frame to 0.9
        // and switches on the frame after.
        for (Text bar = Find<loadingBar>().loadingText; Find<MenuScene>(); Frame.Step())
        {
            Console.WriteLine($"   loading {bar.text}");
        }
    }

    static void Main()
    {
        Scenes.Launch();
        // Each pass waits half a second, which is 25 steps of 0.02 s.
        while (Find<LogoPreloader>())
        {
            Console.WriteLine($"logo alpha {Find<CanvasGroup>().alpha:0.00} at {Time.time:0.00}s");
            Frame.Run(0.5f);
        }
        Console.WriteLine($"menu loaded at {Time.time:0.00}s");
        Frame.Run(1);
        // timeSinceLevelLoad was zeroed at the scene switch, so this counts only time spent in the
        // menu.
        Console.WriteLine($"menu alpha {Find<CanvasGroup>().alpha:0.00} at {Time.timeSinceLevelLoad:0.0}s in the menu");
        Show("menu");

        // In the order Scenes registers its builders, index 2 is EarthPlanet and 3 is MoonPlanet.
        Find<LoadPlanetMoon>().loadLevel(3);
        Find<LoadPlanetMoon>().helpButton();
        Frame.Step();
        Show("the locked moon: help");

        Find<shopButton>().ShopButton();
        // The store here answers every purchase with a declined payment and never calls
        // ProcessPurchase.
        Find<IapManager>().Buy750Gems();
        Show("shop: a gem pack asked for");
        Find<shopButton>().CloseShop();

        Find<freeDiamondVideo>().Chestclick();
        Frame.Run(1);
        Show("free-diamond chest opened");

        Find<socialMedia>().UpArrow();
        // Application.OpenURL here only prints each link and adds it to openedURLs.
        Find<socialMedia>().openInsta();
        Find<socialMedia>().openFB();
        Find<socialMedia>().playMazeEscpae();
        Find<socialMedia>().playLineRider();
        Show("social panel");
        Find<socialMedia>().DownArrow();

        Load(() => Find<loadingBar>().loadLevel(2));
        Drive();

        Find<playAgain>().PlayAgain();
        Frame.Step();
        Show("play again");
        Find<pauseGame>().gamePaused();
        Frame.Run(1);
        Show("paused by button");
        Find<pauseGame>().gameResume();
        Press(KeyCode.Escape);
        Show("paused by Escape");
        Find<pauseGame>().gameResume();
        // Sends true and then false, as when the app goes to the background and returns;
        // Frame.Call passes the flag only to a handler that takes a parameter.
        Find<pauseGame>().gameObject.SendMessage("OnApplicationPause", true);
        Find<pauseGame>().gameObject.SendMessage("OnApplicationPause", false);
        Show("the app paused and back");
        Find<pauseGame>().gameResume();
        // 80 s is 4000 frames, and no hit can land in them, because contacts happen only through
        // Scenes.Collide.
        Frame.Run(80);
        Show("80 s without a hit");
        Drive();

        Find<playAgain>().carSelectMenu();
        Frame.Run(1);
        ViewCar car = Find<ViewCar>();
        // For a pure turn about the up axis, 90 degrees is the quaternion (0, 0.7071, 0, 0.7071):
        // 2·atan2(0.7071, 0.7071) = π/2, which divided by Deg2Rad gives 90; results fall in (-360,
        // 360].
        Console.WriteLine($"showcase turned {Yaw(car.transform):0.0} deg");
        // Relaunch empties Input.axes, so this value lasts only until the next launch.
        Input.axes["Mouse X"] = 40;
        car.gameObject.SendMessage("OnMouseDrag");
        Console.WriteLine($"dragged: turned {Yaw(car.transform):0.0} deg");
        // The interpolation runs the two calls left to right, so the 1000 offer is made first.
        Console.WriteLine($"buy car 1 for 1000: {SaveManager.Instance.BuyCar(1, 1000)}; for 100: {SaveManager.Instance.BuyCar(1, 100)}");

        //the player closes the app and opens it again
        ToMenu();
        // After the relaunch only PlayerPrefs remain, so these values come from what was saved.
        Show($"menu again; car 1 owned: {SaveManager.Instance.IsCarOwned(1)}; moon lock shown: {Find<LoadPlanetMoon>().helpimg.activeSelf}");
        Press(KeyCode.Escape);
        Show("quit dialog");
        Find<exitGame>().NoButton();
        Load(() => Find<LoadPlanetMoon>().loadLevel(3));
        Frame.Run(2);
        Show("on the moon");

        ToMenu();
        Press(KeyCode.Escape);
        // Application.Quit only records and prints the call, so Main goes on to show the final
        // state.
        Find<exitGame>().YesButton();
        Show("quit: yes");
    }

    static void ToMenu()
    {
        // Launch starts again at the logo; the loop that follows steps frames until MenuScene
        // exists, which waits out the logo scene.
        Scenes.Launch();
        while (!Find<MenuScene>()) Frame.Step();
    }

    //a run: steer, collect the diamonds, land meteors and take hits until the game is over
    static void Drive()
    {
        Frame.Run(1);
        Show("on the planet");
        var car = Find<PlayerMovementScript>();
        // Each press is held for half a second, once through OnPress and OnRelease and once
        // through the pointer handlers.
        car.OnPress();
        Frame.Run(0.5f);
        car.OnRelease();
        car.OnPointerDown();
        Frame.Run(0.5f);
        car.OnPointerUp();
        // Only diamonds present now are touched; ones spawned later stay on the planet.
        foreach (coinPicker diamond in UnityEngine.Object.FindObjectsOfType<coinPicker>())
        {
            Scenes.Collide(car.gameObject, diamond.gameObject);
        }
        Frame.Step();
        Show("diamonds collected");
        GameObject planet = Find<PlanetScript>().gameObject;
        // Repeats until Find no longer finds the car's car1Destroyed component; each pass lands
        // one meteor on the planet and sends another into the car.
        while (Find<car1Destroyed>())
        {
            Frame.Run(1);
            // [^1] takes the last meteor found; with none spawned the array is empty and indexing
            // it throws.
            Scenes.Collide(UnityEngine.Object.FindObjectsOfType<meteorCol>()[^1].gameObject, planet);
            Frame.Run(1);
            Scenes.Collide(UnityEngine.Object.FindObjectsOfType<meteorCol>()[^1].gameObject, car.gameObject);
            Frame.Step();
            Show("a meteor landed, another hit the car");
        }
        Frame.Run(2);
        // Relaunch does not reset shownCount, so it counts every Advertisement.Show since the
        // process started.
        Show($"game over; ads shown: {Advertisement.shownCount}");
    }

    //the turn about the up axis, in degrees
    public static float Yaw(Transform t) => 2 * MathF.Atan2(t.rotation.y, t.rotation.w) / Mathf.Deg2Rad;
}
