/*
 * Plays the assigned clip once through the object's audio source each time its button is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class Hupe : MonoBehaviour
{
	public AudioClip track;
	public float Season_01Width;
	public float Season_01Height;
	public Hupe()
	{
		Season_01Width = 100;
		Season_01Height = 100;
	}
	
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect((Screen.width - Season_01Width) * 0, (Screen.height - Season_01Height) * 0.3f, Season_01Width, Season_01Height), "Enable Horn"))
		{
			// Reassigning and calling Play on the same source restarts the clip if it is still
			// playing.
			audio.clip = track;
			audio.loop = false;
			
			audio.Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
