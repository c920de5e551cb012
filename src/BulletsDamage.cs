/*
 * Removes a bullet on its first collision; the Damage value is not read here.
 */
using UnityEngine;

public class BulletsDamage : MonoBehaviour {

	[Range(1,100)]
	public int Damage = 34;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnCollisionEnter(Collision other)
	{
		Destroy (this.gameObject);


	}
}
