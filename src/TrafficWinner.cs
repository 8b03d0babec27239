using UnityEngine;

public class TrafficWinner : MonoBehaviour {

	public float speed;

	// Update is called once per frame
	void Update () {
		transform.Translate(0, 0, speed * Time.deltaTime);
	}
}
