/*
 * Sets up five cloud movers and then turns its own object off. Set is called on each CoudMove so
 * its RectTransform is cached before this object is deactivated.
 */
using UnityEngine;

public class CoudBox : MonoBehaviour {

    public GameObject cloud1;
    private CoudMove cm1Cs;

    public GameObject cloud2;
    private CoudMove cm2Cs;

    public GameObject cloud3;
    private CoudMove cm3Cs;
    
    public GameObject cloud4;
    private CoudMove cm4Cs;
    
    public GameObject cloud5;
    private CoudMove cm5Cs;


    // -----------------------
    void Start () {

        cm1Cs = cloud1.GetComponent< CoudMove >();
        cm2Cs = cloud2.GetComponent< CoudMove >();
        cm3Cs = cloud3.GetComponent< CoudMove >();
        cm4Cs = cloud4.GetComponent< CoudMove >();
        cm5Cs = cloud5.GetComponent< CoudMove >();

        cm1Cs.Set();
        cm2Cs.Set();
        cm3Cs.Set();
        cm4Cs.Set();
        cm5Cs.Set();

        // This runs after the five Set calls, so every cloud already has its RectTransform.
        gameObject.SetActive( false );
    }
}
