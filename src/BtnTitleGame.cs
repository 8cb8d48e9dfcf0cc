/*
 * Title-screen button that shows a wall ad through ADNW_Manager. In Start it deactivates itself on
 * every platform whose enum name is not Android.
 */
using UnityEngine;
//--------------------------------------------------------------
public class BtnTitleGame : MonoBehaviour
{
    public ADNW_Manager adnwManaCs;
    //--------------------------------------------------------------
    void Start()
    {
        if (Application.platform.ToString() != "Android")
        {
            this.gameObject.SetActive(false);
        }
    }
    //--------------------------------------------------------------
    public void PushButton()
    {
        adnwManaCs.ADNW_Adfuri_ShowWallAd();
    }
    //--------------------------------------------------------------
}
