/*
 * Toggles a two-option picker: FlagCheck alternates between opening and closing, playing a
 * different sound each way, and onFlag records which state it is in. Opening fills the three
 * labels from Stc.gobi1 to gobi3, blocks touches briefly through the NoTouch object and has the
 * two GobiSelectMove options slide out. Closing clears the extra labels and slides the options
 * back. ntsCs is notified on both transitions.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gobi : MonoBehaviour {

    public GameObject stObj1;
    RectTransform stRect1;

    public GameObject stObj2;
    RectTransform stRect2;

    GobiSelectMove mvin1;
    GobiSelectMove mvin2;

    public Text tt1;
    public Text tt2;
    public Text tt3;

    public NoTouchSelect ntsCs;

    public GameObject NoTouchSelect;
    public GameObject NoTouch;

    bool onFlag;

    public MyAudio sound105;
    public MyAudio sound108;

    void Start()
    {
        stRect1 = stObj1.GetComponent<RectTransform>();
        stRect2 = stObj2.GetComponent<RectTransform>();
        mvin1 = stObj1.GetComponent<GobiSelectMove>();
        mvin2 = stObj2.GetComponent<GobiSelectMove>();


        // Every label shows the stored value followed by 話, so an empty Stc.gobi1 shows only 話.
        tt1.text = Stc.gobi1 + "話";
    }

    //=================================================


    void NoTouchIn()
    {
        NoTouch.SetActive(true);
    }
    void NoTouchOut()
    {
        NoTouch.SetActive(false);
    }

    //=================================================


    public void FlagCheck()
    {
        if (!onFlag)
        {
            sound105.Play();
            GobiSelectStart();
        }
        else
        {
            sound108.Play();
            GobiSelectEnd();
        }
    }

    void GobiSelectStart()
    {
        onFlag = true;
        tt1.text = Stc.gobi1 + "話";


        tt2.text = Stc.gobi2 + "話";
        tt3.text = Stc.gobi3 + "話";

        NoTouchIn();
        // The NoTouch overlay stays on for 0.2 s, which outlasts the 0.1 s option tweens.
        Invoke("NoTouchOut",0.2f);

        // Both options start stacked at the first slot, and MoveIn then spreads them to y -122 and
        // y -227.
        stRect1.anchoredPosition = new Vector2(186, -122);
        stRect2.anchoredPosition = new Vector2(186, -122);

        stRect1.localScale = new Vector3(1,0,1);
        stRect2.localScale = new Vector3(1, 0, 1);

        mvin1.MoveIn(186, -122);
        mvin2.MoveIn(186, -227);

        ntsCs.NoTouchSelectStart();
    }

    public void GobiSelectEnd()
    {
        onFlag = false;
        // Refreshed here because PushSelect changes Stc.gobi1 just before calling this method.
        tt1.text = Stc.gobi1 + "話";
        tt2.text = string.Empty;
        tt3.text = string.Empty;
        mvin1.MoveOut();
        mvin2.MoveOut();

        NoTouchIn();
        Invoke("NoTouchOut", 0.2f);

        ntsCs.NoTouchSelectEnd();
    }

}
