/*
 * Scrolls a UI element to the left and wraps it back to the right edge. The RectTransform cached
 * by Set is moved 0.5 units every frame.
 */
using UnityEngine;

public class CoudMove : MonoBehaviour {

    private RectTransform thisRect;
    
    // ------------------------
    void Start () {
        Set();
    }

    // ------------------------
    public void Set () {
        // Public so CoudBox can cache the transform before this component's own Start runs.
        thisRect = gameObject.GetComponent< RectTransform >();
    }

    // ------------------------
    void Update () {
        // The step is per frame, not per second, so the speed depends on the frame rate.
        thisRect.localPosition = new Vector2(thisRect.localPosition.x - 0.5f , thisRect.localPosition.y);

        // Past -600 the cloud jumps to 600; for example x = -600.5 becomes 600 with the same y.
        if ( thisRect.localPosition.x < -600 ) {
            thisRect.localPosition = new Vector2(600, thisRect.localPosition.y);
        }

    }
}
