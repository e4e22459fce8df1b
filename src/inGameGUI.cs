/*
 * Holds in-game menu settings; Start only creates an empty UnityScript array and collects every
 * object tagged Cloth.
 */
using UnityEngine;

[System.Serializable]
public class inGameGUI : MonoBehaviour{
	public int buttonWidth = 200;
	public int buttonHeight = 50;
	public int spacing = 100;
	
	public bool muted;
	public TP_Camera camControl;
	public string guiMode = "InGame";
	public GUISkin myGUI ;
	private bool guiClose;
	private bool guiVisible;
	private bool guiController;
	public GameObject[] cloths;
	
	/// <summary>
	/// Typed as object so it can hold the UnityScript array created in Start.
	/// </summary>
	public object objArray ;

	void Start () {
		objArray = new UnityScript.Lang.Array();//サイズが定まらないので、ともかく、誰にもなれていない配列を用意
		cloths = GameObject.FindGameObjectsWithTag("Cloth");//オブジェクトの取得
	}
}
