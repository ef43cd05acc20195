/*
 * Extends the level endlessly: whenever the player enters this trigger, a random environment piece
 * spawns 60 units further along z and the trigger jumps 60 ahead.
 */
using UnityEngine;

public class InfinityManager : MonoBehaviour {

	public GameObject sperm;
	public GameObject[] enviro;
	private int z;
	private float zObject, i;

	// Use this for initialization
	void Start () {
		zObject = transform.position.z;
		// The first piece spawns at z -60, because 60 is added before use.
		z = -120;
	}

	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			GameObject environ = enviro[Random.Range (0, enviro.Length)];
			z += 60;
			zObject += 60f;
			Instantiate(environ, new Vector3(-9, 1, z), transform.rotation);
			gameObject.transform.position = new Vector3(-8, 2, zObject);
		}
	}
}
