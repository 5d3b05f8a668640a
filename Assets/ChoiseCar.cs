using UnityEngine;
using System.Collections;

using RacingGameKit;
using System;

public class ChoiseCar : MonoBehaviour {

	private string RacerName = "Enter your name";

	private string SelectedRaceType = string.Empty;
	private string SelectedTrack = string.Empty;

	public string nextLevel;
	
	public System.Collections.Generic.List<GameObject> RaceCars;
	public Transform DropLocation;
	public GameObject LastCreatedGameObject;

	private GameObject SelectedVehicle;



	void Start () {
		
		// RaceCars needs at least eleven entries, because OnGUI indexes up to 10.
		LoadDemoVehicle(RaceCars[0]);
	}

	// show a static preview of the selected vehicle at the drop location
	void LoadDemoVehicle(GameObject DemoVehicle) {

		// The prefab, not the preview copy, is stored, so Start registers and hands over a prefab
		// whose scripts are intact.
		SelectedVehicle = DemoVehicle;

		if (LastCreatedGameObject != null) {
			UnityEngine.Object.Destroy (LastCreatedGameObject);
		}

		GameObject tmpGameObject = (GameObject)Instantiate (DemoVehicle, DropLocation.position,  DropLocation.rotation);

		// Only X position is frozen; the preview can still fall and rotate under physics.
		tmpGameObject.rigidbody.constraints = RigidbodyConstraints.FreezePositionX;
		try {
			// FindChild returns null when the tag is missing, so .gameObject throws and the empty
			// catch swallows it; the null check never fires.
			GameObject g_RacerTag = tmpGameObject.transform.FindChild("_RacerTag").gameObject;
			if(g_RacerTag != null) {
				g_RacerTag.SetActiveRecursively(false);
			}
		} catch{
		}

		MonoBehaviour[] aScripts = tmpGameObject.GetComponents<MonoBehaviour>();

		foreach (MonoBehaviour oScript in aScripts) {
			try {
				string scriptType = oScript.GetType().ToString();
				// Everything but the two RGKCar scripts is destroyed so the preview stays still;
				// renaming either type makes it vanish from the preview, since the match is by
				// type-name substring.
				if (!scriptType.Contains ("RGKCar_Setup") && !scriptType.Contains ("RGKCar_Engine")) {
					Destroy (oScript);
				} 
			} catch {

			}


		}

		LastCreatedGameObject = tmpGameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnGUI() {
		
		if (GUI.Button (new Rect (10f , 80f, 100f, 40f),  "Bus 1")) {
			LoadDemoVehicle(RaceCars[0]);
		}
		
		if (GUI.Button (new Rect (110f , 80f, 100f, 40f),  "Bus 2")) {
			LoadDemoVehicle(RaceCars[1]);
		}
		
		if (GUI.Button (new Rect (210f  , 80f, 100f, 40f),  "Bus 3")) {
			LoadDemoVehicle(RaceCars[2]);
		}
		
		if (GUI.Button (new Rect (310f  , 80f, 100f, 40f),  "Bus 4")) {
			LoadDemoVehicle(RaceCars[3]);
		}
		
		if (GUI.Button (new Rect (410f  , 80f, 100f, 40f),  "Bus 5")) {
			LoadDemoVehicle(RaceCars[4]);
		}
		
		if (GUI.Button (new Rect (10f  , 115f, 100f, 40f),  "Bus 6")) {
			LoadDemoVehicle(RaceCars[5]);
		}
		
		if (GUI.Button (new Rect (110f  , 115f, 100f, 40f),  "Bus 7")) {
			LoadDemoVehicle(RaceCars[6]);
		}
		
		if (GUI.Button (new Rect (210f  , 115f, 100f, 40f),  "Bus 8")) {
			LoadDemoVehicle(RaceCars[7]);
		}
		
		if (GUI.Button (new Rect (310f  , 115f, 100f, 40f),  "Bus 9")) {
			LoadDemoVehicle(RaceCars[8]);
		}
		
		if (GUI.Button (new Rect (410f  , 115f, 100f, 40f),  "Bus 10")) {
			LoadDemoVehicle(RaceCars[9]);
		}
		
		if (GUI.Button (new Rect (10f , 150f, 100f, 40f),  "Bus 11")) {
			LoadDemoVehicle(RaceCars[10]);
		}

		// Until this is pressed SelectedTrack stays empty, and Start does nothing.
		if (GUI.Button (new Rect (10f, 195f, 350, 60), "Click This Button, bevor you start the Mission!")){ 
				SelectedRaceType = nextLevel;

				SelectedTrack = nextLevel;
		
		}
		
		// Start waits for the mission button to set SelectedTrack.
		if (GUI.Button (new Rect (0f, 10f, 160, 65), "Start " + SelectedRaceType + " Mission!") && SelectedTrack != string.Empty){
			// register the player to the race manager
			Racer_Register RaceRegister = SelectedVehicle.GetComponent<Racer_Register>();
			if (RaceRegister != null) {
				// Only the name is set here; the racer is not added to any manager at this point.
				RaceRegister.RacerName = string.Empty;
				RaceRegister.RacerName = RacerName;
			} else {

				Debug.Log("raceregister fail");
			}
			RaceManagerStaticData.SelectedCar = SelectedVehicle;
			StartCoroutine(LoadLevel());
		}		
	}
	
	private IEnumerator LoadLevel() {
		// Start an asynchronous operation to load the selected track scene.
		AsyncOperation async = Application.LoadLevelAsync(SelectedTrack);
		
		
		// While the asynchronous operation to load the new scene is not yet complete, continue waiting until it's done.
		yield return async;
		Debug.Log("Loading complete");
	}
}
