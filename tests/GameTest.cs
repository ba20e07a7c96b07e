using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

//the engine's state is one for the whole run, so tests take turns
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//each test starts on a new install: no saved progress, the app launched afresh
public abstract class GameTest
{
    protected GameTest() => PlayerPrefs.DeleteAll();

    protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    protected static Text Label(string name) => Object.FindObjectsOfType<Text>().First(t => t.gameObject.name == name);

    protected static int Saved => Helper.Deserialize<SaveState>(PlayerPrefs.GetString("save")).Diamonds;

    //launches the app and goes through the menu to the scene
    protected static void Open(string scene)
    {
        Scenes.Launch();
        foreach (string next in new[] { "Menu", scene }.Distinct())
        {
            SceneManager.LoadScene(next);
            Frame.Step();
        }
    }
}
