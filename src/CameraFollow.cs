using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform target;            // The position that that camera will be following.
	private float targetZ;
	public float smoothing = 5f;        // The speed with which the camera will be following.

	void Awake ()
	{
	}
	
	
		void Start ()
	{
		
	}
		
	void  FixedUpdate (){
		targetZ = target.transform.position.z;
		// Only z follows the target; x and y keep the camera's placed values.
		transform.position = new Vector3(transform.position.x, transform.position.y, targetZ);
	}
}
