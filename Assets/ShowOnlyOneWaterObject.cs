/*
 * Renders exactly one of two water objects, the near one after any trigger enter and the far one
 * after any trigger exit, with Awake applying the starting value of near.
 */
using UnityEngine;

public class ShowOnlyOneWaterObject : MonoBehaviour {

	public GameObject nearWaterObject;
	public GameObject farWaterObject;

	public bool near;
	
	void Awake() {
		this.UpdateVisibility();
	}
		
	void OnTriggerEnter () {
		this.near = true;
		this.UpdateVisibility();
	}
	
	void OnTriggerExit () {
		this.near = false;
		this.UpdateVisibility();
	}
	
	public void UpdateVisibility() {
		this.nearWaterObject.renderer.enabled = this.near;
		this.farWaterObject.renderer.enabled = !this.near;
	}
}
