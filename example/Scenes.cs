/*
 * Builds each of the game's scenes from its scripts and wires their fields as the editor would,
 * then registers each builder with SceneManager under its scene name. Builders run inside
 * SceneManager.Advance while Frame.loading is raised, which holds back Awake until every field is
 * set. During that same build, Frame.Asset turns the meteor and the diamond into templates. Launch
 * and Collide are the host's other two entry points: a fresh app start and a physics contact.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//builds the game's scenes in build order from its scripts, wired as the engine's inspector would
public static class Scenes
{
    /// <summary>
    /// Runs on first use of Scenes, before Launch's body, so every builder is registered before
    /// LoadScene looks up Logo by name. Registration order fixes the indices LoadSceneAsync uses:
    /// Logo 0, Menu 1, EarthPlanet 2, MoonPlanet 3, NeptunePlanet 4, MarsPlanet 5, VenusPlanet 6,
    /// JupiterPlanet 7, carSelect 8.
    /// </summary>
    static Scenes()
    {
        //the connection check asks through this machine, where nothing answers, as with no network
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
        SceneManager.Register("Logo", Logo);
        SceneManager.Register("Menu", Menu);
        // Every planet scene is the same Planet build; only the callback differs, adding that
        // planet's score script to the canvas with its own Distance label.
        SceneManager.Register("EarthPlanet", () => Planet(canvas => canvas.AddComponent<scorePlanetEarth>().scoreInEarth = Label("Distance", canvas)));
        SceneManager.Register("MoonPlanet", () => Planet(canvas => canvas.AddComponent<ScorePlanetMoon>().scoreInMoon = Label("Distance", canvas)));
        SceneManager.Register("NeptunePlanet", () => Planet(canvas => canvas.AddComponent<ScorePlanetNeptune>().scoreInNeptune = Label("Distance", canvas)));
        SceneManager.Register("MarsPlanet", () => Planet(canvas => canvas.AddComponent<ScorePlanetMars>().scoreInMars = Label("Distance", canvas)));
        SceneManager.Register("VenusPlanet", () => Planet(canvas => canvas.AddComponent<ScorePlanetVenus>().scoreInVenus = Label("Distance", canvas)));
        SceneManager.Register("JupiterPlanet", () => Planet(canvas => canvas.AddComponent<ScorePlanetJupiter>().scoreInJupiter = Label("Distance", canvas)));
        SceneManager.Register("carSelect", CarSelect);
    }

    //the app starts at its first scene
    public static void Launch()
    {
        // Relaunch removes every object and zeroes the clocks, and LoadScene only marks Logo as
        // next. With no asynchronous load pending, the Step performs the switch at once, so Logo's
        // objects exist when Launch returns.
        Frame.Relaunch();
        SceneManager.LoadScene("Logo");
        Frame.Step();
    }

    //the engine's physics would find this contact: both objects are told
    public static void Collide(GameObject a, GameObject b)
    {
        // SendMessage calls OnCollisionEnter on each component of the object that has it and skips
        // the rest; both sides are told, as a real contact reports to both.
        a.SendMessage("OnCollisionEnter", new Collision(b));
        b.SendMessage("OnCollisionEnter", new Collision(a));
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        // Scripts compare tags, so the tag is set at creation. A null parent leaves a root object,
        // and a scene switch removes roots that are not kept, taking their children with them.
        var obj = new GameObject(name) { tag = tag };
        obj.transform.SetParent(parent?.transform);
        // An object made inactive here stops any coroutines on it, and GetComponentInChildren
        // called on it returns nothing.
        obj.SetActive(active);
        return obj;
    }

    /// <summary>
    /// Each label sits on its own child object, so Program.Show prints it under that object's name.
    /// </summary>
    static Text Label(string name, GameObject parent) => Obj(name, parent).AddComponent<Text>();

    static void Logo()
    {
        // This is the only CanvasGroup in the Logo scene, so Program's Find reads the logo's
        // alpha.
        Obj("Logo").AddComponent<CanvasGroup>();
        Obj("Preloader").AddComponent<LogoPreloader>();
        Obj("SaveManager").AddComponent<SaveManager>();
    }

    static void Menu()
    {
        var canvas = Obj("Canvas");
        // In the menu too, the canvas holds the only CanvasGroup.
        canvas.AddComponent<CanvasGroup>();
        canvas.AddComponent<MenuScene>();
        canvas.AddComponent<IapManager>();
        canvas.AddComponent<HighScoreOnEarth>().bestOnEarth = Label("BestOnEarth", canvas);
        canvas.AddComponent<HighScoreOnMoon>().bestOnMoon = Label("BestOnMoon", canvas);
        canvas.AddComponent<HighScoreOnNeptune>().bestOnNeptune = Label("BestOnNeptune", canvas);
        canvas.AddComponent<HighScoreOnMars>().bestOnMars = Label("BestOnMars", canvas);
        canvas.AddComponent<HighScoreOnVenus>().bestOnVenus = Label("BestOnVenus", canvas);
        canvas.AddComponent<HighScoreOnJupiter>().bestOnJupiter = Label("BestOnJupiter", canvas);

        //the planet buttons share the loading bar and the help panel
        var loading = Obj("LoadingUI", canvas, false);
        // This one panel, slider and percent label serve all six planet buttons.
        var bar = Obj("Bar", loading).AddComponent<Slider>();
        var percent = Label("Loading", loading);
        var helpBG = Obj("HelpUI", canvas, false);
        var help = Label("Help", helpBG);
        // Earth's button gets no lock or help fields; the other five also get the shared help
        // panel, a disabled Animator from Locked and a lock object as a child of the button.
        var earth = Obj("Earth", canvas).AddComponent<loadingBar>();
        earth.lodingUI = loading; earth.slider = bar; earth.loadingText = percent;
        var moon = Obj("Moon", canvas).AddComponent<LoadPlanetMoon>();
        moon.lodingUI = loading; moon.slider = bar; moon.loadingText = percent; moon.HelpText = help; moon.helpBG = helpBG; moon.moonButton = Locked(moon); moon.helpimg = Obj("MoonLock", moon.gameObject);
        var neptune = Obj("Neptune", canvas).AddComponent<LoadPlanetNeptune>();
        neptune.lodingUI = loading; neptune.slider = bar; neptune.loadingText = percent; neptune.HelpText = help; neptune.helpBG = helpBG; neptune.neptune = Locked(neptune); neptune.helpimg = Obj("NeptuneLock", neptune.gameObject);
        var mars = Obj("Mars", canvas).AddComponent<LoadPlanetMars>();
        mars.lodingUI = loading; mars.slider = bar; mars.loadingText = percent; mars.HelpText = help; mars.helpBG = helpBG; mars.mars = Locked(mars); mars.helpimg = Obj("MarsLock", mars.gameObject);
        var venus = Obj("Venus", canvas).AddComponent<LoadPlanetVenus>();
        venus.lodingUI = loading; venus.slider = bar; venus.loadingText = percent; venus.HelpText = help; venus.helpBG = helpBG; venus.venus = Locked(venus); venus.helpimg = Obj("VenusLock", venus.gameObject);
        var jupiter = Obj("Jupiter", canvas).AddComponent<LoadPlanetJupiter>();
        jupiter.lodingUI = loading; jupiter.slider = bar; jupiter.loadingText = percent; jupiter.HelpText = help; jupiter.helpBG = helpBG; jupiter.jupiter = Locked(jupiter); jupiter.helpimg = Obj("JupiterLock", jupiter.gameObject);

        canvas.AddComponent<shopButton>().ShopUI = Obj("ShopUI", canvas, false);
        // Button, the ChestTimer label and freeDiamondVideo share one object, so
        // GetComponent<Button>() from the script finds the button.
        var chest = Obj("Chest", canvas);
        chest.AddComponent<Button>();
        Label("ChestTimer", chest);
        chest.AddComponent<freeDiamondVideo>();
        var network = canvas.AddComponent<NetworkCheck>();
        network.errorUI = Obj("ErrorUI", canvas, false);
        network.ErrorText = Label("Error", network.errorUI);
        network.Errorinfo = Label("ErrorInfo", network.errorUI);
        canvas.AddComponent<exitGame>().QuitUI = Obj("QuitUI", canvas, false);
        var social = canvas.AddComponent<socialMedia>();
        social.MediaPanel = Obj("MediaUI", canvas, false);
        social.upArrow = Obj("UpArrow", canvas);
        // The up arrow starts shown and the down arrow hidden, matching MediaUI starting inactive.
        social.downArrow = Obj("DownArrow", canvas, false);
    }

    //a locked planet's button does not animate
    static Animator Locked(Component button)
    {
        // The Animator goes on the button's own object and starts disabled.
        var animator = button.gameObject.AddComponent<Animator>();
        animator.enabled = false;
        return animator;
    }

    static void Planet(Action<GameObject> distance)
    {
        // Every planet scene tags its planet Earth, whichever planet it is.
        var planet = Obj("Planet", tag: "Earth");
        planet.transform.localScale = new Vector3(10, 10, 10);
        planet.AddComponent<planetMove>();
        var canvas = Obj("Canvas");
        distance(canvas);
        canvas.AddComponent<diamondCounter>().diamondText = Label("Diamonds", canvas);
        var pause = Obj("PauseUI", canvas, false);
        canvas.AddComponent<pauseGame>().pauseUI = pause;
        var gameOver = Obj("GameOverUI", canvas, false);
        gameOver.AddComponent<playAgain>();

        var car = Obj("Car", tag: "cars");
        car.transform.position = new Vector3(0, 5.5f, 0);
        car.AddComponent<Rigidbody>();
        // The attractor is the PlanetScript added here, the same component Program finds to get
        // the planet object.
        car.AddComponent<PlayerGravityBody>().attractorPlanet = planet.AddComponent<PlanetScript>();
        car.AddComponent<PlayerMovementScript>();
        var crash = car.AddComponent<car1Destroyed>();
        // lives starts at 3 and is written to the canvas's Lives label.
        crash.car1 = car; crash.gameOverUI = gameOver; crash.fireParticle = Obj("CarFire", car, false); crash.lives = 3; crash.health = Label("Lives", canvas);

        var meteor = Obj("Meteor", tag: "meteor");
        meteor.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        var fall = meteor.AddComponent<meteorCol>();
        fall.fire = Obj("Fire", meteor); fall.smoke = Obj("Smoke", meteor); fall.meteor = meteor;
        var diamond = Obj("Diamond", tag: "diamond");
        diamond.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        diamond.AddComponent<coinPicker>();
        var enemies = Obj("Meteors").AddComponent<spawnEnemies>();
        // Frame.Asset takes the meteor and its Fire and Smoke children out of Frame.objects and
        // off the Awake list, so the template never runs and only spawned copies act. It must be
        // called during the build, before AwakePending runs at its end.
        enemies.character = Frame.Asset(meteor); enemies.planet = planet;
        var gems = Obj("Diamonds").AddComponent<DiamondSpawner>();
        // The spawner gets the same PauseUI object as pauseGame.
        gems.Diamond = Frame.Asset(diamond); gems.planet = planet; gems.time = 2; gems.pauseUI = pause;

        // sounds is set after AddComponent, which works because Awake is held until the scene
        // build returns; audioManager's Awake then makes one AudioSource per entry. play and stop
        // look entries up by exact name, so these names must match the ones the scripts pass.
        Obj("Audio").AddComponent<audioManager>().sounds = new[] { Sound("mainTheme", true), Sound("collide", false), Sound("collectSound", false) };
        Obj("Ads").AddComponent<adManager>();
    }

    //a sound entry with a blank placeholder clip
    static sound Sound(string name, bool loop) =>
        new sound { name = name, clip = new AudioClip { name = name }, volume = 1, pitch = 1, loop = loop };

    static void CarSelect()
    {
        // carSelect holds only the showcase, whose transform Program turns by dragging.
        Obj("Showcase").AddComponent<ViewCar>();
    }
}
