/*
 * Chases the Player-tagged object while it is inside this object's trigger, easing toward it each
 * frame.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {
	public float speed  = 1f;
	public bool spoted;
	private GameObject hrac;
	// Use this for initialization
	void Start () {	
		hrac = GameObject.FindWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if(spoted == true){
			// Moves only if a player still exists; speed 1 at 0.02 s per frame closes 2% of the
			// remaining gap.
			if(hrac = GameObject.FindWithTag("Player"))
				transform.position=Vector3.Lerp(transform.position, hrac.transform.position, speed * Time.deltaTime);
		} 
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			spoted = true;
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Player"){
			spoted = false;
		}
	}
}
