/*
 * Moves the player forward at a fixed speed and steers it sideways while UI buttons hold a turn
 * flag on; colliding objects call ScoreUpdate, Death and Win by message to update the score, show
 * the end screens and save the top score.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpermMotor : MonoBehaviour {
	
	public float speed = 10;
	public float maxSpeed = 20;
	public float turnSpeed = 2;
	public Text scoreCounter, scoreCounterWin, scoreCounterDeath;
	public GameObject deathScreen, finishScreen;
	
	public string topScorePrefs, currentScorePrefs;
	
	public UIManager uiManager;
	
	private int topScore, score;
	private Animator anim;
	private Rigidbody rb;
	private bool turnLeft, turnRight;
	
	
	
	// Use this for initialization
	void  Start (){
		anim = GetComponent<Animator>();
		scoreCounter = scoreCounter.GetComponent<Text>();
		scoreCounterWin = scoreCounterWin.GetComponent<Text>();
		rb = GetComponent<Rigidbody>();
		scoreCounterDeath = scoreCounterDeath.GetComponent<Text>();
		deathScreen.SetActive(false);
		finishScreen.SetActive(false);
		topScore = PlayerPrefs.GetInt(topScorePrefs);
	}
	
	void  FixedUpdate (){
		// Overwritten every physics step, so sideways speed from a turn force lasts one step;
		// speed 10 gives 100, which the check below clamps to 20.
		rb.velocity = (Vector3.forward * speed) * 10;
		
		if(rb.velocity.magnitude > maxSpeed){
			rb.velocity = rb.velocity.normalized * maxSpeed;
		}
		if(turnLeft){
			rb.AddForce(Vector3.right * -turnSpeed);
			anim.SetTrigger("left");
		}
		if(turnRight){
			rb.AddForce(Vector3.right * turnSpeed);
			anim.SetTrigger("right");
		}
	}
	
	// Update is called once per frame
	void  Update (){
		
	}




	/// <summary>
	/// Each flag stays set until its matching Stop method clears it.
	/// </summary>
	public void TurningLeft(){
		turnLeft = true;
	}
	
	public void TurningRight(){
		turnRight = true;
	}
	
	public void StopTurningLeft(){
		turnLeft = false;
	}
	
	public void StopTurningRight(){
		turnRight = false;
	}

	
	public void ScoreUpdate(int addScore){
		score += addScore;
		scoreCounter.text = score.ToString();
	}
	
	
	public void Death(){
		// Camera follow is stopped first because it reads this object's position each FixedUpdate.
		Camera.main.GetComponent<CameraFollow>().enabled = false;
		Destroy(gameObject);
		deathScreen.SetActive(true);
		scoreCounterDeath.text = score.ToString();
		
		if(topScore < score){
			PlayerPrefs.SetInt(topScorePrefs, score);
		}
		GetComponent<AudioSource>().mute = true;


		// The saved LoadAd flag flips on each death, so the interstitial is requested every second
		// death, even across sessions.
		if(PlayerPrefs.GetInt("LoadAd") == 1){
			uiManager.SendMessage( "LoadInterstitial");
			PlayerPrefs.SetInt("LoadAd", 0);
		}else{
			PlayerPrefs.SetInt("LoadAd", 1);
		}

	}
	
	public void Win(){
		finishScreen.SetActive(true);
		scoreCounterWin.text = score.ToString();
	}
	
}
