using UnityEngine;

//class to save and procees in game data
public class SaveState
{
    public int carOwned;
    /// <summary>
    /// New saves start with 99 diamonds; XML stores these public fields.
    /// </summary>
    public int Diamonds = 99;
}
