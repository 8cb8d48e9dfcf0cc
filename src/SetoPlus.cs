/*
 * Shows the change in head count held in Stc.setoPlus. A negative value keeps its sign, gets a red
 * outline and text, and fills group B with its magnitude. Zero or a positive value gets a leading
 * plus and a blue outline, and fills group A. MoveIn places the panel at half scale and scales it
 * up with iTween. Close moves it off to x -800 and hides both groups.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetoPlus : MonoBehaviour
{
	RectTransform thisRect; 

	public Text numText;
	public Outline numTextOut;
	public Text plusText;

	public GameObject SetoGroupA;
	PlusSetoGroup psgACs;

	public GameObject SetoGroupB;
	PlusSetoGroup psgBCs;

	void Start ()
	{
		thisRect = GetComponent<RectTransform>();
		psgACs = SetoGroupA.GetComponent<PlusSetoGroup>();
		psgBCs = SetoGroupB.GetComponent<PlusSetoGroup>();
	}

	public void MoveIn ()
	{
		string setoStr, plusStr;
        
		if (Stc.setoPlus < 0) {
			setoStr = Stc.setoPlus.ToString();
			// For -3, setoStr is "-3", and minusNum 3 feeds both the label and group B.
			int minusNum = Stc.setoPlus * -1;
			plusStr = minusNum.ToString() + "人减少了";
            
			numTextOut.effectColor = new Color(0.75f, 0.01f, 0.09f, 1f);
			plusText.color = new Color(0.75f, 0.01f, 0.09f, 1f);
            
			SetoGroupB.SetActive(true);
			psgBCs.SetoActive(minusNum);
		} else {
			// Zero takes this branch and shows "+0".
			setoStr = "+" + Stc.setoPlus.ToString();
			plusStr =  Stc.setoPlus.ToString() + "人增加了";
            
			numTextOut.effectColor = new Color(0.03f, 0.22f, 0.59f, 1f);
			plusText.color = new Color(0.15f, 0.15f, 0.15f, 1f);
            
			SetoGroupA.SetActive(true);
			psgACs.SetoActive(Stc.setoPlus);
		}
        
		numText.text = setoStr;
		plusText.text = plusStr;

		// ScaleTo below sets only x and y to 1, so z stays at 0.
		thisRect.localScale = new Vector3(0.5f, 0.5f, 0f);
		thisRect.localPosition = new Vector3(-150f , -175f, 0f);

		iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.easeOutBack));

	}

	public void Close ()
	{
		thisRect.localPosition = new Vector3(-800f , -175f, 0f);
		SetoGroupA.SetActive(false);
		SetoGroupB.SetActive(false);
	}
}
