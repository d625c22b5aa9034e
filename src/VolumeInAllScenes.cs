using UnityEngine;

public class VolumeInAllScenes : MonoBehaviour {
	public AudioSource audio;
	void Awake () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The static volume set in the menu persists across scene loads, so each scene's source
		// follows it.
		audio.volume = Menu.VolumeAllScenes;
		if(!Menu.VolumeAllScenesBool)
		{
			audio.volume = 0.0f;
		}
	}
}
