using UnityEngine;

public class Back : MonoBehaviour {
	
	public string Level;
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown fires once per press, so holding Escape loads the scene only once.
		if ( Input.GetKeyDown(KeyCode.Escape) ) Application.LoadLevel(Level);
	}
}
