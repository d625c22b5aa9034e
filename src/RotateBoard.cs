/*
 * Turns this object 0.6 degrees about its local x axis every frame.
 */
using UnityEngine;

public class RotateBoard : MonoBehaviour {
	
	void Update () {
	
		transform.Rotate(0.6f,0,0);
	}
}
