/*
 * Runs an enemy toward a random point in a 400-by-400 square around the origin and picks a new
 * point after a delay counted in frames.
 */
using UnityEngine;


public class Enemy : MonoBehaviour {

public float Speed = 3f;
public Transform Myself;
	public AudioClip[] footstepSound;
	public Vector3 targetPosition;
	public int timethink;
	void  Start ()
	{
		Myself.animation.CrossFade("Run", 0.3f);
	}
	
	void  Update (){
		Myself.animation.CrossFade("Run", 0.3f);
	
		if (timethink<=0){
		targetPosition = new Vector3(Random.Range(-200,200),0,Random.Range(-200,200));
		// This counts frames, not seconds, and the integer range gives 100 to 499.
		timethink = Random.Range (100,500); 
}else {timethink-=1;}
	
	// Keeps the target at the enemy's own height so that LookAt turns it only horizontally.
	targetPosition.y = transform.position.y;

	transform.LookAt(targetPosition);
	
	transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed);
}
}
