using UnityEngine;

public class Egg : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			// The Player needs a Win method, or SendMessage logs an error.
			other.SendMessage("Win");
		}
	}
}
