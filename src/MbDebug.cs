/*
 * Keeps an on-screen log. Log numbers each message and also passes it to Debug.Log, logSave keeps
 * only the ten newest lines, and OnGUI draws them in white from the top-left on every GUI pass.
 */
using UnityEngine;
using System.Collections.Generic; // List

public class MbDebug : MonoBehaviour {

	public static int mbdebugscriptLineCnt = 0;

	public static string mbdebugscriptlineStr;

	void Start () {
	
	}

	void Update () {
	
	}

	public static void Log(string messageString){
		mbdebugscriptlineStr = mbdebugscriptLineCnt.ToString();
		// A counter value of 7 gives the prefix 000007: and the counter is never reset.
		logSave (mbdebugscriptlineStr.PadLeft(6, '0')+": "+messageString);
		Debug.Log (messageString);
		mbdebugscriptLineCnt++;
	}

	static List<string> logMsg = new List<string>();
	
	public static void logSave(string msg){
		logMsg.Add(msg);
		if(logMsg.Count > 10){
			logMsg.RemoveAt(0);
		}
	}
	
	void OnGUI() {
		Rect area = new Rect(10, 10, Screen.width, Screen.height);
		var style = new GUIStyle();
		style.fontSize = 18;
		style.fontStyle = FontStyle.Normal;
		style.normal.textColor = Color.white;
		string log = string.Empty;
		foreach(string s in logMsg) {
			log += s + System.Environment.NewLine;
		}
		
		GUI.Label(area, log, style);
	}
}
