/*
 * Builds a shared Count while Target moves fast on every axis, shows it on label, and past 5 hides
 * Target, shows YouLose and turns on the sepia effect.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	
	public GameObject Target;
	public GameObject YouLose;
	public UILabel label;
	public static float Count;
	public SepiaToneEffect ste;
	public float x;

	void Update () {

		if(Target.rigidbody.velocity.z > x
		   && (Target.rigidbody.velocity.z > x 
		   & Target.rigidbody.velocity.y > x)
		   && Target.rigidbody.velocity.x > x)
		{
			// Any slow frame resets Count to zero, so the 5 limit takes about 500 consecutive fast
			// frames.
			Count += 0.01f;
		}

		else
		{
			Count = 0.0f;
		}
	
	
		label.text = string.Empty + Mathf.RoundToInt(Count);
		if(Count > 5.0f)
		{
			YouLose.SetActive(true);
			Target.SetActive(false);
			ste.enabled = true;
		}
	
	}
}
