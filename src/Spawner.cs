/*
 * Sets up a level from its scene index in Start, then spawns enemy copies one at a time in Update,
 * each dropped onto the ground beneath a random point around the spawner. Start fills
 * MasterPiece's enemy, sheep, bullet and score values before any spawn and records the time that
 * paces spawning. TerrainFloor uses PositionOnTerrain's downward raycast to lift each spawn point
 * onto the surface. The ad handlers log ad events, and HandleAdLoaded also shows the banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Spawner : MonoBehaviour {

	public int enemyCount;

	private float timetemp;
	private int spawnObjects;
	public GameObject Objectman;
	public float timeSpawn  = 3.0f;
	public int radiun;

	// Use this for initialization
	void Start () {
		
		MasterPiece.LoadADMob ();
		spawnObjects = 0;

		if(renderer)
			renderer.enabled = false;

		// Only scene indices 2 to 5 set the count here; any other scene keeps the inspector value
		// of enemyCount.
		if(Application.loadedLevel == 2) 
		{
			enemyCount = 2;
			StartCoroutine(MasterPiece.HideSomeSheeps(17));

		}
		else if(Application.loadedLevel == 3) 
		{
			enemyCount = 5;
			StartCoroutine(MasterPiece.HideSomeSheeps(14));
		}
		else if(Application.loadedLevel == 4) 
		{
			enemyCount = 7;
			StartCoroutine(MasterPiece.HideSomeSheeps(10));

		}
		else if(Application.loadedLevel == 5) 
		{
			enemyCount = 9;
			StartCoroutine(MasterPiece.HideSomeSheeps(9));
		}


		MasterPiece.SetNumberOfEnnemies (enemyCount + 1);
		MasterPiece.SetNumberOfSheeps ();

		// Ammunition scales with enemies, so level 3 gives 5 × 7 = 35 bullets.
		MasterPiece.numberOfBullets = enemyCount * 7;
		MasterPiece.score = 0;

		// The first spawn happens timeSpawn seconds after Start, then one more every timeSpawn
		// seconds until enemyCount is reached.
		timetemp = Time.time;
	}

	// Update is called once per frame
	void Update () {

		if(spawnObjects < enemyCount) {
			if(Time.time > timetemp + timeSpawn) {

				timetemp = Time.time;
				// Random.Range with ints excludes its upper bound, so offsets run from -radiun to
				// radiun-1, and the y given here is replaced by TerrainFloor.
				GameObject tempJM = Instantiate (Objectman, TerrainFloor(transform.position + new Vector3(Random.Range (-radiun, radiun),transform.position.y,Random.Range (-radiun, radiun))), Quaternion.identity) as GameObject;
				tempJM.SetActive(true);
				spawnObjects++;

				BELNOZOTarget belnozoTarget = tempJM.GetComponent<BELNOZOTarget> ();
				if(MasterPiece.lastKnownGoodSheep != null) {
					belnozoTarget.playerTransform = MasterPiece.lastKnownGoodSheep.transform;
				}
			}

		}
	}

	/// <summary>
	/// Returns a hit whose point is the input position when no Terrain exists or the ray hits
	/// nothing.
	/// </summary>
	public RaycastHit PositionOnTerrain(Vector3 position) {
		RaycastHit hit = new RaycastHit();
		hit.point = position;
		if( FindObjectOfType(typeof(Terrain))) {
			Terrain terrain = (Terrain)FindObjectOfType( typeof(Terrain) );
			if(terrain) {
				RaycastHit rayHit;
				if(Physics.Raycast(position, -Vector3.up, out rayHit)) {
					hit = rayHit;
				}
			}else {
				Debug.Log("No Terrain");
			}
		}
		return hit;
	}
	
	public Vector3 TerrainFloor(Vector3 position) {
		Vector3 newPosition = position;
		// Casts from 100 units above and sets y to 1 unit over the hit, so ground at y 2 gives y
		// 3.
		RaycastHit hit = PositionOnTerrain(position + Vector3.up * 100.0f);
		newPosition = new Vector3(position.x, hit.point.y + 1.0f, position.z);
		return newPosition;
	}


	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
		MasterPiece.admob.bannerView.Show();
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print(args.Message);
	}
	

	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
}
