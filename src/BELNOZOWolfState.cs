/*
 * Holds a wolf's state for the other wolf scripts to read and change, starting as MovingAway. Only
 * SetAsDead sets isDead, and nothing here clears it. MoveAwayFrom will not change the state of a
 * Dead wolf.
 */
using UnityEngine;

public class BELNOZOWolfState : MonoBehaviour 
{
	public Transform Exit;
	
	private bool isDead;
	
	public enum wolfstateenum
	{
		Idle,
		Dead,
		MovingAway,
		Howl,
		Hit,
		BeingHit,
		Jumping
	}
	
	public wolfstateenum state = wolfstateenum.MovingAway;

	private Transform playerTransform;
	
	public bool IsItDead()
	{
		return isDead;
	}
	
	/// <summary>
	/// A wolf that is still reacting to a shot (BeingHit) counts as hit, as does one marked Hit.
	/// </summary>
	public bool IsItHit()
	{
		if (state== wolfstateenum.Hit)
			return true;
		if (state== wolfstateenum.BeingHit)
			return true;
		
		return false;
	}
	
	public void SetAsDead()
	{
		isDead=true;
		state = wolfstateenum.Dead;
		// audio is null when no AudioSource is attached, and this check skips that case.
		if (audio)
        {
            audio.loop=false;
			audio.Stop();
        }
	}
	
	
	public void MoveAwayFrom(Transform ennemy  )
	{
		if (state == wolfstateenum.Dead)
			return ;
		
		state = wolfstateenum.MovingAway;
		
		playerTransform = ennemy;
	}

	public void SetAsHowl()
    {
        state = wolfstateenum.Howl;
    }
	
	// Update is called once per frame
	void Update () {
		
		if (state == wolfstateenum.Dead)
			return ;
		
		
	}
}
