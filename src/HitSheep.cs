/*
 * Kills the sheep when an object whose name starts with STANDARD_WOLF touches it, and tells that
 * wolf's BELNOZOChangeState.
 */
using UnityEngine;

public class HitSheep : MonoBehaviour {

	private BELNOZOSheepState jmhsheepstate;
	
	// Use this for initialization
	void Start () {
		jmhsheepstate = GetComponent<BELNOZOSheepState>();
	}
	
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.name.StartsWith("STANDARD_WOLF") 
					&& !jmhsheepstate.IsItDead()) {
			jmhsheepstate.SetAsDead();
			animation.Play("death");

			BELNOZOChangeState st = collision.gameObject.GetComponent<BELNOZOChangeState>();
			if (st) {
				st.HitASheep();
			}
		}
	}
}
