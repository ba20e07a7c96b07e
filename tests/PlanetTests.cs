using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class PlanetTests : GameTest
{
    /// <summary>
    /// Find gives null once the car is destroyed, so this throws after a game over
    /// </summary>
    static GameObject Car => Find<car1Destroyed>().gameObject;

    /// <summary>
    /// only active objects are found, as FindObjectsOfType skips the rest
    /// </summary>
    static GameObject[] Spawned(string prefab) => Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(o => o.name == prefab + "(Clone)").ToArray();

    /// <summary>
    /// First throws when no sound has that name
    /// </summary>
    static bool Playing(string sound) => Find<audioManager>().sounds.First(s => s.name == sound).source.isPlaying;

    [Fact]
    public void CarDrivesForwardSteersAndIsPulledUprightByThePlanet()
    {
        Open("EarthPlanet");
        Transform car = Car.transform;
        // tilts the car about 30 degrees around x, as 0.259 and 0.966 are the sine and cosine of
        // 15 degrees; one step later its up must lie within about 8 degrees of the direction from
        // the origin to the car, and its velocity must point toward the origin
        car.rotation = new Quaternion { x = 0.259f, w = 0.966f };
        Frame.Step();
        Assert.True(Vector3Dot(car.up, car.position.normalized) > 0.99f);
        Assert.True(Vector3Dot(Car.GetComponent<Rigidbody>().velocity, car.position) < 0);
        Vector3 before = car.position;
        Frame.Step();
        // each step must carry the car more than 0.06 along its own forward axis, local z
        Assert.True(Vector3Dot(car.position - before, car.TransformDirection(new Vector3(0, 0, 1))) > 0.06f);
        // a press, one frame, a release and a pointer-down must leave rotation.y above 0; 0.04 s
        // later its sign must have flipped, and the planet's rotation.y must be negative too
        Find<PlayerMovementScript>().OnPress();
        Frame.Step();
        Find<PlayerMovementScript>().OnRelease();
        Find<PlayerMovementScript>().OnPointerDown();
        Assert.True(car.rotation.y > 0);
        Frame.Run(0.04f);
        Assert.True(car.rotation.y < 0);
        Assert.True(Find<PlanetScript>().transform.rotation.y < 0);
    }

    static float Vector3Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

    [Fact]
    public void MeteorsSpawnEachSecondLandAndBreakOnTheCar()
    {
        Open("EarthPlanet");
        // 2.5 s must hold three meteors, one a second, and the first found must sit about 12 from
        // the origin
        Frame.Run(2.5f);
        GameObject[] meteors = Spawned("Meteor");
        Assert.Equal(3, meteors.Length);
        Assert.InRange(meteors[0].transform.position.magnitude, 11.9f, 12.1f);
        // a meteor that lands on the planet must have put out its fire and smoke 2.1 s later; one
        // that hits the car must be destroyed within a frame, shown by the false-when-destroyed
        // conversion, while the landed one remains
        Scenes.Collide(meteors[0], Find<PlanetScript>().gameObject);
        Frame.Run(2.1f);
        meteorCol landed = meteors[0].GetComponent<meteorCol>();
        Assert.False(landed.fire.activeSelf || landed.smoke.activeSelf);
        Scenes.Collide(meteors[1], Car);
        Frame.Step();
        Assert.False(meteors[1]);
        Assert.True(meteors[0]);
    }

    [Fact]
    public void MeteorHitCostsALifeAndBurnsFiveSeconds()
    {
        Open("EarthPlanet");
        // 0.1 s is enough for the first meteor to exist; one hit brings the Lives label to 2 and
        // plays the collide sound, and the car's fire must still burn at 4.9 s and be out by 5.1 s
        Frame.Run(0.1f);
        Scenes.Collide(Spawned("Meteor")[0], Car);
        Frame.Step();
        Assert.Equal("2", Label("Lives").text);
        Assert.True(Playing("collide"));
        GameObject fire = Find<car1Destroyed>().fireParticle;
        Frame.Run(4.9f);
        Assert.True(fire.activeSelf);
        Frame.Run(0.2f);
        Assert.False(fire.activeSelf);
    }

    [Fact]
    public void LastLifeEndsTheGame()
    {
        Open("EarthPlanet");
        Frame.Run(1);
        // the ad count is taken just before the game ends, so the check below sees exactly one new
        // ad; a second after the end the car is gone, the distance still reads 1.0m, the theme is
        // stopped and the play-again panel is active
        int ads = Advertisement.shownCount;
        GameOver();
        Frame.Run(1);
        Assert.Null(Find<car1Destroyed>());
        Assert.True(Find<playAgain>().gameObject.activeSelf);
        Assert.Equal("1.0m", Label("Distance").text);
        Assert.False(Playing("mainTheme"));
        Assert.Equal(ads + 1, Advertisement.shownCount);
    }

    [Fact]
    public void DiamondIsCountedSavedAndHeard()
    {
        Open("EarthPlanet");
        // exactly one diamond must exist, between 5.5 and 5.7 from the origin; touching it removes
        // it, counts 1 and saves 100, the 99 of a new install plus one
        GameObject diamond = Spawned("Diamond").Single();
        Assert.InRange(diamond.transform.position.magnitude, 5.5f, 5.7f);
        Scenes.Collide(Car, diamond);
        Frame.Step();
        Assert.False(diamond);
        Assert.Equal("1", Label("Diamonds").text);
        Assert.Equal(100, Saved);
        Assert.True(Playing("collectSound"));
    }

    //each planet counts a metre a second and keeps the best, never lowering it
    [Theory]
    [InlineData("EarthPlanet", "BestOnEarth")]
    [InlineData("MoonPlanet", "BestOnMoon")]
    [InlineData("NeptunePlanet", "BestOnNeptune")]
    [InlineData("MarsPlanet", "BestOnMars")]
    [InlineData("VenusPlanet", "BestOnVenus")]
    [InlineData("JupiterPlanet", "BestOnJupiter")]
    public void DistanceCountsAndTheBestIsKept(string planet, string best)
    {
        Open(planet);
        // after 2 s the label reads 2.0m and the stored best is about 2; a best of 50 written from
        // outside must still be 50 a second later, when the run is only at 3
        Frame.Run(2);
        Assert.Equal("2.0m", Label("Distance").text);
        Assert.InRange(PlayerPrefs.GetFloat(best), 2, 2.1f);
        PlayerPrefs.SetFloat(best, 50);
        Frame.Run(1);
        Assert.Equal(50, PlayerPrefs.GetFloat(best));
    }

    [Fact]
    public void PauseHaltsTheRunUntilResumed()
    {
        Open("EarthPlanet");
        GameObject pause = Find<pauseGame>().pauseUI;
        // a second spent paused must leave the distance at 0.0m with the theme stopped; after
        // resuming, one second brings 1.0m and the theme back
        Find<pauseGame>().gamePaused();
        Frame.Run(1);
        Assert.True(pause.activeSelf);
        Assert.Equal("0.0m", Label("Distance").text);
        Assert.False(Playing("mainTheme"));
        Find<pauseGame>().gameResume();
        Frame.Run(1);
        Assert.Equal("1.0m", Label("Distance").text);
        Assert.True(Playing("mainTheme"));
        // a one-frame Escape must set the time scale to 0; after a resume, OnApplicationPause with
        // false, sent by SendMessage, must show the pause panel and stop time again
        Input.held.Add(KeyCode.Escape);
        Frame.Step();
        Input.held.Clear();
        Assert.Equal(0, Time.timeScale);
        Find<pauseGame>().gameResume();
        //coming back to the app leaves it paused too
        Find<pauseGame>().gameObject.SendMessage("OnApplicationPause", false);
        Assert.True(pause.activeSelf && Time.timeScale == 0);
    }

    static void GameOver()
    {
        // with one life left a single meteor hit is the last; the first meteor found is dropped on
        // the car and one frame lets the hit take effect
        Find<car1Destroyed>().lives = 1;
        Scenes.Collide(Spawned("Meteor")[0], Car);
        Frame.Step();
    }

    [Fact]
    public void PlayAgainRestartsAndCarSelectOpens()
    {
        Open("EarthPlanet");
        Frame.Run(1);
        GameOver();
        // after play again the distance counts from zero, reaching 1.0m in one second; the car
        // select handler then needs one frame to bring up the showcase with ViewCar
        Find<playAgain>().PlayAgain();
        Frame.Run(1);
        Assert.Equal("1.0m", Label("Distance").text);
        GameOver();
        Find<playAgain>().carSelectMenu();
        Frame.Step();
        Assert.NotNull(Find<ViewCar>());
    }

    [Fact]
    public void ShowcaseSpinsAndTurnsWhenDragged()
    {
        Open("carSelect");
        Transform car = Find<ViewCar>().transform;
        // after one second spinning alone the yaw reads about -5; a drag with the Mouse X axis at
        // 1 must move it between about 0.2 and 0.6 further negative
        Frame.Run(1);
        Assert.InRange(Program.Yaw(car), -5.2f, -4.8f);
        Input.axes["Mouse X"] = 1;
        car.gameObject.SendMessage("OnMouseDrag");
        Assert.InRange(Program.Yaw(car), -5.6f, -5.2f);
    }

    [Fact]
    public void SoundsPlayAndStopByName()
    {
        Open("EarthPlanet");
        // the first sound is the main theme, which must already be playing and looping once the
        // scene opens; the collide sound stays silent until it is played by name
        AudioSource theme = Find<audioManager>().sounds[0].source;
        Assert.True(theme.isPlaying && theme.loop);
        Find<audioManager>().stop("mainTheme");
        Assert.False(theme.isPlaying);
        Assert.False(Playing("collide"));
        Find<audioManager>().play("collide");
        Assert.True(Playing("collide"));
    }
}
