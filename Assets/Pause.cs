/*
 * Pauses and resumes with the escape key by setting Time.timeScale to 0 or 1. The isPaused flag
 * links Update to OnGUI, so the three centred menu buttons appear only while paused.
 */
using System;
using UnityEngine;

[Serializable]
public class Pause : MonoBehaviour
{
	public bool isPaused;
	public float Season_01Width;
	public float Season_01Height;
	public float Season_02Width;
	public float Season_02Height;
	public float Season_03Width;
	public float Season_03Height;
	public Pause()
	{
		Season_01Width = 100;
		Season_01Height = 100;
		Season_02Width = 100;
		Season_02Height = 100;
		Season_03Width = 100;
		Season_03Height = 100;
	}
	
	public virtual void Update()
	{
		// The else matters: with two separate ifs, one escape press would pause and then unpause
		// in the same frame.
		if (Input.GetKeyDown("escape") && !isPaused)
		{
			print("p");
			Time.timeScale = 0;
			isPaused = true;
		}
		else
		{
			if (Input.GetKeyDown("escape") && isPaused)
			{
				print("Unpaused");
				Time.timeScale = 1;
				isPaused = false;
			}
		}
	}
	
	public virtual void OnGUI()
	{
		if (isPaused)
		{
			// On a 1080-high screen, y is (1080 - 100) * 0.35 = 343, and the later factors 0.6 and
			// 0.85 give 588 and 833.
			if (GUI.Button(new Rect((Screen.width - Season_01Width) * 0.5f, (Screen.height - Season_01Height) * 0.35f, Season_01Width, Season_01Height), "Quit to main menu"))
			{
				// timeScale is global and outlasts scene loads, so without this reset the loaded
				// scene would start frozen.
				Time.timeScale = 1;
				Application.LoadLevel("Main1");
			}
			if (GUI.Button(new Rect((Screen.width - Season_02Width) * 0.5f, (Screen.height - Season_02Height) * 0.6f, Season_02Width, Season_02Height), "Quit Game"))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect((Screen.width - Season_03Width) * 0.5f, (Screen.height - Season_03Height) * 0.85f, Season_03Width, Season_03Height), "Restart"))
			{
				// Restarting reloads the current scene index.
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
