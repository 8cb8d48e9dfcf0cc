/*
 * Lights sixteen StarKobetsu objects as a count: every star whose index from 0 to 15 is at or
 * below value is turned on, and the rest are turned off.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarGroup : MonoBehaviour
{
	//卒業した星アップ用
	public StarKobetsu sk100;
	public StarKobetsu sk101;
	public StarKobetsu sk102;
	public StarKobetsu sk103;
	public StarKobetsu sk104;
	public StarKobetsu sk105;
	public StarKobetsu sk106;
	public StarKobetsu sk107;
	public StarKobetsu sk108;
	public StarKobetsu sk109;
	public StarKobetsu sk110;
	public StarKobetsu sk111;
	public StarKobetsu sk112;
	public StarKobetsu sk113;
	public StarKobetsu sk114;
	public StarKobetsu sk115;

	/// <summary>
	/// sk100 is on for any value of 0 or more. Value 3 lights sk100 to sk103, four stars in all. A
	/// negative value hides all sixteen, and 15 or more shows them all.
	/// </summary>
	public void StarActiveSetting (int value)
	{
		bool starBool = false;
        
		if (0 <= value)
			starBool = true;
		sk100.StarActive(starBool);
        
		// starBool is reset before each test so no star takes on the previous star's state.
		starBool = false;
		if (1 <= value)
			starBool = true;
		sk101.StarActive(starBool);
        
		starBool = false;
		if (2 <= value)
			starBool = true;
		sk102.StarActive(starBool);
        
		starBool = false;
		if (3 <= value)
			starBool = true;
		sk103.StarActive(starBool);
        
		starBool = false;
		if (4 <= value)
			starBool = true;
		sk104.StarActive(starBool);
        
		starBool = false;
		if (5 <= value)
			starBool = true;
		sk105.StarActive(starBool);
        
		starBool = false;
		if (6 <= value)
			starBool = true;
		sk106.StarActive(starBool);
        
		starBool = false;
		if (7 <= value)
			starBool = true;
		sk107.StarActive(starBool);
        
		starBool = false;
		if (8 <= value)
			starBool = true;
		sk108.StarActive(starBool);
        
		starBool = false;
		if (9 <= value)
			starBool = true;
		sk109.StarActive(starBool);
        
		starBool = false;
		if (10 <= value)
			starBool = true;
		sk110.StarActive(starBool);
        
		starBool = false;
		if (11 <= value)
			starBool = true;
		sk111.StarActive(starBool);
        
		starBool = false;
		if (12 <= value)
			starBool = true;
		sk112.StarActive(starBool);
        
		starBool = false;
		if (13 <= value)
			starBool = true;
		sk113.StarActive(starBool);
        
		starBool = false;
		if (14 <= value)
			starBool = true;
		sk114.StarActive(starBool);
        
		starBool = false;
		if (15 <= value)
			starBool = true;
		sk115.StarActive(starBool);
        
	}
}
