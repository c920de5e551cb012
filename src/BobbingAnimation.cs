/*
 * Bobs the object up and down on a sine wave relative to its parent. The wave advances only while
 * movement input is held, unless alwaysBob is set.
 */
using UnityEngine;

public class BobbingAnimation : MonoBehaviour {

    public float magnitude = 0.2f;
	public float frequency = 10.0f;	
	public bool alwaysBob = false;
	
	private float elapsedTime = 0.0f;
	private float startingY;
	
	CharacterController controller;
	
	// Use this for initialization
	void Start () {
		// The local height is captured once and is later added to the parent's world height on
		// every frame.
		startingY = transform.localPosition.y;
		controller = GetComponent("CharacterController") as CharacterController;
	}
	
	/// <summary>
	/// Example: magnitude 0.2 and frequency 10 give a swing of ±0.2 units that repeats every 2π/10,
	/// about 0.63 seconds of accumulated time.
	/// </summary>
	void Update ()
	{
		// Normal movement animation
		// Only move timer when the player is actually moving
		if(alwaysBob)
		{
			elapsedTime += Time.deltaTime;
		}
		else if(Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
		{
			elapsedTime += Time.deltaTime;
		}
		
		// Get the current height
		float interpolatedBobValue = Mathf.Sin(elapsedTime * frequency) * magnitude;
		
		// Make sure the character is on the ground
		if(controller && !controller.isGrounded)
		{
			// While the controller is airborne no height is written, so the object keeps its last
			// height. With no CharacterController the check passes and the object always bobs.
			return;
		}
		// Move the character in the appropriate direction
		Vector3 newPosition = transform.position;
		
		// Needs a parent transform: height is the parent's world Y plus the start offset plus the
		// current bob.
		newPosition.y = transform.parent.transform.position.y+startingY + interpolatedBobValue;		
		
		transform.position = newPosition;			
	}	
}
