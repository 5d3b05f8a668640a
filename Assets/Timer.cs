/*
 * Declares a behaviour whose only method, Main, has an empty body.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	void Main(){
		
	}
}
