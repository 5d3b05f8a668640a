/*
 * Shows a button drawn with MenuSkin that opens a fixed web address.
 */
using UnityEngine;

public class Download : MonoBehaviour {
	
	public GUISkin MenuSkin;
	public float Season_01Width = 100;
	public float Season_01Height = 100;
	
	void OnGUI() {
		GUI.skin = MenuSkin;
		// Multiplying by zero pins the button to the screen's top-left corner whatever its size.
		if ( GUI.Button( new Rect((Screen.width - Season_01Width) * 0, (Screen.height - Season_01Height) * 0, Season_01Width, Season_01Height), "Download File" ) ) Application.OpenURL("http://jalranor.com/main.2.com.Jalranor.BusSimulator2013.obb");
	}
}
