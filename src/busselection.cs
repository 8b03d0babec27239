/*
 * Every frame, mirrors the static bus choice in playerselectionscript onto the scene. The matching
 * object among blueR, RedR, WhiteR and GreenR is shown and the other three are hidden, and three
 * of the objects a to d are switched on.
 */
using UnityEngine;
using UnityEngine.UI;



public class busselection : MonoBehaviour
{
	public GameObject blueR; 
	public GameObject RedR;
	public GameObject WhiteR;
	public GameObject GreenR;
	public GameObject a;
	public GameObject b;
	public GameObject c;
	public GameObject d;


	public static bool tyrerotatecycle = false;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		// Only the values 1 to 4 are handled; any other value changes nothing that frame.
		if (playerselectionscript.bus == 1)
		{
			blueR.SetActive(true);
			RedR.SetActive(false);
			WhiteR.SetActive(false);
			GreenR.SetActive(false);

			// Each branch only sets its three named objects active; the fourth keeps whatever
			// state it already had.
			b.SetActive(true);
			c.SetActive(true);
			d.SetActive(true);

		}
		else if (playerselectionscript.bus == 2)
		{
			blueR.SetActive(false);
			RedR.SetActive(true);
			WhiteR.SetActive(false);
			GreenR.SetActive(false);

			a.SetActive(true);
			b.SetActive(true);
			c.SetActive(true);
		}
		else if (playerselectionscript.bus == 3)
		{
			blueR.SetActive(false);
			RedR.SetActive(false);
			WhiteR.SetActive(true);
			GreenR.SetActive(false);

			a.SetActive(true);
			b.SetActive(true);
			d.SetActive(true);
		}
		else if (playerselectionscript.bus == 4)
		{
			blueR.SetActive(false);
			RedR.SetActive(false);
			WhiteR.SetActive(false);
			GreenR.SetActive(true);

			a.SetActive(true);
			c.SetActive(true);
			d.SetActive(true);
		}
	}
}
