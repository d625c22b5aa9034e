/*
 * Each physics step, moves the first object in objs under a held left-click cursor to a point
 * built from the mouse, drains useScale while doing so, and stops once the bar hits zero or
 * GameOver.Count reaches 5.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour {
	
	public GameObject[] objs ;
	public bool isEditing;
	public float x;
	Vector3 mouse;
	public UIProgressBar useScale;
	public float minForClamp;
	public float maxForClamp;
	public float z = 8;

	void Start () {
	
	}
	
	void Draging() {
		
		bool moved = false;
		
		// The screen x is shifted by x, y is clamped to minForClamp..maxForClamp and z is added as
		// depth before converting to world space.
		Vector3 point = Camera.main.ScreenToWorldPoint(new Vector3
		                                            (Input.mousePosition.x + x ,
		                                             Mathf.Clamp(Input.mousePosition.y, minForClamp,maxForClamp),
		                                             Input.mousePosition.z + z));
		// When the bar reads exactly zero, isEditing turns true and nothing here clears it, so
		// dragging stays off.
		if(useScale.value == 0.0f){
		
			isEditing = true;
		
			}
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		   	RaycastHit hit;
		   		 foreach (GameObject obj in objs)
		   		 {



		if(!moved)
		{
			if ( Physics.Raycast (ray, out hit, 50) && Input.GetMouseButton(0) && hit.collider.gameObject == obj && !isEditing && GameOver.Count < 5)
		   		 {
				// Each dragging step costs 0.0005, so a bar at 1.0 empties after 2000 steps.
				useScale.value -= 0.0005f;
				obj.rigidbody.MovePosition(point);
				// Once set, moved makes the rest of objs skip, so at most one object moves per
				// step.
				moved = true;
		   		 }
				else
				{
				moved = false;
					continue;
				}
		}






		   	 }

	}
	
	void FixedUpdate () 
	{
	
		Draging();
	}
}
