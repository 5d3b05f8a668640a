// A stand-in for the engine's standard character motor, which FPSInputController requires and drives:
// it prints each new value it is given, as the engine's other changes are printed.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	Vector3 moveDirection;
	bool jump;

	public Vector3 inputMoveDirection {
		get => moveDirection;
		set {
			if (value != moveDirection) Debug.Log("CharacterMotor " + gameObject.name + " move: " + value);
			moveDirection = value;
		}
	}

	public bool inputJump {
		get => jump;
		set {
			if (value != jump) Debug.Log("CharacterMotor " + gameObject.name + " jump: " + value);
			jump = value;
		}
	}
}
