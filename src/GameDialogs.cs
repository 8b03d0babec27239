/*
 * Shows the game's dialogs: each method activates one panel and none hides any. Dia_Win_5
 * activates lossPanel, and count is set from outside and only stored here.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour {

	// The level being played.
	public static int count;

	public GameObject successPanel;
	public GameObject winPanel;
	public GameObject winPanel2;
	public GameObject winPanel3;
	public GameObject winPanel4;
	public GameObject lossPanel;

	public void Dia_Success () {
		successPanel.SetActive(true);
	}

	public void Dia_Win () {
		winPanel.SetActive(true);
	}

	public void Dia_Win_2 () {
		winPanel2.SetActive(true);
	}

	public void Dia_Win_3 () {
		winPanel3.SetActive(true);
	}

	public void Dia_Win_4 () {
		winPanel4.SetActive(true);
	}

	public void Dia_Win_5 () {
		lossPanel.SetActive(true);
	}
}
