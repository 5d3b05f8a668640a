/*
 * Draws a button that switches every light in the array on or off together, reading the current
 * state from the first light.
 */
using System;
using UnityEngine;

[Serializable]
public class FrontLight : MonoBehaviour
{
	public Light[] lights;
	public float Season_01Width;
	public float Season_01Height;
	public FrontLight()
	{
		Season_01Width = 100;
		Season_01Height = 100;
	}
	
	public virtual void OnGUI()
	{
		// The first light alone sets both the label and the new state, so an empty array throws
		// here.
		bool disable = lights[0].enabled;
		if (GUI.Button(new Rect((Screen.width - Season_01Width) * 0, (Screen.height - Season_01Height) * 0.15f, Season_01Width, Season_01Height), (!disable ? "Enable " : "Disable ") + "Front Light"))
		{
			foreach (Light l in lights)
			{
				l.enabled = !disable;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
