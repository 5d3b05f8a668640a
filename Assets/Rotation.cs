/*
 * Awake stores the starting rotation, and Main turns it 90 degrees about the object's own Y axis.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
	
	public Quaternion rot;
	
	void Awake () {
		rot = transform.rotation;
	}
	
	void Main () {
		 transform.rotation = rot * Quaternion.Euler(0, 90, 0);
	}
}
