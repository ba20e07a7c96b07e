/*
 * Counts the diamonds picked up in this scene only; Gems starts at zero and is never saved.
 */
using UnityEngine;
using UnityEngine.UI;
//diamond collceted

public class diamondCounter : MonoBehaviour
{
    public Text diamondText;

    int Gems;
    //calculate diamond points
    public void DiamondCounter()
    {
        Gems++;
        diamondText.text = Gems.ToString();
    }
}
