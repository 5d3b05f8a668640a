/*
 * Draws a top-left button that switches the view to camera2 and disables camera1, while Start
 * still opens on camera1.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraSwitchToSecond : MonoBehaviour
{
	public Camera camera1;
	public Camera camera2;
	public float Season_01Width;
	public float Season_01Height;
	public CameraSwitchToSecond()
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
		// Both position factors are 0, so the button sits in the top-left corner whatever the
		// screen or button size.
		if (GUI.Button(new Rect((Screen.width - Season_01Width) * 0, (Screen.height - Season_01Height) * 0, Season_01Width, Season_01Height), "Camera 2"))
		{
			// Either way camera 2 ends up on and camera 1 off.
			if (camera1.enabled)
			{
				camera1.enabled = false;
				camera2.enabled = true;
			}
			else
			{
				camera1.enabled = false;
				camera2.enabled = true;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
