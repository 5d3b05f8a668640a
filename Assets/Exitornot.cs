/*
 * Shows two buttons: one loads the Main1 scene and the other quits the application.
 */
using UnityEngine;

public class Exitornot : MonoBehaviour {
	
	public float Season_01Width = 100;
	public float Season_01Height = 100;
	public float Season_02Width = 100;
	public float Season_02Height = 100;
	
	void OnGUI() {
		// Factors of 0.4 and 0.6 of the spare width put the buttons left and right of centre, both
		// at 40% of the spare height.
		if ( GUI.Button( new Rect((Screen.width - Season_01Width) * 0.4f, (Screen.height - Season_01Height) * 0.4f, Season_01Width, Season_01Height), "Back to menu" ) ) Application.LoadLevel("Main1");
		if ( GUI.Button( new Rect((Screen.width - Season_02Width) * 0.6f, (Screen.height - Season_02Height) * 0.4f, Season_02Width, Season_02Height), "Exit" ) ) Application.Quit();
	}
}
