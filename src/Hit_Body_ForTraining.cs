/*
 * Logs a bullet hit on a training target, then passes it to the base AS_BulletHiter handling.
 */
using UnityEngine;

public class Hit_Body_ForTraining: AS_BulletHiter 
{
	public override void OnHit (RaycastHit hit, AS_Bullet bullet) 
	{
		Debug.Log("Bullet Hit bottle");
		
		base.OnHit(hit, bullet);
	}


}
