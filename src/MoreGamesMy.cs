using UnityEngine;

public class MoreGamesMy : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void MoreGames()
	{
		 // On any other platform, the editor included, nothing opens.
		 if (Application.platform == RuntimePlatform.Android) Application.OpenURL("https://play.google.com/store/apps/developer?id=ValraTo");
		 else if (Application.platform == RuntimePlatform.IPhonePlayer) Application.OpenURL("http://appstore.com/jalvavio");
	}
}
