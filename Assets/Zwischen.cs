/*
 * Loads the scene named Main1 whenever its Main method runs.
 */
using UnityEngine;

public class Zwischen : MonoBehaviour {
	void Main() {
		Application.LoadLevel("Main1");
	}
}
