/*
 * Persistent singleton that holds the player's SaveState and writes it to PlayerPrefs as XML under
 * one key. Awake loads it or creates and saves a fresh one. Other scripts change state directly
 * and then call Save. Car ownership is a bit set in carOwned.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour
{
    public SaveState state;
    public static SaveManager Instance { get; set; }

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        Instance = this;
        Load();
    }

    public void Save()
    {
        PlayerPrefs.SetString("save", state.Serialize());
    }

    public void Load()
    {
        if (PlayerPrefs.HasKey("save"))
        {
            state = Helper.Deserialize<SaveState>(PlayerPrefs.GetString("save"));
        }
        else
        {
            state = new SaveState();
            Save();
            Debug.Log("no save file found, creating neew one");
        }
    }

    public bool IsCarOwned(int currentIndex)
    {
        // Each car is one bit: with carOwned = 5 (binary 101), cars 0 and 2 are owned, and index 1
        // gives 5 & 2 = 0, so it is not owned.
        return ((state.carOwned & (1 << currentIndex)) != 0);
    }

    public void Unlockcar(int currentIndex)
    {
        state.carOwned |= (1 << currentIndex);
    }

    public bool BuyCar(int currentIndex, int cost)
    {
        // A purchase succeeds only if the diamonds cover the cost. On failure nothing changes and
        // nothing is saved.
        if (state.Diamonds >= cost)
        {
            state.Diamonds -= cost;
            Unlockcar(currentIndex);
            Save();
            return true;
        }
        return false;
    }

    public void ResetSave()
    {
        // This wipes every PlayerPrefs key, including best distances and the free-chest timestamp,
        // but the in-memory state stays until Load runs again.
        PlayerPrefs.DeleteAll();
    }
}
