using UnityEngine;

public class DNA : MonoBehaviour {

	public GameObject effect;
	public int scoreAdd = 1;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			other.SendMessage("ScoreUpdate", scoreAdd);
			// Destroy waits until frame end, so this position is still valid for the effect below.
			Destroy(gameObject);
			Instantiate(effect, transform.position, transform.rotation);

		}
	}
}
