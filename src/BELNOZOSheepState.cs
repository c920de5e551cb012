/*
 * Makes a sheep that, once told to flee, turns away from the given transform and runs, and that
 * stops moving once marked dead. SetAsDead moves the object to layer 12, the only layer
 * AvoidObstacles' raycast hits, so living sheep steer around dead ones.
 */
using UnityEngine;

public class BELNOZOSheepState : MonoBehaviour {
	
	bool isDead = false;
	
	enum sheepstateenum {
		Idle = 0,
		Dead,
		MovingAway,
		Hit
	};
	sheepstateenum state = sheepstateenum.Idle;
	Transform playerTransform;
	
	public bool IsItDead() {
		return isDead;
	}
	public bool IsItHit() {
		return state == sheepstateenum.Hit;
	}
	public void SetAsDead() {
		isDead = true;
		state = sheepstateenum.Dead;
		gameObject.layer = 12;
	}
	public void MoveAwayFrom(Transform ennemy) {
		if (state != sheepstateenum.Dead) {
			state = sheepstateenum.MovingAway;
			playerTransform = ennemy;
		}
	}
	
	public void AvoidObstacles( ref Vector3 dir ) {
		RaycastHit hit;
		int mask = 1 << 12;
		
		if (Physics.Raycast(transform.position,
			transform.forward,
			out hit,40f,
		    mask)) {
			Vector3 normal = hit.normal;
			normal.y = 0.0f;
			// The flattened normal is weighted 50 to 1 against forward, so it dominates: forward
			// (0,0,1) with normal (1,0,0) gives (50,0,1).
			dir = transform.forward + (normal * 50);
		}
	}
	
	void FixedUpdate () {
		// Returning early keeps idle1 from replacing the death animation.
		if (state == sheepstateenum.Dead) {
			return;
		}
		if (state == sheepstateenum.MovingAway && playerTransform != null) {
			Vector3 targetPoint = playerTransform.position;
			Vector3 direction = transform.position - targetPoint;
			direction.Normalize();
			AvoidObstacles(ref direction);
			
			float distance = Vector3.Distance(transform.position, playerTransform.position);
			// At under 2 units, or 300 or more, the sheep stays put and its animation is left as
			// it is.
			if (distance >= 2f && distance < 300) {
				animation.Play("run");
				Quaternion rotation = Quaternion.LookRotation(direction);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.0f);
				// Outside x -150..250 or z -210..100, it turns an extra 5 degrees every fixed
				// step.
				if (transform.position.x > 250f || transform.position.x < -150f
							|| transform.position.z < -210 || transform.position.z > 100) {
					transform.Rotate(0f,5f,0f);
				}
				transform.Translate(Vector3.forward * Time.deltaTime * 2.0f);
			}
		}
		else {
			// Idle and Hit states, and fleeing with no target, all land here.
			animation.Play("idle1");
		}
	}
}
