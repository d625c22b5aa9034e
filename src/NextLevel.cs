/*
 * Loads the scene with the next build index whenever a collider enters this trigger.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {

	void OnTriggerEnter()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}
