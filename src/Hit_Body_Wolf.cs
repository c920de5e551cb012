/*
 * On a wolf's first hit, marks it BeingHit, lowers the enemy count, adds 120 points, plays a howl
 * and disables its collider after three seconds.
 */
using UnityEngine;
using System.Collections;

public class Hit_Body_Wolf: AS_BulletHiter 
{

	private IEnumerator HitTheWolf(BELNOZOWolfState obj)
	{
		MasterPiece.DecreaseNumberOfEnnemies();
		
		MasterPiece.AddToScore(120);
		
		animation.Play("howl");
		
		yield return new WaitForSeconds(3);
		
		
		transform.collider.enabled = false;
	}
	
	
	
	public override void OnHit (RaycastHit hit, AS_Bullet bullet) 
	{
		if (GetComponent<BELNOZOWolfState>())
		{
			BELNOZOWolfState BELNOZOWolfState= GetComponent<BELNOZOWolfState>();
			
			
			// Both Hit and BeingHit count as hit, so extra shots inside the three seconds add no
			// more score.
			if (!BELNOZOWolfState.IsItHit())
			{
				BELNOZOWolfState.state = BELNOZOWolfState.wolfstateenum.BeingHit;
				
				StartCoroutine(HitTheWolf(BELNOZOWolfState));
			}
		
			AddAudio(hit.point);
		
		
			base.OnHit(hit, bullet);
		}
	}


}
