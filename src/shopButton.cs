/*
 * Opens and closes the shop panel from two UI buttons.
 */
using UnityEngine;

public class shopButton : MonoBehaviour
{
   public GameObject ShopUI;

   public void ShopButton()
   {
       ShopUI.SetActive(true);
   }

   public void CloseShop()
   {
    ShopUI.SetActive(false);
   }

    
}
