/*
 * Drives the menu: sets volume every frame from a slider and a toggle, picks quality levels,
 * quits, and loads scene 9 with the chosen level number. That number is stored in statics that
 * stay in place across scene loads.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public UISlider s;
	public UIToggle t;
	public UIButton[] b;
	public static float VolumeAllScenes;
	public static bool VolumeAllScenesBool;
	public static int LevelInAllGame;

	void NewGame()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 1;
	}

	void Quit()
	{
		Application.Quit();
	}

	void Volume()
	{
		AudioListener.volume = s.value;
		// The toggle works as a mute: when off, volume is 0 whatever the slider says.
		if(t.value)
		{
			AudioListener.volume = s.value;
		}
		else
		{
			AudioListener.volume = 0;
		}

		// VolumeInAllScenes reads these statics each frame to set its own audio source.
		VolumeAllScenes = s.value;
		VolumeAllScenesBool = t.value;
	}

	void QualityFast()
	{
		// The quality levels 1, 3 and 5 are indexes into the project's quality list.
		QualitySettings.SetQualityLevel(1);
	}

	void QualityGood()
	{
		QualitySettings.SetQualityLevel(3);
	}

	void QualityFastest()
	{
		QualitySettings.SetQualityLevel(5);
	}
	void Update () {

		Volume();
	}

	/// <summary>
	/// One to Eight differ only in the LevelInAllGame value stored, and NewGame matches One.
	/// </summary>
	void One()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 1;
	}
	void Two()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 2;
	}
	void Three()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 3;
	}
	void Four()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 4;
	}
	void Five()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 5;
	}
	void Six()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 6;
	}
	void Seven()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 7;
	}
	void Eight()
	{
		Application.LoadLevel(9);
		LevelInAllGame = 8;
	}
}
