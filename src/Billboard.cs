/*
 * Turns the object every physics step to face along the main camera's view, with its up direction
 * taken from the chosen camera axis.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
	private Camera referenceCamera;
	public bool reverseFace = false;
	public enum Axis{up,down,left,right,forward,back}
	public Axis axis = Axis.up;
	
	public Vector3 GetAxis(Axis refAxis)
	{
		switch (refAxis) {
		case Axis.down:
			return Vector3.down;
		case Axis.forward:
			return Vector3.forward;
		case Axis.back:
			return Vector3.back;
		case Axis.left:
			return Vector3.left;
		case Axis.right:
			return Vector3.right;
		default :
			return Vector3.up;
		}
	}
	
	void  Awake ()
	{
		if (!referenceCamera)
			referenceCamera = Camera.main;
	}
	
	void  FixedUpdate ()
	{ 
		// Aims forward toward the camera (Vector3.back in camera space), or away from it when
		// reverseFace is set.
		Vector3 targetPos = transform.position + referenceCamera.transform.rotation * (reverseFace ? Vector3.forward : Vector3.back);

		Vector3 targetOrientation = referenceCamera.transform.rotation * GetAxis (axis);
		transform.LookAt(targetPos,targetOrientation);
	}
}
