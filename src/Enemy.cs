using UnityEngine;

public class Enemy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			// The Player needs a Death method, or SendMessage logs an error.
			other.SendMessage("Death");
		}
	}
}
