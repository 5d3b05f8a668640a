/*
 * Feeds axis input and the Jump button into the CharacterMotor every frame.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : MonoBehaviour {
	
	private CharacterMotor motor;
	
	void Awake () {
		motor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
	}
	
	void Update () {
		var directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		if (directionVector != Vector3.zero) {
			var directionLength = directionVector.magnitude;
			directionVector = directionVector / directionLength;
		
			directionLength = Mathf.Min(1, directionLength);
			// Squaring the clamped length damps small tilts: a length of 0.5 gives 0.25, while a
			// diagonal (1,1) of length 1.41 is clamped to 1.
			directionLength = directionLength * directionLength;
		
			directionVector = directionVector * directionLength;
		}
		
		// Rotating by the object's rotation turns local input into a world-space direction.
		motor.inputMoveDirection = transform.rotation * directionVector;
		motor.inputJump = Input.GetButton("Jump");
	}
}
