/*
 * Shows a speech bubble over a menu. It carries either a short red error message chosen by a code,
 * or a grey hint drawn at random from a fixed table of 110 phrases. Both entry paths reactivate
 * the object, cancel any iTween running on it, reset the scale to zero and pop it up to full size.
 * A completion callback then starts an endless slight pulse. FukidashiOut shrinks the bubble to
 * zero and only then deactivates it. The hint table is filled once in Start, so hints can only be
 * shown after Start has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuFukidashi : MonoBehaviour 
{
	/// <summary>
	/// Cached in Start; the in and out paths set its scale directly before tweening.
	/// </summary>
	private RectTransform thisRect;
	public Text errorText;
	/// <summary>
	/// Index of the last hint shown, so the same hint never appears twice in a row. It starts at 0,
	/// so the first hint can never be index 0.
	/// </summary>
	int hintError=0;
	/// <summary>
	/// Size 110 matches indices 0 to 109 filled in MakeHintoAry, and the random pick reads its
	/// Length, so growing the table means changing both.
	/// </summary>
	string[] hintAry = new string[110];

	void Start () 
	{
		thisRect = GetComponent <RectTransform>();
		MakeHintoAry();
	}
	
	/// <summary>
	/// Codes 1 to 4 pick a message. Any other code leaves the previous text in place but still
	/// shows the bubble in red.
	/// </summary>
	public  void FukidashiIn( int value )
	{
		
		gameObject.SetActive(true);
		
		// Kills the ping-pong pulse or a pending shrink, whose completion would otherwise
		// deactivate the bubble right after it pops up.
		iTween.Stop(gameObject);
		
		if(value==1)
		{
			errorText.text = "只有\n空格哦";
			
		}
		else if(value==2)
		{
			errorText.text = "没有换行？";
			
		}
		else if(value==3)
		{
			errorText.text = "什么也没有\n输入哦";
		}
		else if(value==4)
		{
			errorText.text = "最多15文字";
		}
		
		errorText.color = new Color( 0.9f, 0, 0, 1);
		// Starting from zero lets the easeOutBack overshoot grow from nothing, pass 1 slightly and
		// settle at 1 over 0.2 s.
		thisRect.localScale = new Vector2( 0, 0 );
		
		iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"islocal",true,"time",0.2f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","FukidashiInEnd","oncompletetarget",gameObject));
	}
	
	void FukidashiInEnd()
	{
		// Loops between scale 1 and 0.98 every 0.5 s until the next show or FukidashiOut calls
		// iTween.Stop.
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.98f,"y",0.98f,"islocal",true,"looptype",iTween.LoopType.pingPong,"time",0.5f,"easetype",iTween.EaseType.easeInOutSine));
	}
	
	public void FukidashiOut()
	{
		// Stops the pulse first; otherwise the looping scale tween would keep running against the
		// shrink.
		iTween.Stop(gameObject);
		
		iTween.ScaleTo(gameObject,iTween.Hash("x",0,"y",0,"islocal",true,"time",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","FukidashiOutEnd","oncompletetarget",gameObject));
	}
	
	void FukidashiOutEnd()
	{
		// Reached only through the shrink tween's completion, so stopping tweens on this object
		// before then keeps the bubble visible.
		gameObject.SetActive(false);
	}
	
	
	
//  おすすめワード
	public void HintoFukidashiIn()
	{
		
		gameObject.SetActive(true);
		
		iTween.Stop(gameObject);
		
		// The int overload of Random.Range excludes the upper bound, giving 0 to 109.
		int rnd = Random.Range( 0, hintAry.Length);
		// On a repeat the next index is used, wrapping 109 to 0. For example, a previous hint of
		// 37 drawn again becomes 38.
		if(rnd == hintError)
		{
			rnd++;
			if(rnd >= hintAry.Length )
			{
				rnd = 0;
			}
		}
		hintError = rnd;
		errorText.text = hintAry[rnd];
		
		// Dark grey tells hints apart from the red error messages set in FukidashiIn.
		errorText.color = new Color( 0.2f, 0.2f, 0.2f, 1);
		thisRect.localScale = new Vector2( 0, 0 );
		
		iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"islocal",true,"time",0.2f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","HintoFukidashiInEnd","oncompletetarget",gameObject));
	}
	
	void HintoFukidashiInEnd()
	{
		// Same pulse as after an error pop, so FukidashiOut closes either kind of bubble.
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.98f,"y",0.98f,"islocal",true,"looptype",iTween.LoopType.pingPong,"time",0.5f,"easetype",iTween.EaseType.easeInOutSine));
	}
	
	
//  おすすめのワードを作る
	void MakeHintoAry()
	{
		hintAry[  0 ] = "あああああかかか\nあああああかかか";
		hintAry[  0 ] = "动物的事\n如何";
		hintAry[  1 ] = "艺人的事\n如何";
		hintAry[  2 ] = "艺术家的事\n如何";
		hintAry[  3 ] = "朋友的事\n如何";
		hintAry[  4 ] = "家族的事\n怎样";
		hintAry[  5 ] = "最近的事\n如何";
		hintAry[  6 ] = "搞笑艺人的事\n如何";
		hintAry[  7 ] = "在网上调查\n他人的话题吧";
		hintAry[  8 ] = "参考Twitter\n看看吧";
		hintAry[  9 ] = "评价什么的\n可以成为参考吗？ ";
		
		hintAry[ 10 ] = "昨天吃了什么？";
		hintAry[ 11 ] = "昨天的事\n如何";
		hintAry[ 12 ] = "学校的事\n怎样";
		hintAry[ 13 ] = "工作的事\n如何";
		hintAry[ 14 ] = "异性的事\n怎样";
		hintAry[ 15 ] = "恋爱的事\n如何";
		hintAry[ 16 ] = "漫画的事\n怎样";
		hintAry[ 17 ] = "动画的事\n如何";
		hintAry[ 18 ] = "恐怖的事\n如何";
		hintAry[ 19 ] = "运动的事\n如何";
		
		hintAry[ 20 ] = "日用品的事\n如何";
		hintAry[ 21 ] = "笑过的事\n怎样";
		hintAry[ 22 ] = "歌手的事\n如何";
		hintAry[ 23 ] = "偶像的事\n怎样";
		hintAry[ 24 ] = "杂货的事\n如何";
		hintAry[ 25 ] = "家具的事\n如何";
		hintAry[ 26 ] = "以前的事\n怎样";
		hintAry[ 27 ] = "听说的事\n如何";
		hintAry[ 28 ] = "车子的事\n怎样";
		hintAry[ 29 ] = "表演者的事\n如何";
		
		hintAry[ 30 ] = "饮食的事\n如何";
		hintAry[ 31 ] = "食物的事\n怎样";
		hintAry[ 32 ] = "甜点的事\n如何";
		hintAry[ 33 ] = "角色的事\n如何？";
		hintAry[ 34 ] = "渗人的事\n如何";
		hintAry[ 35 ] = "悲伤的事\n如何";
		hintAry[ 36 ] = "开心的事\n怎样";
		hintAry[ 37 ] = "气愤的事\n如何";
		hintAry[ 38 ] = "电车的事\n怎样";
		hintAry[ 39 ] = "最近的事件\n如何";
		
		hintAry[ 40 ] = "不可思议的事\n如何";
		hintAry[ 41 ] = "无法置信的事\n怎样";
		hintAry[ 42 ] = "吃惊了的事\n有吗？";
		hintAry[ 43 ] = "购物的事\n怎样";
		hintAry[ 44 ] = "打扮的事\n如何";
		hintAry[ 45 ] = "自己的事\n如何";
		hintAry[ 46 ] = "季节的事\n怎样";
		hintAry[ 47 ] = "儿时的事\n如何";
		hintAry[ 48 ] = "邻居的事\n怎样";
		hintAry[ 49 ] = "网络的话题\n如何";
		
		hintAry[ 50 ] = "出门时的事\n如何";
		hintAry[ 51 ] = "旅行的事\n怎样";
		hintAry[ 52 ] = "海外的事\n如何";
		hintAry[ 53 ] = "自然的事\n怎样";
		hintAry[ 54 ] = "爱好的事\n有吗？";
		hintAry[ 55 ] = "资格的事\n如何";
		hintAry[ 56 ] = "特技的事\n怎样";
		hintAry[ 57 ] = "电视的事\n如何";
		hintAry[ 58 ] = "睡眠的事\n怎样";
		hintAry[ 59 ] = "猫的事\n如何";
		
		hintAry[ 60 ] = "狗的事\n如何";
		hintAry[ 61 ] = "夏天的事\n怎样";
		hintAry[ 62 ] = "春天的事\n如何";
		hintAry[ 63 ] = "秋天的事\n有吗？";
		hintAry[ 64 ] = "冬天的事\n如何";
		hintAry[ 65 ] = "圣诞节的事\n如何";
		hintAry[ 66 ] = "约会的事\n怎样";
		hintAry[ 67 ] = "情人节的事\n如何";
		hintAry[ 68 ] = "正月的事\n怎样";
		hintAry[ 69 ] = "智能手机的事\n如何";
		
		hintAry[ 70 ] = "恋人的事\n如何";
		hintAry[ 71 ] = "年末的事\n怎样";
		hintAry[ 72 ] = "金钱的事\n如何";
		hintAry[ 73 ] = "喜欢的人的事\n怎样";
		hintAry[ 74 ] = "地区的事\n有吗？";
		hintAry[ 75 ] = "历史的事\n如何";
		hintAry[ 76 ] = "捡到了什么的事\n没有吗？";
		hintAry[ 77 ] = "孩子的事\n如何";
		hintAry[ 78 ] = "喜欢的事情\n怎样";
		hintAry[ 79 ] = "欣喜过的事\n如何";
		
		hintAry[ 80 ] = "软件的事\n如何";
		hintAry[ 81 ] = "食物的事\n怎样";
		hintAry[ 82 ] = "肉的事\n如何";
		hintAry[ 83 ] = "昨晚的事\n怎样";
		hintAry[ 84 ] = "建筑物的事\n有吗？";
		hintAry[ 85 ] = "回忆的事\n如何";
		hintAry[ 86 ] = "人生的事\n怎样";
		hintAry[ 87 ] = "烦恼的事\n有吗？";
		hintAry[ 88 ] = "解决了的事\n怎样";
		hintAry[ 89 ] = "最近哭过的事\n有吗？";
		
		hintAry[ 90 ] = "符合和表情\n也OK";
		hintAry[ 91 ] = "编的故事\n也可以";
		hintAry[ 92 ] = "感动了的事\n有吗？";
		hintAry[ 93 ] = "交通工具的事\n怎样";
		hintAry[ 94 ] = "最近热衷过的事\n有吗？";
		hintAry[ 95 ] = "鬼故事\n如何";
		hintAry[ 96 ] = "被骗了的事\n怎样";
		hintAry[ 97 ] = "视频的事\n如何";
		hintAry[ 98 ] = "音乐的事\n怎样";
		hintAry[ 99 ] = "杂志的事\n如何";
		
		hintAry[ 100 ] = "更加装傻！";
		hintAry[ 101 ] = "让学生笑了吧";
		hintAry[ 102 ] = "说不定\n正经的事也不错呢";
		hintAry[ 103 ] = "和朋友一起\n尝试什么的";
		hintAry[ 104 ] = "改变个字\n看看什么的";
		
		hintAry[ 105 ] = "还可以改变语尾哦";
		hintAry[ 106 ] = "好的话题，\n学生会增加！";
		hintAry[ 107 ] = "眼前有的东西\n如何";
		hintAry[ 108 ] = "明天的要事\n怎样";
		hintAry[ 109 ] = "纪念的事\n如何";
	}
}
