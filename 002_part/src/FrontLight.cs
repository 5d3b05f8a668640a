using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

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
		bool disable;
		// The first light decides the state for all, so lights that differ are all set to the
		// opposite of lights[0]; an empty array throws here.
		disable = lights[0].enabled;
		if (GUI.Button(new Rect((Screen.width - Season_01Width) * 0, (Screen.height - Season_01Height) * 0.15f, Season_01Width, Season_01Height), RuntimeServices.op_Addition(RuntimeServices.op_Addition("", (disable == false) ? "Enable " : "Disable "), "Front Light")))
		{
			{
				int index = 0;
				Light[] allLights = lights;
				while (index < allLights.Length)
				{
					Light l;
					l = allLights[index];
					// Every light gets the same value, which keeps them in step after one press.
					l.enabled = !disable;
					index++;
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
