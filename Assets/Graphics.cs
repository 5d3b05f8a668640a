/*
 * Draws four texture buttons in a right-hand column, each setting a quality level from Fastest up
 * to Good.
 */
using UnityEngine;

public class Graphics : MonoBehaviour {
  	public Texture2D Season_01;
  	public float Season_01Width = 100;
	public float Season_01Height = 100;
  	public Texture2D Season_02;
  	public float Season_02Width = 100;
	public float Season_02Height = 100;
    public Texture2D Season_03;
  	public float Season_03Width = 100;
	public float Season_03Height = 100;
  	public Texture2D Season_04;
  	public float Season_04Width = 100;
	public float Season_04Height = 100;
	
	void OnGUI() {
		// X is 75% of the width left over beside the button, so a 100-wide button on an 800-pixel
		// screen sits at 525.
		if ( GUI.Button( new Rect((Screen.width - Season_01Width) * 0.75f, (Screen.height - Season_01Height) * 0.1f, Season_01Width, Season_01Height), Season_01 ) ) QualitySettings.currentLevel = QualityLevel.Fastest;
		// Each later button sits a further 15% of the spare height lower, at 0.1, 0.25, 0.4 and
		// 0.55.
		if ( GUI.Button( new Rect((Screen.width - Season_02Width) * 0.75f, (Screen.height - Season_02Height) * 0.25f, Season_02Width, Season_02Height), Season_02 ) ) QualitySettings.currentLevel = QualityLevel.Fast;
		if ( GUI.Button( new Rect((Screen.width - Season_03Width) * 0.75f, (Screen.height - Season_03Height) * 0.4f, Season_03Width, Season_03Height), Season_03 ) ) QualitySettings.currentLevel = QualityLevel.Simple;
        if ( GUI.Button( new Rect((Screen.width - Season_04Width) * 0.75f, (Screen.height - Season_04Height) * 0.55f, Season_04Width, Season_04Height), Season_04 ) ) QualitySettings.currentLevel = QualityLevel.Good;
	}
}
