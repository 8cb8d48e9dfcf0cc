/*
 * Review button on the result screen. GoToReview logs the tap and opens the store review page for
 * the current platform. MoveIn shows the button and slides it in from the left, and Close hides
 * it.
 */
using UnityEngine;
//--------------------------------------------------------------
public class BtnResultReview : MonoBehaviour
{
    RectTransform thisRect;
    public RectTransform cvRect;
    float scw;
    float sch;
    public MyAudio sound105;    
    public GoogleAnalytics gaCs;    
    //--------------------------------------------------------------
    void Start ()
    {
        thisRect = this.GetComponent<RectTransform>();
    }
    //--------------------------------------------------------------
    public void GoToReview()
    {
        gaCs.csClient("OreNoKocho3D", "Result", "Review");
        sound105.Play();
        // The Windows editor only logs. Android opens the Android URL, and every other platform,
        // the macOS editor included, falls through to the iOS URL.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            Debug.Log("Unity评价页面");
        }
        else if (Application.platform == RuntimePlatform.Android) 
        {
            Application.OpenURL(Stc.url_Review_Android); 
        }
        else { Application.OpenURL(Stc.url_Review_iOS); }
    }
    //--------------------------------------------------------------
    public void MoveIn()
    {
        ReviewActive(true);
        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;
        float vx = scw * thisRect.anchorMax.x - scw * 0.5f; //左上Anchor中の位置
        float vy = sch * thisRect.anchorMax.y - sch * 0.5f; //左上Anchor中の位置
        // Starts 250 left of the anchor point and slides 300 right in 0.2 s, entering from the
        // opposite side to the mirror and back buttons.
        thisRect.localPosition = new Vector3(vx - 250f, vy - 54f, 0f);

        iTween.MoveTo(this.gameObject, iTween.Hash("x", vx + 50f, "y", vy - 54f, "islocal", true,
                                                   "time", 0.2f, "easetype", iTween.EaseType.linear));
    }
    //--------------------------------------------------------------
    public void Close()
    {
        // Only deactivates the button; the next MoveIn reactivates it before positioning.
        ReviewActive(false);
    }
    //--------------------------------------------------------------
    public void ReviewActive(bool bl)
    {
        this.gameObject.SetActive(bl); return;
    }
    //--------------------------------------------------------------
}
