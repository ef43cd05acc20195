using UnityEngine;
using UnityEngine.UI;

public class TopScore : MonoBehaviour {

	public string topScorePrefs;

	// Use this for initialization
	void Start () {
		// Shows 0 when nothing has been saved under this key.
		int top = PlayerPrefs.GetInt(topScorePrefs);
		string toptop = top.ToString();
		
		gameObject.GetComponent<Text>().text = toptop;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
