using UnityEngine;

//diamond collected
public class coinPicker : MonoBehaviour
{
    public float collectedDiamonds;

    private void OnCollisionEnter(Collision col)
    {
        //checks when car touches diamond object and destroys it
        //calls method to show it on UI
        if (col.gameObject.tag == "cars")
        {
            SaveManager.Instance.state.Diamonds++;
            SaveManager.Instance.Save();
            // Destroy takes effect at the end of the frame, so the sound and counter calls below
            // still run.
            Destroy(gameObject);
            FindObjectOfType<audioManager>().play("collectSound");
            diamondsCollceted();
        }
    }

    void diamondsCollceted()
    {
        FindObjectOfType<diamondCounter>().DiamondCounter();
    }
}
