/*
 * Shows or hides this star's own object in one call.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarKobetsu : MonoBehaviour
{
	public void StarActive (bool bl)
	{
		gameObject.SetActive(bl);
	}
}
