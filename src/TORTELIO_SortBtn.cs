/*
 * Plays a sound, asks TORTELIO_Manager to redraw the nodes in the chosen order, and swaps the two
 * button sprites so the pressed choice shows sprite 0 and the other shows sprite 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class TORTELIO_SortBtn : MonoBehaviour {
	public TORTELIO_Manager tortelioManaCs;
	public MyAudio sound105;

	public Sprite[] tortelioSortSpriteAry = new Sprite[2];
	public Image[] tortelioSortBtnImageAry = new Image[2];

	public void SortBtnPush(int value){
		sound105.Play ();
		tortelioManaCs.NodeSetReCall (value);
		// Any nonzero value is treated as the second order.
		if (value == 0) {
			tortelioSortBtnImageAry [0].sprite = tortelioSortSpriteAry [0];
			tortelioSortBtnImageAry [1].sprite = tortelioSortSpriteAry [1];
		} else {
			tortelioSortBtnImageAry [0].sprite = tortelioSortSpriteAry [1];
			tortelioSortBtnImageAry [1].sprite = tortelioSortSpriteAry [0];
		}
	}
}
