/*
 * Handles the bus's physics contacts. Trigger zones tagged warning show the controls object, and
 * zones tagged winner start the win coroutine. Hitting one of five tagged traffic cars disables
 * its TrafficWinner script until a coroutine turns it back on. Any other contact that is not
 * ground costs one life icon, and losing the last icon shows the fail dialog on the main camera
 * and freezes time. The win coroutine picks which success dialog to open from the static
 * GameDialogs.count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class collisiondetector : MonoBehaviour {

	public GameObject prisoner1;
	public GameObject prisoner2;
	public GameObject prisoner3;
	public GameObject prisoner4;
	public GameObject prisoner5;
	public GameObject prisoner6;
	public GameObject prisoner7;
	public GameObject prisoner8;
	public GameObject bus;
	public GameObject controls;

	public GameObject setposition;



	public GameObject winsms;

	RaycastHit hit;

	public GameObject parking;
	public GameObject parkingRef;

	public GameObject parking_2;
	public GameObject parkingRef_2;

	public GameObject parking_final;
	public GameObject parkingRef_final;

	
	public bool parked;

	 Camera cam;


	
	public GameObject cam1;
	public GameObject cam2;

	/// <summary>
	/// Icons are indexed by lifeCount minus one, so lifeCount must start between 1 and the array
	/// length set in the inspector.
	/// </summary>
	public GameObject[] playerLife;

	private int life = 150;
	public int lifeCount;
	/// <summary>
	/// Set by a damaging contact and cleared in OnCollisionExit, so one continuous contact costs
	/// only a single life.
	/// </summary>
	private bool isCollided;
	
	public AudioClip failSound;
	
	int levels;

	public Transform pi;
	public Transform water;
	public Transform waterfall;

	bool b;
	public static bool c2 = false;

	public Texture r;

	GameObject xx;

	int valuefarm;
	// Use this for initialization
	void Start () {
	
	// Requires an object tagged MainCamera that has a Camera component, or the GetComponent call
	// fails.
	cam = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
	b = false;
	parked = false;


	}
	
	// Update is called once per frame
	void Update () {

	}


	void OnTriggerEnter (Collider col)
	{
		if (col.collider.tag == "warning") {
			controls.SetActive (true);
		}

		//win statement
		if (col.collider.tag == "winner") {
			StartCoroutine("win");
		}


	}

	void OnCollisionEnter (Collision col)
	{
	
		// The car's script is disabled here, and the started coroutine enables it again when it
		// resumes on a later frame, finding the car by its tag.
		if (col.collider.tag == "lambor") {
			Debug.Log("ruk ja ");
			col.collider.GetComponent<TrafficWinner> ().enabled = false;
			StartCoroutine("trafficlambor");
		}
		if (col.collider.tag == "bluecar") {
			Debug.Log("ruk ja ");
			col.collider.GetComponent<TrafficWinner3> ().enabled = false;
			StartCoroutine("trafficblue");
		}
		if (col.collider.tag == "prado") {
			Debug.Log("ruk ja ");
			col.collider.GetComponent<TrafficWinner2> ().enabled = false;
			StartCoroutine("trafficprado");
			
		}
		if (col.collider.tag == "lambor2") {
			Debug.Log("ruk ja ");
			col.collider.GetComponent<TrafficWinner4> ().enabled = false;
			StartCoroutine("trafficlambor2");
		}
		if (col.collider.tag == "porche") {
			Debug.Log("ruk ja ");
			col.collider.GetComponent<TrafficWinner1> ().enabled = false;
			StartCoroutine("trafficporche");
			
		}
		
		// Traffic cars are not excluded here, so hitting one also costs a life.
		if (col.collider.tag != "ground" && col.collider.tag != "parkref" && !isCollided && col.collider.tag != "switch") 
		{

			life --;
			transform.audio.Play();
			// Example: with lifeCount 3, icon 2 is hidden and lifeCount drops to 2. At lifeCount
			// 1, icon 0 is hidden, lifeCount stays 1, and the fail branch runs.
			playerLife[lifeCount - 1].SetActive(false);
		
			if(lifeCount>1)
			{
				lifeCount--;
			}
			else
			{
				Debug.Log("Bhai g dobara start karo");
				GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Win_5 ();
				rigidbody.isKinematic = true;
				// A timeScale of 0 halts physics and scaled-time waits. The fail dialog has
				// already been opened by this point.
				Time.timeScale = 0;
				audio.PlayOneShot(failSound);



			}
			isCollided = true;
				
		}
		
		if (col.collider.name == "cone") 
		{
			Debug.Log ("Bus Takra with Cone");
		}

		// An object named water opens the fail dialog no matter how many lives remain.
		if (col.collider.name == "water") {

			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Win_5 ();
		}
		
	}
	void OnCollisionExit (Collision col)
	{
		// Leaving any non-ground collider re-arms damage, even while another collider is still
		// touching.
		if (col.collider.tag != "ground") {

			isCollided = false;

		}
	}


	/// <summary>
	/// Waits one frame, then maps GameDialogs.count values 1 to 5 to a dialog and freezes time. Any
	/// other count shows nothing and leaves time running.
	/// </summary>
	IEnumerator win ()
	{
		
		yield return new WaitForSeconds (0.0f);


		if (GameDialogs.count == 1) {
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
			Time.timeScale = 0;
		} else if (GameDialogs.count == 2) {
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Win ();
			Time.timeScale = 0;
		} else if (GameDialogs.count == 3) {
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Win_2 ();
			Time.timeScale = 0;
		} else if (GameDialogs.count == 4) {
			Debug.Log ("finished");
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Win_3 ();
			Time.timeScale = 0;
		} else if (GameDialogs.count == 5) {
			Debug.Log ("finished wrongly");
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Win_4 ();
			Time.timeScale = 0;
		}

		
	}

	IEnumerator trafficlambor ()
	{
		
		yield return new WaitForSeconds (0.0f);

		GameObject.FindWithTag ("lambor").GetComponent<TrafficWinner>().enabled = true;
	}
	IEnumerator trafficblue ()
	{
		
		yield return new WaitForSeconds (0.0f);
		
		GameObject.FindWithTag ("bluecar").GetComponent<TrafficWinner3>().enabled = true;
	}

	IEnumerator trafficprado()
	{
		yield return new WaitForSeconds(0.0f);

		GameObject.FindWithTag("prado").GetComponent<TrafficWinner2>().enabled = true;
	}
	IEnumerator trafficlambor2 ()
	{
		
		yield return new WaitForSeconds (0.0f);
		
		GameObject.FindWithTag ("lambor2").GetComponent<TrafficWinner4>().enabled = true;
	}
	
	IEnumerator trafficporche()
	{
		yield return new WaitForSeconds(0.0f);
		
		GameObject.FindWithTag("porche").GetComponent<TrafficWinner1>().enabled = true;
	}





	/// <summary>
	/// After one second of scaled time, shows the fail dialog and makes the body kinematic. Unlike
	/// the life-loss path, it does not set timeScale to 0.
	/// </summary>
	IEnumerator end()
	{
		
		yield return new WaitForSeconds(1);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Win_5 ();
		Debug.Log("Bhai g dobara start karo");
		rigidbody.isKinematic = true;
		audio.PlayOneShot(failSound);


		

		
	}
}
