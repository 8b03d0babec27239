using UnityEngine;

public class playerselectionscript : MonoBehaviour {

	// The bus the player chose: 1 blue, 2 red, 3 white, 4 green.
	public static int bus;
}
