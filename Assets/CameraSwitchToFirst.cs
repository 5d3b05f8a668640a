/*
 * Draws a button at the top edge that turns camera1 on and camera2 off, which is the same pair
 * Start sets as the opening view.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraSwitchToFirst : MonoBehaviour
{
	public Camera camera1;
	public Camera camera2;
	public float Season_01Width;
	public float Season_01Height;
	public CameraSwitchToFirst()
	{
		Season_01Width = 100;
		Season_01Height = 100;
	}
	
	public virtual void Start()
	{
		camera1.enabled = true;
		camera2.enabled = false;
	}
	
	public virtual void OnGUI()
	{
		// With the default 100-wide button on a 1920-wide screen, x is (1920 - 100) * 0.15 = 273,
		// and the factor 0 keeps y at the top edge.
		if (GUI.Button(new Rect((Screen.width - Season_01Width) * 0.15f, (Screen.height - Season_01Height) * 0, Season_01Width, Season_01Height), "Camera 1"))
		{
			// Either way camera 1 ends up on and camera 2 off.
			if (camera1.enabled)
			{
				camera1.enabled = true;
				camera2.enabled = false;
			}
			else
			{
				camera1.enabled = true;
				camera2.enabled = false;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
