/*
 * Toggles a pause state that hides Sionik, shows the pause object and turns on the noise effect.
 * It also reloads the current scene or scene 0, and publishes the pause through the static
 * isNoise.
 */
using UnityEngine;

public class LevelMenu : MonoBehaviour {
	
	public GameObject Sionik;
	public GameObject pause;
	public static bool isNoise;
	public GameObject YouLose;
	bool isPause;
	int count;
	public NoiseEffect noise;

	
	void Retry()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	void BackMenu()
	{
		Application.LoadLevel(0);
	}

	void Pause()
	{
		// After a loss, pausing and unpausing do nothing.
		if(YouLose.active == false)
		{
		Sionik.SetActive(false);
		pause.SetActive (true);
		noise.enabled = true;
			}
	}

	void PauseEnd()
	{
		if(YouLose.active == false)
		{
		Sionik.SetActive(true);
		pause.SetActive (false);
			noise.enabled = false;
		}
	}

	void Update()
	{
		// Other scripts read isNoise, so the noise effect doubles as the pause flag.
		isNoise = noise.enabled;
	}
}
