/*
 * Pulses an image's alpha while a label is shown. Start caches the image and hides the object.
 * MoveIn activates it and starts an endless ping-pong tween from alpha 1 to 0.5 and back over 0.3
 * s. MoveOut stops every iTween on the object and hides it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReadLavel : MonoBehaviour {

	private Image thisImage;

	void Start () {
		thisImage = GetComponent<Image>();
		gameObject.SetActive(false);
	}

	public void MoveIn () {
		gameObject.SetActive(true);
		iTween.ValueTo(gameObject ,iTween.Hash( "from" ,1 , "to" ,0.5f , "time" ,0.3f , "looptype" ,iTween.LoopType.pingPong , "easetype" ,iTween.EaseType.linear , "onupdate" ,"MoveInUpdate" , "onupdatetarget" ,gameObject ));
	}

	private void MoveInUpdate (float value) {
		thisImage.color = new Color(1 , 1 , 1 , value);
	}

	public void MoveOut () {
		// The ping-pong tween never ends on its own, so it must be stopped before the object is
		// hidden.
		iTween.Stop(gameObject);
		gameObject.SetActive(false);
	}
}
