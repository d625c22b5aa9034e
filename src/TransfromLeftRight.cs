/*
 * Draws a left and a right on-screen hold button that slide Target along its local x axis at 10
 * units per second. Each direction is allowed only while Target's world z stays on the allowed
 * side of Left or Right, and both are blocked after a loss or while paused.
 */
using UnityEngine;

public class TransfromLeftRight : MonoBehaviour {

	public GameObject Target;
	public float Left;
	public float Right;
	public GUIStyle SkinLeft;
	public GUIStyle SkinRight;

	void OnGUI()
	{
		GUI.color = Color.grey;
		// GameOver.Count reaching 5 or the pause noise being on disables both buttons.
		if(GameOver.Count < 5 && !LevelMenu.isNoise)
		{

		// RepeatButton reports true on every GUI event while held, so movement is applied
		// on repaint alone.
		if(GUI.RepeatButton(new Rect(10,Screen.height - 50,80,40),string.Empty,SkinLeft) && Event.current.type == EventType.Repaint)
		{
			// Left is an upper bound on world z, even though the move is along local x.
			if(Target.transform.position.z < Left)
			{
			// Scaled by deltaTime, so at 60 frames per second each repaint moves about 0.17 units.
			Target.transform.Translate(-10 * Time.deltaTime,0,0);
				}
		}

		if(GUI.RepeatButton(new Rect(Screen.width - 95,Screen.height - 50,80,40),string.Empty,SkinRight) && Event.current.type == EventType.Repaint)
		{
			if(Target.transform.position.z > Right)
			{
				Target.transform.Translate(10 * Time.deltaTime,0,0);
			}
		}
			}
	}
}
