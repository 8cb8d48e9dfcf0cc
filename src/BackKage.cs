/*
 * Moves and stretches this object when other code writes a command number into the static
 * Stc.kageActionNo, which Update checks once per frame.
 */
using UnityEngine;
//--------------------------------------------------------------
public class BackKage : MonoBehaviour
{
	//--------------------------------------------------------------
	// Use this for initialization
	void Start ()
    {
	}
    //--------------------------------------------------------------
    // Update is called once per frame
    void Update()
    {
        // Action 1 snaps this object to a fixed floor pose.
        if (Stc.kageActionNo == 1)//-->未使用
        {
            // Each action clears the command first, so it runs once per request rather than every
            // frame.
            Stc.kageActionNo = 0;
            transform.localPosition = new Vector3(0f, -10f, 0f);
            transform.localEulerAngles = new Vector3(90f, 0f, 0f);
            transform.localScale = new Vector3(3f, 3f, 1f);
        }
        if (Stc.kageActionNo == 2)
        {
            Stc.kageActionNo = 0;
            // Snaps to the world position in Stc.kageActionV3. Then, over 0.3 s, it slides local x
            // to that vector's x minus 0.5 and widens scale x to 6. For x = 3, the move target is
            // local x 2.5.
            transform.position = Stc.kageActionV3;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", (Stc.kageActionV3.x - 0.5f),
                                                       "islocal", true,
                                                       "time", 0.3f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 6,
                                                        "islocal", true,
                                                        "time", 0.3f, "easetype", iTween.EaseType.linear));
        }
    }
    //--------------------------------------------------------------
}
