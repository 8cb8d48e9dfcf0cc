/*
 * Refills the input with Stc.lastText and restores the three suffix labels and Stc suffix values
 * from Stc.lastGobi. It then moves the clear button to (230, -50) and reruns the word check.
 */
using UnityEngine;
using UnityEngine.UI;
//--------------------------------------------------------------
public class BtnInputRetry : MonoBehaviour
{
    //--パーツ----
    public InputField inputText;
    public RectTransform clearRect;
    public InputFieldManager ifmCs;
    public Text g1t;
    public Text g2t;
    public Text g3t;
    public MyAudio sound105;
    public GoogleAnalytics gaCs;    
    //--------------------------------------------------------------
    public void InputRetry()
    {
        gaCs.csClient("OreNoKocho3D", "Create", "LastText");
        sound105.Play();

        // Each label's text differs from the value stored in Stc for the same choice. If lastGobi
        // matches no branch, the labels and stored values keep their current contents.
        if (Stc.lastGobi == "的"){ g1t.text = "的事"; Stc.gobi1 = "的"; g2t.text = "的事"; Stc.gobi2 = "的"; g3t.text = "話"; Stc.gobi3 = ""; }
        else if (Stc.lastGobi == "的"){ g1t.text = "的事"; Stc.gobi1 = "的"; g2t.text = "的事"; Stc.gobi2 = "的"; g3t.text = "話"; Stc.gobi3 = ""; }
        else if (Stc.lastGobi == "") { g1t.text = "話"; Stc.gobi1 = ""; g2t.text = "的事"; Stc.gobi2 = "的"; g3t.text = "的事"; Stc.gobi3 = "的"; }

        inputText.text = Stc.lastText;
        clearRect.anchoredPosition = new Vector2(230f,-50f);
        // Set before the word check restarts, so the check already sees it.
        InputFieldManager.inputFirstFlag = true;
        ifmCs.fieldWordCheckStart();
    }
    //--------------------------------------------------------------
}
