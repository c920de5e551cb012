/*
 * Runs one stage: StartScene turns on its artifacts and any spawner and marks the stage as
 * running. Update then refreshes the manager's live count, from the spawner when there is one or
 * else from the non-null artifacts. When that count reaches zero it calls StopScene, which hands
 * control back to ScenarioManager.NextScene. With a spawner, the stage also waits until the
 * spawner's enemyCount equals its spawnObjects.
 */
using UnityEngine;

public class SceneGeneric : MonoBehaviour {

	//override for start and stop of a scene
	
	public ScenarioManager SceneManager;
	
	public Texture iconAims;
	
	public GameObject[] Artifacts;
	public SpawnerForTraining spawner;
	bool sceneHasStarted;
	float timeTemp;
    
    public void StartScene()
	{
         Debug.Log ("starting scene");
		SceneManager.UpdateIconAims1(iconAims);
        foreach (GameObject obj in Artifacts)
        {
            if (obj)
            {

                obj.SetActive(true);
            }
        }
        if(spawner){
             Debug.Log ("spawner present");
            spawner.gameObject.SetActive(true);
        }else{
	     Debug.Log ("spawner not present");
	}

		
		// Starts the count above zero so that Update does not end the stage on a zero left by an
		// earlier stage before the first refresh.
		SceneManager.CurrentObjects = 1;
		sceneHasStarted = true;
		timeTemp = Time.time;
	}
	
	public void StopScene()
	{
		// Cleared before NextScene so that this stage's Update stops checking once the manager has
		// moved on.
		sceneHasStarted = false;
		SceneManager.NextScene();
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (sceneHasStarted) {

			// The refresh interval scales with Time.timeScale: at 1 it is 2 seconds of Time.time,
			// and at 0.5 it is 1 second.
			if (Time.time >timeTemp + 2 * Time.timeScale) {
                if (spawner)
                {
                     Debug.Log ("spawner present going to update scenemanager");
                    SceneManager.UpdateNumberOfAims1(spawner.countLiveObjects());
                }
                else
                {
                    StartCoroutine(MasterPiece.UpdateLiveObjectInUI(Artifacts, SceneManager));
                }
				timeTemp = Time.time;
			}

			if (SceneManager.CurrentObjects <= 0) {
                 Debug.Log ("SceneManager.CurrentObjects <= 0");
                if (spawner)
                {
                    Debug.Log ("spawner present going to test ennemycount");
                    if (spawner.enemyCount == spawner.spawnObjects)
                    {
                         Debug.Log ("spawner.enemyCount == spawner.spawnObjects"+spawner.enemyCount+" == "+spawner.spawnObjects);
                        StopScene();
                    }
                }else
                {
                
                     StopScene();
                 }
			}
		}
	}
	
	
	/// <summary>
	/// Destroyed Unity objects compare equal to null, so only the artifacts that still exist are
	/// counted.
	/// </summary>
	int countLiveObjects()
	{
        if (spawner)
        {
            return (spawner.countLiveObjects());
        }
        else
        {
			int liveObjects = 0;
		
		foreach (GameObject obj in Artifacts) {
			if (obj != null) {
				liveObjects++;
				
			}
		}

			return liveObjects;
		}
		
		
	}
}
