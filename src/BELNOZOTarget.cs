/*
 * Steers a wolf toward playerTransform on every physics step, at a speed set by the loaded scene
 * index. The BELNOZOWolfState on the same object gates movement: Dead or Idle disables this
 * component, Howl or BeingHit skips the step, and Jumping only tilts the wolf. While sheep remain,
 * or while the target is a "Player" more than 5 units away, the wolf turns toward it and moves
 * forward. When no sheep are left, it switches to MovingAway and, within 5 units of a Player, sets
 * MasterPiece.showChoice, which UITraining shows as a loss.
 */
using UnityEngine;

public class BELNOZOTarget : MonoBehaviour 
{
	public Transform playerTransform;

	private BELNOZOWolfState BELNOZOWolfState;

	// Default Rotatation Speed
	public int curRotSpeed = 2;

	// Default Movement Speed
	public int curSpeed = 2;
	// Use this for initialization
	void Start () {

		BELNOZOWolfState=GetComponent<BELNOZOWolfState>();

		// Scene 2 sets speed 5, scene 3 sets 7 and scene 4 sets 9. Any other index, including 0
		// and 1, sets 11.
		switch (Application.loadedLevel)
		{
		  case 2:
			curSpeed=5;
			break;
		  case 3:
			curSpeed=7;
			break;
		  case 4:
			curSpeed=9;
			break;
		default:
			curSpeed=11;
			break;
		}
		 
		
	}

	/// <summary>
	/// Casts 15 units forward against layer 12 only. On a hit, dir becomes forward plus the
	/// flattened hit normal times 50, so the sideways push dominates. With no hit, dir is left
	/// unchanged.
	/// </summary>
	public void AvoidObstacles(ref Vector3 dir)
	{
		RaycastHit hit;
        int layerMask =  1 << 12;    //Layer "Obstacle"
				
		if( Physics.Raycast( transform.position, transform.forward, out hit, 15, layerMask)  )
		{
			Vector3 N = hit.normal;
            N.y = 0;
			dir = transform.forward + N * 50;        
		}		
	}

	void FixedUpdate () {
		
		if (BELNOZOWolfState)
		{
			
			if (BELNOZOWolfState.IsItDead())
			{
				this.enabled=false;
				return;
			}
			
			if (BELNOZOWolfState.state == BELNOZOWolfState.wolfstateenum.Howl)
				return ;
			
			if (BELNOZOWolfState.state == BELNOZOWolfState.wolfstateenum.Jumping)
			{
				// Adds 45 degrees of pitch on every physics step while the wolf stays in Jumping.
				transform.Rotate(45, 0, 0);
			return ;
			}
			
			if (BELNOZOWolfState.state == BELNOZOWolfState.wolfstateenum.BeingHit)
				return ;
			
			if (BELNOZOWolfState.state == BELNOZOWolfState.wolfstateenum.Idle)
			{
				this.enabled=false;
				return ;
			}
			 
            // Starts a new detection coroutine on every physics step while the wolf is moving
            // normally.
            StartCoroutine(MasterPiece.WolfDetectSheep(transform));		
			
		}
		Vector3 target = playerTransform.position;
		
		
		// Generate a new Vector3 direction
		Vector3 dir = target - transform.position;
		// Normalize the value
		dir.Normalize();


		float distance = Vector3.Distance(transform.position, playerTransform.position);

        // Example: with no sheep left and a Player 8 units away, the wolf keeps closing in. At 4
        // units it falls to the next branch. The Slerp turns only part of the way each step.
        if ((MasterPiece.numberOfSheeps >0) || ((playerTransform.name.StartsWith("Player"))&&(distance>5)))
        {
            // Create a rotation based on the relative position of the player and the enemy
            Quaternion rotation = Quaternion.LookRotation(dir);
            // Set the enemy's rotation
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * curRotSpeed);
			
            // Move the enemy forward
            transform.Translate(Vector3.forward * Time.deltaTime * curSpeed);
        }
        else if ((BELNOZOWolfState) && (MasterPiece.numberOfSheeps==0))
        {
            BELNOZOWolfState.state = BELNOZOWolfState.wolfstateenum.MovingAway;
	        animation.Play("runBite");
			
			if ((playerTransform.name.StartsWith("Player"))&&(distance<5))
			{
			MasterPiece.showChoice=true;
			}
			
        }
		else
		{
			// Reached when neither branch above applies, e.g. no BELNOZOWolfState is attached, no
			// sheep remain and the target is not a distant Player.
			animation.Play("howl");
		}
		
	}

	// Update is called once per frame
	void Update () {
		
	}
}
