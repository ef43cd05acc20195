using UnityEngine;
using UnityEngine.UI;

public class TopScore : MonoBehaviour {

	public string topScorePrefs;

	// Use this for initialization
	void Start () {
		// Shows 0 when nothing has been saved under this key.
		gameObject.GetComponent<Text>().text = PlayerPrefs.GetInt(topScorePrefs).ToString();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
