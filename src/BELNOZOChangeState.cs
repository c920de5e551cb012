/*
 * Passes a sheep hit to a MasterPiece coroutine and destroys the wolf when it collides with an
 * object whose name starts with "Exit".
 */
using UnityEngine;

public class BELNOZOChangeState : MonoBehaviour 
{
    public Transform playerTransform;
	// Default Rotatation Speed
	public int curRotSpeed = 2;
	// Default Movement Speed
	public int curSpeed = 2;

	// Use this for initialization
	void Start () {
	
	}

	public void HitASheep()
	{
		StartCoroutine(MasterPiece.HitASheep());
	}
		
		
	void OnCollisionEnter(Collision collision) 
	{
		if (collision.gameObject.name.StartsWith("Exit"))
		{
			Debug.Log("Collide with Exit");
			Destroy(this.gameObject);
		}
	}
}
