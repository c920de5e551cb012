/*
 * Spins a practice target about its vertical axis every frame and removes it two seconds after the
 * linked Target has moved more than five units further away than it was at start.
 */
using UnityEngine;

public class DummyTargetBELNOZO : MonoBehaviour
{
	//rotation
    public GameObject Target;   
	public int curRot=2;	
	
	Vector3 positionTemp;
	Quaternion rotationTemp;
	
	float timeTemp;
	float distanceTemp;
	bool hited;
	
	// Use this for initialization
	void Start ()
	{
		if(Target)
		{			
			positionTemp = Target.transform.position;
			rotationTemp = Target.transform.rotation;
			
			distanceTemp = Vector3.Distance(Target.transform.position,transform.position);	
		}
		timeTemp =  Time.time;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Target)
		{
			
			if((!hited) && (Target.transform.rotation != rotationTemp))
			{
				hited = true;
				timeTemp = Time.time;
			}
			transform.Rotate(Vector3.up * curRot);
			
			float curDist = Vector3.Distance(Target.transform.position,transform.position);
			float resDist = curDist - distanceTemp;
			// The distance is compared with the starting gap: a change from 10 to 15.5 gives 5.5,
			// which triggers removal.
			if(resDist>5.0f)
				DestroyObject(gameObject,2.0f);
		}	
	}
}
