/*
 * A level button counts as unlocked when the PlayerPrefs key lv plus its level is nonzero; a
 * missing key reads 0, so levels start locked. For example, VaoGame on level 3 stores nowlv as 3
 * and loads scene w3.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSection : MonoBehaviour {

	public Sprite unLock;
	
	void Start () {
		int lv = PlayerPrefs.GetInt ("lv"+level);
		if(lv != 0)
			GetComponent<Image>().sprite = unLock;
	}

	public int level;
	public void VaoGame(){
		int lv = PlayerPrefs.GetInt ("lv"+level);
		if(lv != 0)
		{
			PlayerPrefs.SetInt("nowlv",level);
			Application.LoadLevel("w" + level);
		}
	}

	public void MapVoLong() {
		Application.LoadLevel ("w11");
	}
}
