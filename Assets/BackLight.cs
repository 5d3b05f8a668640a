/*
 * A button that switches every light in lights on or off together.
 */
using UnityEngine;

public class BackLight : MonoBehaviour {
	
	public Light[] lights;
  	public float Season_01Width = 100;
	public float Season_01Height = 100;
	
	void OnGUI() {
		// The first light decides the new state for all of them, so lights must hold at least one
		// element.
		var enabled = lights[0].enabled;
		if ( GUI.Button( new Rect((Screen.width - Season_01Width) * 0.15f, (Screen.height - Season_01Height) * 0.15f, Season_01Width, Season_01Height), (!enabled ? "Enable " : "Disable ") + "Back Light" ) ) {
			for (var i = 0; i < lights.Length; i++) lights[i].enabled = !enabled;
		}
	}
}
