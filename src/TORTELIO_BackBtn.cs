/*
 * Button handler that plays sound108, then closes the page through the manager.
 */
using UnityEngine;

//説明画面のバックボタン
public class TORTELIO_BackBtn : MonoBehaviour
{
	public TORTELIO_Manager tortelioManaCs;
	public MyAudio sound108;

	public void PushBackBtn()	{ sound108.Play(); tortelioManaCs.MoveOut(); }
}
