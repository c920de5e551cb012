/*
 * On a bullet hit, kills the sheep once and reports the kill through the MasterPiece.HitASheep
 * coroutine.
 */
using UnityEngine;

public class Hit_Body_Sheep : AS_BulletHiter {

	private BELNOZOSheepState jmhsheepstate;
	
	// Use this for initialization
	void Start () {
		jmhsheepstate = GetComponent<BELNOZOSheepState>();
	}
	
	public override void OnHit (RaycastHit hit, AS_Bullet bullet) {
		
		if (jmhsheepstate) {
			if (!jmhsheepstate.IsItDead()) {
				jmhsheepstate.SetAsDead();
				animation.Play("death");
				StartCoroutine(MasterPiece.HitASheep());
			}
			// Audio and base handling run on every hit, dead sheep included.
			this.AddAudio(hit.point);
			base.OnHit (hit, bullet);
		}
	}
}
