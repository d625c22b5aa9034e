using UnityEngine;

public class RotateCube : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		// Fixed 0.1 degrees per frame around z, so speed follows frame rate.
		transform.Rotate(0,0,0.1f);
	}
}
