/*
 * Clear button for the text input: logs an analytics event, plays a sound, empties the field,
 * parks this button at (230, 100) and reruns the input manager's word check.
 */
using UnityEngine;
using UnityEngine.UI;
//--------------------------------------------------------------
public class BtnInputClear : MonoBehaviour
{
    public InputField inputText;
    RectTransform clearRect;
    public InputFieldManager ifmCs;
    public MyAudio sound108;
    public GoogleAnalytics gaCs;
    //--------------------------------------------------------------
    void Start()
    {
        // Must run before InputClear, which moves the button through this cached rect.
        clearRect = gameObject.GetComponent<RectTransform>();
    }
    //-------------------------------------
    public void InputClear()
    {
        gaCs.csClient("OreNoKocho3D", "Create", "ClearText");
        sound108.Play();
        inputText.text = "";
        clearRect.anchoredPosition = new Vector2(230f, 100f);
        ifmCs.fieldWordCheckStart();
    }
    //--------------------------------------------------------------
}
